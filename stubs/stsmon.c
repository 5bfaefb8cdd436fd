/* Stand-in for TVSEStsMonLib.dll, the printer status monitor (see README). The status of a
 * printer is the file NAME.status of the state folder, naming the fields that are ON; the pause
 * flag of a driver goes to DRIVER.pause. */
#include <stdio.h>
#include <string.h>
#include "stub.h"

static const char *fields[16] = {
	"dwDrawerPin", "dwWaitOnline", "dwFeedSwOn", "dwDoorOpen", "dwFeedSwPaper", "dwPrintStop",
	"dwError", "dwBmError", "dwCutterError", "dwManualError", "dwAutoError", "dwPaperNearEndErrorL",
	"dwPaperNearEndErrorH", "dwPaperEndErrorL", "dwPaperEndErrorH", "dwOfflineStatus"
};
static char printer[128];

int MON_InitCZStsMonLib(const char *driver, const char *name)
{
	row_t rows[MAX_ROWS];
	int n = table_read(rows);
	printer[0] = 0;
	for (int i = 0; i < n; i++) {
		if (strcmp(rows[i].name, name) == 0 && strcmp(rows[i].driver, driver) == 0) {
			strcpy(printer, name);
			return 0;
		}
	}
	return 1;
}

int MON_GetPrinterStatus_All(int *status)
{
	char path[512], word[64];
	if (!printer[0])
		return 1;
	memset(status, 0, 16 * sizeof(int));
	stub_path(path, printer, ".status");
	FILE *f = fopen(path, "r");
	while (f && fscanf(f, "%63s", word) == 1)
		for (int i = 0; i < 16; i++)
			if (strcmp(word, fields[i]) == 0)
				status[i] = 1;
	if (f) fclose(f);
	return 0;
}

/* The driver name comes as UTF-16. */
unsigned MON_SetStopWatchStatusFlg(const unsigned short *driver, int flag)
{
	char name[128], path[512];
	int i = 0;
	for (; driver[i] && i < 127; i++)
		name[i] = driver[i] < 128 ? (char)driver[i] : '?';
	name[i] = 0;
	stub_path(path, name, ".pause");
	FILE *f = fopen(path, "w");
	if (f) {
		fprintf(f, "%d\n", flag != 0);
		fclose(f);
	}
	return 0;
}
