/* Stand-in for the Godex label printer's COM port: loaded with LD_PRELOAD into Mono, it answers
 * the modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) with success when the pty that
 * stands for the port answers ENOTTY, so SerialPort.Open and Write go through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*prawdziwy)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!prawdziwy)
        prawdziwy = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int wynik = prawdziwy(fd, request, arg);
    if (wynik == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return wynik;
}
