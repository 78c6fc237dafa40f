/* Stand-in for the modem-control lines (DTR, RTS, CTS...) of a serial port, which a pseudo-terminal
 * lacks: Mono's SerialPort reads and sets them when it opens a port, and on a pty Linux answers those
 * ioctls with ENOTTY, so the open fails with "Inappropriate ioctl for device". Preloaded
 * (LD_PRELOAD=.../libptysignals.so), this answers them on a pty as a port with no line raised that
 * takes every setting; all other calls go on unchanged. Built by stubs/native.targets beside the program. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        result = 0;
    }
    return result;
}
