/*
 * Stand-in shim, not part of the program: an LD_PRELOAD library that lets Mono's SerialPort open
 * a pseudo-terminal, such as the socat pair on which stubs/rs08_device.py plays the RS08 meter.
 *
 * Mono 6.8 sets RTS when it opens a port, with TIOCMGET and TIOCMSET, and a pty refuses the
 * modem-line ioctls with ENOTTY, so Open fails with "Inappropriate ioctl for device". Here the
 * modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) are answered as done when the real
 * call fails with ENOTTY; every other call passes through unchanged.
 *
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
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

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        /* A pty has no modem lines: report none set, and take any change as made. */
        if (request == TIOCMGET && arg != NULL)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
