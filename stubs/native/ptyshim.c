/* LD_PRELOAD shim for mono's SerialPort on a pty (the light/trigger box stand-in's port): a pty
 * has no modem lines, so the DTR/RTS ioctls mono issues on Open() fail with "Inappropriate ioctl
 * for device". This answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on a terminal with success when
 * the real call fails; every other call goes through unchanged.
 * Use: LD_PRELOAD=/path/to/libptyshim.so mono selsaVel.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, req, arg);
    if (r < 0 && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)
        && (errno == ENOTTY || errno == EINVAL) && isatty(fd)) {
        if (req == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return r;
}
