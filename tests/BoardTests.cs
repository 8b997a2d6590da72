/*
 * Runs one serial session through the viewer. It starts stubs/board.sh with a temp port path and
 * waits for that path and its -host twin. It clicks connect with a setting that points at the
 * port, writes lines to the host side and checks where a good reading ends up. That reading is
 * checked in the raised DustValue, the gauge's PM10 label, both chart series and the day's log;
 * then disconnect is clicked. The finally block cleans up the listener, port, script and files
 * even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

using 미세먼지뷰어_RF_Ver2.LibUtils;
using 미세먼지뷰어_RF_Ver2.UserControls;

namespace DustViewer.Tests
{
    /// <summary>
    /// Connect, live readings and disconnect against the board stand-in (stubs/board.sh). Mono
    /// never raises DataReceived, so the test calls SerialHandler's handler as the port would.
    /// </summary>
    [Collection("viewer")]
    public class BoardTests
    {
        private readonly Viewer v;
        public BoardTests(Viewer viewer) { v = viewer; }

        private static Process StartBoard(string port)
        {
            // The script is found four folders above the test output directory, so a change in the
            // build output layout breaks this path.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/board.sh");
            Process board = Process.Start(new ProcessStartInfo("sh", script + " " + port) { UseShellExecute = false });
            Viewer.WaitFor(() => File.Exists(port) && File.Exists(port + "-host"));
            return board;
        }

        private static void Send(string port, SerialPort serial, string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            using (FileStream host = new FileStream(port + "-host", FileMode.Open, FileAccess.Write))
                host.Write(bytes, 0, bytes.Length);
            // The handler is called only once exactly this line's bytes are buffered, so each call
            // sees one whole line. Bytes left unread from an earlier line would keep the condition
            // from ever holding.
            Viewer.WaitFor(() => serial.BytesToRead == bytes.Length);
            Viewer.Call(SerialHandler.Instance, "serialPort_DataReceived", serial, null);
        }

        [Fact]
        public void Board_ConnectFromTheMenu_ReadingsReachGaugeChartAndLog_ThenDisconnect()
        {
            // The process id in the file name keeps parallel test runs from sharing a port file.
            string port = Path.Combine(Path.GetTempPath(), "dustboard-test-" + Process.GetCurrentProcess().Id);
            UserMenu menu = v.Part<UserMenu>("menu");
            Chart chart = Viewer.Field<Chart>(v.Part<UserChart>("userChart"), "chart1");
            SerialPort serial = Viewer.Field<SerialPort>(SerialHandler.Instance, "serialPort");
            Process board = StartBoard(port);
            MenuEvents menuEvents = new MenuEvents();
            List<MenuEvent> events = menuEvents.Values;
            try
            {
                // A failed connect shows a message box, so the click must leave none for the
                // connect to count as a success.
                using (new Setting(port))
                    Assert.Null(v.ClickAndCloseMessage(Viewer.Field<Button>(menu, "buttonCONNECT")));
                Assert.Equal(MenuEvent.CONNECT, Assert.Single(events));
                Assert.True(serial.IsOpen);
                v.Ui(() => Assert.Empty(chart.Series["PM25"].Points));
                v.Ui(() => Assert.False(v.Part<Panel>("panelPlayer").Visible));

                string reading = Viewer.BoardLine(5, 35, 60);
                using (Readings r = new Readings())
                {
                    // This line's PM2.5 field is not a number, and BOARD READY is not a reading,
                    // so Single below proves only the BoardLine reading was raised.
                    Send(port, serial, "2026-12-14 10:00:04| 37.433371, 127.170200|1|PM 2.5 : x|PM 10 : 60|0|0|52|");
                    Send(port, serial, reading);
                    Send(port, serial, "BOARD READY");

                    DustValue d = r.Values.Single();
                    // 35 and 60 are the values passed to BoardLine. Second-sensor values the line
                    // does not carry come out as -1.
                    Assert.Equal(new[] { 35, 60, -1, -1, 52 }, new[] { d.PM25_1, d.PM10_1, d.PM25_2, d.PM10_2, d.Alt });
                    Assert.Equal(" 37.433371, 127.170200", d.GpsPos);
                }
                v.Ui(() =>
                {
                    Assert.Equal("60", Viewer.Field<Label>(v.Part<UserGuagePanel>("guage"), "labelPM10").Text);
                    Assert.Equal(35, chart.Series["PM25"].Points.Single().YValues[0]);
                    Assert.Equal(60, chart.Series["PM10"].Points.Single().YValues[0]);
                });
                // The log is today's yyMMdd.txt in the working directory, so a run that crosses
                // midnight looks in the wrong file. ReadWrite sharing lets the file be read while
                // the viewer still holds it open for writing.
                using (FileStream log = new FileStream(DateTime.Now.ToString("yyMMdd") + ".txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    string[] lines = new StreamReader(log).ReadToEnd().Split('\n');
                    // The log is expected to hold both the reading and the BOARD READY line, so
                    // received lines are logged whether or not they parse.
                    Assert.Contains(reading, lines);
                    Assert.Contains("BOARD READY", lines);
                }

                v.Click(Viewer.Field<Button>(menu, "buttonDISCONN"));
                Assert.Equal(MenuEvent.DISCONN, events.Last());
                Assert.False(serial.IsOpen);
            }
            finally
            {
                // Cleanup runs even after a failed assertion, so no menu listener, open port or
                // script process is left behind for later tests in the viewer collection.
                menuEvents.Dispose();
                SerialHandler.Instance.DisConn();
                board.Kill();
                board.WaitForExit();
                File.Delete(port);
                File.Delete(port + "-host");
            }
        }
    }
}
