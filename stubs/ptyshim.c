/*
 * Stand-in for a serial port's modem lines on a pseudo-terminal. Mono's SerialPort always sets
 * DTR when it opens a port, and a pseudo-terminal answers the modem-line ioctls with ENOTTY, so
 * the open fails. Preloaded (LD_PRELOAD=libptyshim.so), this lets TIOCMGET, TIOCMSET, TIOCMBIS
 * and TIOCMBIC succeed there, with no line set; every other call goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg != NULL) *(int *)arg = 0;
        return 0;
    }
    return result;
}
