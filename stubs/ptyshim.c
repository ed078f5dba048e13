/*
 * Stand-in helper, not part of the program: an LD_PRELOAD library that lets Mono's SerialPort
 * open the socat pseudo-terminal that stands in for the reader's serial cable.
 * - A pty refuses the modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) with ENOTTY,
 *   and SerialPort.Open sets DTR and RTS through them: on a pty they succeed and do nothing.
 * - A pty drops the parity bits of tcsetattr, and glibc then fails the call with EINVAL (the
 *   bootloader link uses even parity): on a pty the settings are applied without parity, and
 *   tcgetattr reports the parity last asked for. Bytes pass through a pty whole either way.
 * Every other call is passed on untouched.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

#define MAX_FD 1024
#define PTY_MAJOR_FIRST 136
#define PTY_MAJOR_LAST 143

static tcflag_t parity_set[MAX_FD];

static int is_pty(int fd)
{
    struct stat st;
    return fd >= 0 && fd < MAX_FD && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
           major(st.st_rdev) >= PTY_MAJOR_FIRST && major(st.st_rdev) <= PTY_MAJOR_LAST;
}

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
    if (result < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        /* No modem lines on a pty: report them all low. */
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int result;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    result = real_tcsetattr(fd, actions, termios_p);
    if (result < 0 && errno == EINVAL && is_pty(fd) && (termios_p->c_cflag & PARENB))
    {
        struct termios without_parity = *termios_p;
        without_parity.c_cflag &= ~(PARENB | PARODD);
        result = real_tcsetattr(fd, actions, &without_parity);
    }
    if (result == 0 && is_pty(fd))
        parity_set[fd] = termios_p->c_cflag & (PARENB | PARODD);
    return result;
}

int tcgetattr(int fd, struct termios *termios_p)
{
    static int (*real_tcgetattr)(int, struct termios *);
    int result;

    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    result = real_tcgetattr(fd, termios_p);
    if (result == 0 && is_pty(fd))
        termios_p->c_cflag |= parity_set[fd];
    return result;
}
