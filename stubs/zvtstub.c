/* Stand-in for two things Mono lacks here, loaded with LD_PRELOAD:
 * - the modem lines of a serial port: Mono's SerialPort sets DTR and RTS when it opens a port, and a
 *   pseudo-terminal (the serial cable that socat makes) has no such lines, so TIOCMGET, TIOCMSET,
 *   TIOCMBIS and TIOCMBIC succeed here where the device answers ENOTTY;
 * - the PC speaker: kernel32's Beep, which Mono looks up in its own process. */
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
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

/* Beep(frequency, duration): succeeds and makes no sound. */
int Beep(unsigned int frequency, unsigned int duration)
{
    return 1;
}
