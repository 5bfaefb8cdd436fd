/* Stand-in for the receipt printer and the spooler's data (see README). All state lives in the
 * folder named by PRINTER_STUB_DIR (default /tmp/printer-stub), seeded by setup.sh:
 *   printers.tsv  one installed printer a line: name, driver, port, attributes (tab separated)
 *   ports.txt     the ports, one a line
 *   PORT.prn      every byte written to the printer on PORT (PORT without its colon)
 *   PORT.state    its counters (lines fed, cuts) and memory switches MSW1..MSW8
 * The printer answers GS I B (maker and model), GS ( E fn 4 (a memory switch) and GS g 2
 * (counters 20: lines fed, 50: cuts), and keeps what GS ( E fn 3 writes. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "stub.h"

void stub_path(char *out, const char *name, const char *ext)
{
	const char *dir = getenv("PRINTER_STUB_DIR");
	sprintf(out, "%s/%s%s", dir && *dir ? dir : "/tmp/printer-stub", name, ext);
}

int table_read(row_t *rows)
{
	char path[512], line[512];
	int n = 0;
	stub_path(path, "printers", ".tsv");
	FILE *f = fopen(path, "r");
	while (f && n < MAX_ROWS && fgets(line, sizeof line, f)) {
		row_t *r = &rows[n];
		if (sscanf(line, "%127[^\t]\t%127[^\t]\t%31[^\t]\t%x", r->name, r->driver, r->port, &r->attrs) == 4)
			n++;
	}
	if (f) fclose(f);
	return n;
}

void table_write(const row_t *rows, int n)
{
	char path[512];
	stub_path(path, "printers", ".tsv");
	FILE *f = fopen(path, "w");
	for (int i = 0; f && i < n; i++)
		fprintf(f, "%s\t%s\t%s\t0x%x\n", rows[i].name, rows[i].driver, rows[i].port, rows[i].attrs);
	if (f) fclose(f);
}

int ports_read(char ports[][32])
{
	char path[512];
	int n = 0;
	stub_path(path, "ports", ".txt");
	FILE *f = fopen(path, "r");
	while (f && n < MAX_ROWS && fscanf(f, "%31s", ports[n]) == 1)
		n++;
	if (f) fclose(f);
	return n;
}

/* "COM1" and "COM1:" name the same port. */
int same_port(const char *a, const char *b)
{
	size_t la = strcspn(a, ":"), lb = strcspn(b, ":");
	return la == lb && strncmp(a, b, la) == 0;
}

dev_t_ *dev_open(const char *port)
{
	char ports[MAX_ROWS][32];
	int n = ports_read(ports);
	for (int i = 0; i < n; i++) {
		if (same_port(ports[i], port) && !same_port(port, "FILE")) {
			dev_t_ *d = calloc(1, sizeof *d);
			snprintf(d->port, sizeof d->port, "%.*s", (int)strcspn(port, ":"), port);
			return d;
		}
	}
	return NULL;
}

static void answer(dev_t_ *d, const void *b, unsigned n)
{
	if (d->rxlen + n <= sizeof d->rx) {
		memcpy(d->rx + d->rxlen, b, n);
		d->rxlen += n;
	}
}

void dev_write(dev_t_ *d, const unsigned char *b, unsigned n)
{
	char path[512], msw[8][16], reply[160];
	unsigned long lf = 0, cut = 0;
	row_t rows[MAX_ROWS];
	FILE *f;

	stub_path(path, d->port, ".prn");
	if ((f = fopen(path, "ab"))) {
		fwrite(b, 1, n, f);
		fclose(f);
	}
	for (int i = 0; i < 8; i++)
		strcpy(msw[i], "00000000");
	stub_path(path, d->port, ".state");
	if ((f = fopen(path, "r"))) {
		if (fscanf(f, "%lu %lu", &lf, &cut) == 2)
			for (int i = 0; i < 8 && fscanf(f, "%15s", msw[i]) == 1; i++)
				;
		fclose(f);
	}
	for (unsigned i = 0; i < n;) {
		const unsigned char *c = b + i;
		unsigned left = n - i;
		if (c[0] == 0x0a) {
			lf++;
			i++;
		} else if (c[0] == 0x1b && left >= 2) {         /* ESC @ */
			i += 2;
		} else if (c[0] == 0x1d && left >= 3 && c[1] == 'V') {   /* GS V m [n] */
			cut++;
			i += c[2] == 65 || c[2] == 66 ? 4 : 3;
		} else if (c[0] == 0x1d && left >= 3 && c[1] == 'I') {   /* GS I n */
			int rn = table_read(rows);
			for (int r = 0; c[2] == 'B' && r < rn; r++) {
				if (same_port(rows[r].port, d->port)) {
					answer(d, "_", 1);
					answer(d, rows[r].driver, strlen(rows[r].driver) + 1);
					break;
				}
			}
			i += 3;
		} else if (c[0] == 0x1d && left >= 6 && c[1] == 'g' && c[2] == '2') {   /* GS g 2 m nL nH */
			unsigned num = c[4] | c[5] << 8;
			if (num == 20 || num == 50)
				answer(d, reply, sprintf(reply, "_%lu", num == 20 ? lf : cut) + 1);
			i += 6;
		} else if (c[0] == 0x1d && left >= 6 && c[1] == '(' && c[2] == 'E') {    /* GS ( E pL pH fn */
			unsigned len = c[3] | c[4] << 8;
			if (c[5] == 3)
				for (unsigned k = 1; k + 9 <= len && k + 9 <= left - 5; k += 9)
					if (c[5 + k] >= 1 && c[5 + k] <= 8)
						sprintf(msw[c[5 + k] - 1], "%.8s", (const char *)c + 6 + k);
			if (c[5] == 4 && left >= 7 && c[6] >= 1 && c[6] <= 8)
				answer(d, reply, sprintf(reply, "\x37\x21%.8s", msw[c[6] - 1]) + 1);
			i += 5 + len;
		} else if (c[0] == 0x1c && left >= 3 && c[1] == 'q') {   /* FS q n [xL xH yL yH d...] */
			unsigned j = i + 3;
			for (int k = 0; k < c[2] && j + 4 <= n; k++)
				j += 4 + (b[j] | b[j + 1] << 8) * (b[j + 2] | b[j + 3] << 8) * 8;
			i = j;
		} else {
			i++;
		}
	}
	stub_path(path, d->port, ".state");
	if ((f = fopen(path, "w"))) {
		fprintf(f, "%lu %lu\n", lf, cut);
		for (int i = 0; i < 8; i++)
			fprintf(f, "%s\n", msw[i]);
		fclose(f);
	}
}

unsigned dev_read(dev_t_ *d, unsigned char *b, unsigned n)
{
	if (n > (unsigned)d->rxlen)
		n = d->rxlen;
	memcpy(b, d->rx, n);
	memmove(d->rx, d->rx + n, d->rxlen - n);
	d->rxlen -= n;
	return n;
}

void dev_close(dev_t_ *d)
{
	free(d);
}
