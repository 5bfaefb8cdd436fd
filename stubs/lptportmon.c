/* Stand-in for LPTPORTMON.DLL, the parallel port of the receipt printer (see README). */
#include "stub.h"

int LPTPortOpen(dev_t_ **handle, const char *port)
{
	*handle = dev_open(port);
	return *handle != 0;
}

int LPTPortClose(dev_t_ *handle)
{
	dev_close(handle);
	return 1;
}

int LPTPortWrite(dev_t_ *handle, const unsigned char *buf, unsigned size, unsigned *written)
{
	dev_write(handle, buf, size);
	*written = size;
	return 1;
}

/* 0 bytes when nothing waits. */
int LPTPortRead(dev_t_ *handle, unsigned char *buf, unsigned size, unsigned *read)
{
	*read = dev_read(handle, buf, size);
	return 1;
}

/* 0x40 set: not busy. */
int LPTPortStatus(dev_t_ *handle, unsigned char *status)
{
	*status = 0x40;
	return 1;
}
