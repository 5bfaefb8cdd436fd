/* Stand-in for the serial part of kernel32.dll that Win32Com imports (see README): opening
 * COMn reaches the simulated printer on that port; line settings and timeouts are accepted. */
#include <errno.h>
#include "stub.h"

typedef struct { unsigned Flags, cbInQue, cbOutQue; } COMSTAT;

#define PURGE_RXCLEAR 0x0008

void *CreateFile(const char *name, unsigned access, unsigned share, void *security, unsigned disposition,
	unsigned flags, void *templ)
{
	dev_t_ *d = dev_open(name);
	if (!d) {
		errno = 2; /* ERROR_FILE_NOT_FOUND */
		return (void *)-1;
	}
	return d;
}

int GetCommState(dev_t_ *h, void *dcb) { return 1; }

int SetCommState(dev_t_ *h, void *dcb) { return 1; }

int SetCommTimeouts(dev_t_ *h, void *timeouts) { return 1; }

int PurgeComm(dev_t_ *h, unsigned flags)
{
	if (flags & PURGE_RXCLEAR)
		h->rxlen = 0;
	return 1;
}

int ClearCommError(dev_t_ *h, unsigned *errors, COMSTAT *stat)
{
	*errors = 0;
	stat->Flags = stat->cbOutQue = 0;
	stat->cbInQue = h->rxlen;
	return 1;
}

int ReadFile(dev_t_ *h, unsigned char *buf, unsigned size, unsigned *read, void *overlapped)
{
	*read = dev_read(h, buf, size);
	return 1;
}

int WriteFile(dev_t_ *h, const unsigned char *buf, unsigned size, unsigned *written, void *overlapped)
{
	dev_write(h, buf, size);
	*written = size;
	return 1;
}

int CloseHandle(dev_t_ *h)
{
	dev_close(h);
	return 1;
}
