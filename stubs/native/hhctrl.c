/* Stand-in for HHCTRL (HTML Help): HtmlHelpA opens no help window. It records the request (help
 * file, command, topic id) as one line appended to the file named by ICDAP_HELP_LOG, or to stderr. */
#include <stdio.h>
#include <stdlib.h>
#include "win32.h"

void* HtmlHelpA(void* hwndCaller, const char* pszFile, unsigned int uCommand, uintptr_t dwData)
{
	const char* lpLog = getenv("ICDAP_HELP_LOG");
	FILE* f = (lpLog && *lpLog) ? fopen(lpLog, "a") : stderr;
	if (!f)
		return NULL;
	fprintf(f, "%s\t%u\t%lu\n", pszFile ? pszFile : "", uCommand, (unsigned long)dwData);
	if (f != stderr)
		fclose(f);
	return NULL;
}
