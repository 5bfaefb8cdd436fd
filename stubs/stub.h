/* Stand-in support shared by the stand-in libraries of this folder (see README): the state
 * folder, the spooler's printer table and port list, and the simulated receipt printer. */
#ifndef STUB_H
#define STUB_H

typedef struct {
	char name[128], driver[128], port[32];
	unsigned attrs;
} row_t;

/* One open port of the simulated printer; rx holds its answers not read yet. */
typedef struct {
	char port[32];
	unsigned char rx[1024];
	int rxlen;
} dev_t_;

#define MAX_ROWS 32

void stub_path(char *out, const char *name, const char *ext);
int table_read(row_t *rows);
void table_write(const row_t *rows, int n);
int ports_read(char ports[][32]);
int same_port(const char *a, const char *b);
dev_t_ *dev_open(const char *port);
void dev_write(dev_t_ *d, const unsigned char *b, unsigned n);
unsigned dev_read(dev_t_ *d, unsigned char *b, unsigned n);
void dev_close(dev_t_ *d);

#endif
