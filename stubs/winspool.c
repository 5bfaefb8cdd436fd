/* Stand-in for winspool.drv, the Windows print spooler (see README): the printers and ports of
 * the state folder's printers.tsv and ports.txt. Strings are UTF-8, as Mono passes them. */
#include <errno.h>
#include <stdint.h>
#include <string.h>
#include "stub.h"

typedef struct {
	char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
	void *pDevMode;
	char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
	void *pSecurityDescriptor;
	unsigned Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PRINTER_NAME 1801

/* The handle is the printer's row number plus one. */
int OpenPrinter(const char *name, void **handle, void *defaults)
{
	row_t rows[MAX_ROWS];
	int n = table_read(rows);
	for (int i = 0; i < n; i++) {
		if (name && strcmp(rows[i].name, name) == 0) {
			*handle = (void *)(intptr_t)(i + 1);
			return 1;
		}
	}
	*handle = NULL;
	errno = ERROR_INVALID_PRINTER_NAME;
	return 0;
}

int ClosePrinter(void *handle)
{
	return 1;
}

int GetPrinter(void *handle, int level, unsigned char *buf, int size, int *needed)
{
	row_t rows[MAX_ROWS];
	int n = table_read(rows), i = (int)(intptr_t)handle - 1;
	if (level != 2 || i < 0 || i >= n) {
		errno = ERROR_INVALID_PRINTER_NAME;
		return 0;
	}
	row_t *r = &rows[i];
	*needed = sizeof(PRINTER_INFO_2) + strlen(r->name) + strlen(r->port) + strlen(r->driver) + 3;
	if (size < *needed) {
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	PRINTER_INFO_2 *p = memset(buf, 0, sizeof(PRINTER_INFO_2));
	p->pPrinterName = strcpy((char *)buf + sizeof *p, r->name);
	p->pPortName = strcpy(p->pPrinterName + strlen(r->name) + 1, r->port);
	p->pDriverName = strcpy(p->pPortName + strlen(r->port) + 1, r->driver);
	p->Attributes = r->attrs;
	return 1;
}

/* Level 2 takes the new port of the printer. */
int SetPrinter(void *handle, int level, PRINTER_INFO_2 *info, int command)
{
	row_t rows[MAX_ROWS];
	int n = table_read(rows), i = (int)(intptr_t)handle - 1;
	if (level != 2 || i < 0 || i >= n || !info || !info->pPortName) {
		errno = ERROR_INVALID_PRINTER_NAME;
		return 0;
	}
	strncpy(rows[i].port, info->pPortName, sizeof rows[i].port - 1);
	table_write(rows, n);
	return 1;
}

/* Level 1: PORT_INFO_1, a pointer to each port's name, the names after them. */
int EnumPorts(const char *server, int level, unsigned char *buf, int size, int *needed, int *returned)
{
	char ports[MAX_ROWS][32];
	int n = ports_read(ports);
	*needed = n * sizeof(char *);
	for (int i = 0; i < n; i++)
		*needed += strlen(ports[i]) + 1;
	*returned = 0;
	if (size < *needed || !buf) {
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	char **names = (char **)buf, *s = (char *)buf + n * sizeof(char *);
	for (int i = 0; i < n; i++) {
		names[i] = strcpy(s, ports[i]);
		s += strlen(ports[i]) + 1;
	}
	*returned = n;
	return 1;
}
