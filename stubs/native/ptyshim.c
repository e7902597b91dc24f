/* LD_PRELOAD shim for the pole-display stand-in (a socat pseudo-terminal in place of a COM port): a pty has no
   modem lines, so the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC calls that Mono's SerialPort.Open makes for DTR/RTS
   fail with ENOTTY. On a pty they succeed here, keeping the lines' bits per descriptor. Other calls pass through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int modem_lines[4096];

static int is_pty(int fd)
{
    struct stat st;
    return fd >= 0 && fd < 4096 && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    int *arg, r;

    va_start(ap, request);
    arg = va_arg(ap, int *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r != -1 || errno != ENOTTY || !is_pty(fd))
        return r;
    switch (request)
    {
    case TIOCMGET: *arg = modem_lines[fd]; return 0;
    case TIOCMSET: modem_lines[fd] = *arg; return 0;
    case TIOCMBIS: modem_lines[fd] |= *arg; return 0;
    case TIOCMBIC: modem_lines[fd] &= ~*arg; return 0;
    }
    return r;
}
