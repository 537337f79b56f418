/* Stand-in for the modem lines of a USB serial port, preloaded (LD_PRELOAD) into the program.
 * Mono's SerialPort.Open sets RTS/DTR through ioctl TIOCMBIC/TIOCMBIS, which a pty (the adapter
 * stand-in's port) refuses with ENOTTY. These four requests succeed where, and only where, the
 * real ioctl fails with ENOTTY; TIOCMGET then reports DTR, RTS, CTS and DSR up. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r < 0 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR;
        return 0;
    }
    return r;
}
