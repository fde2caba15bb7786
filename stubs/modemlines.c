/* Stand-in for a serial port's modem lines on a pseudo terminal, preloaded (LD_PRELOAD) into Mono.
   Mono's SerialPort reads and sets them with TIOCMGET/TIOCMSET, which a pty refuses with ENOTTY;
   then TIOCMGET answers that no line is set and TIOCMSET is accepted. All else passes through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && request == TIOCMGET)
    {
        *(int *)arg = 0;
        return 0;
    }
    if (result == -1 && errno == ENOTTY && request == TIOCMSET) return 0;
    return result;
}
