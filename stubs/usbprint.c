/* Stand-in for USBPRINT.DLL, the USB port of the receipt printer (see README): port n is USB
 * followed by n in three digits, open when the printer table has that driver on it. */
#include <stdio.h>
#include <string.h>
#include "stub.h"

static dev_t_ *usb;

int USB_OpenPort(const char *driver, int no)
{
	row_t rows[MAX_ROWS];
	char port[32];
	int n = table_read(rows);
	snprintf(port, sizeof port, "USB%03d", no);
	for (int i = 0; i < n; i++) {
		if (strcmp(rows[i].driver, driver) == 0 && same_port(rows[i].port, port) && (usb || (usb = dev_open(port))))
			return 0;
	}
	return 1;
}

int USB_SendData(const unsigned char *data, unsigned size)
{
	if (!usb)
		return 0;
	dev_write(usb, data, size);
	return 1;
}

/* Nothing to read: FALSE. */
int USB_GetData(unsigned char *buf, unsigned size, unsigned *recv)
{
	*recv = usb ? dev_read(usb, buf, size) : 0;
	return *recv > 0;
}

int USB_ClosePort(void)
{
	dev_close(usb);
	usb = NULL;
	return 1;
}
