/* Stand-in for the modem-control lines of a real serial port, so that Mono's SerialPort can open a
   pseudo-terminal (the device stand-ins link one as ./COM3, ./COM254 ...). Loaded with LD_PRELOAD,
   it wraps ioctl: a pty refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY; this library then
   answers with success instead, and TIOCMGET reports DSR, CTS and CD as set. Every other call and
   every call on a real serial port goes through unchanged.
   Build: gcc -shared -fPIC -o stubs/ptyshim/libptyshim.so stubs/ptyshim/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*echtes_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int ergebnis;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!echtes_ioctl) echtes_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ergebnis = echtes_ioctl(fd, request, arg);
    if (ergebnis == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return ergebnis;
}
