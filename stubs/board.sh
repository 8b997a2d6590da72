#!/bin/sh
# Stand-in for the dust-sensor board: a pseudo-terminal pair made with socat. The viewer opens
# PORT (setting.ini, /tmp/dustboard by default); what is written into the other end
# (/tmp/dustboard-host) arrives on the port as the board's lines, e.g.
#   printf '2026-12-14 10:00:00| 37.433371, 127.170200|1|PM 2.5 : 35|PM 10 : 60|0|0|52|\r\n' > /tmp/dustboard-host
# Start the viewer with LD_PRELOAD=<output>/libptyshim.so so that Mono can open the pseudo-terminal.
PORT=${1:-/tmp/dustboard}
exec socat pty,link="$PORT",raw,echo=0 pty,link="$PORT-host",raw,echo=0
