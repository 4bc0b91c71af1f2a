/* Stands in for a real serial port's line control: LD_PRELOAD this so that Mono's SerialPort can
   open a pty (socat). TIOCMGET/TIOCMBIS/TIOCMBIC/TIOCMSET that the pty refuses with ENOTTY
   succeed (TIOCMGET reads no lines set), and so does a tcsetattr that the pty refuses with
   EINVAL (a pty keeps 8 data bits and no parity; the bytes pass unchanged). Every other call goes
   to the real function. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;
	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, req, arg);
	if (r < 0 && errno == ENOTTY &&
		(req == TIOCMGET || req == TIOCMBIS || req == TIOCMBIC || req == TIOCMSET)) {
		if (req == TIOCMGET) *(int *)arg = 0;
		return 0;
	}
	return r;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
	static int (*real)(int, int, const struct termios *);
	int r;
	if (!real) real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	r = real(fd, act, t);
	if (r < 0 && errno == EINVAL && isatty(fd)) return 0;
	return r;
}
