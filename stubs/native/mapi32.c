/* Stand-in for MAPI32.DLL (Simple MAPI): MAPISendMail opens no mail program. It puts the message into a
 * new folder of the outbox named by ICDAP_MAIL_OUTBOX: message.txt (subject, attachment names, note
 * text) and a copy of each attached file under the name the message gives it. */
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include "win32.h"

typedef struct { uint32_t ulReserved, flFlags, nPosition; char* lpszPathName; char* lpszFileName; void* lpFileType; } MapiFileDesc;
typedef struct {
	uint32_t ulReserved; char* lpszSubject; char* lpszNoteText; char* lpszMessageType; char* lpszDateReceived;
	char* lpszConversationID; uint32_t flFlags; void* lpOriginator; uint32_t nRecipCount; void* lpRecips;
	uint32_t nFileCount; MapiFileDesc* lpFiles;
} MapiMessage;

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11

static int copy_file(const char* lpSrc, const char* lpDst)
{
	char buf[65536];
	size_t n;
	int bOk = 1;
	FILE* in = fopen(lpSrc, "rb");
	FILE* out = in ? fopen(lpDst, "wb") : NULL;
	if (!out) {
		if (in)
			fclose(in);
		return 0;
	}
	while ((n = fread(buf, 1, sizeof buf, in)) > 0)
		bOk &= fwrite(buf, 1, n, out) == n;
	fclose(in);
	return (fclose(out) == 0) && bOk;
}

/* The attachment's name: lpszFileName when given, else the last part of its path. */
static const char* attach_name(const MapiFileDesc* pFile, const char* lpPath)
{
	const char* lpName = (pFile->lpszFileName && *pFile->lpszFileName) ? pFile->lpszFileName : lpPath;
	const char* p = strrchr(lpName, '/');
	const char* q = strrchr(lpName, '\\');
	if (q > p)
		p = q;
	return p ? p + 1 : lpName;
}

uint32_t MAPISendMail(uintptr_t lhSession, uintptr_t ulUIParam, MapiMessage* lpMessage, uint32_t flFlags, uint32_t ulReserved)
{
	static unsigned int s_nMail;
	const char* lpOutbox = getenv("ICDAP_MAIL_OUTBOX");
	char szDir[PATH_MAX], szPath[2 * PATH_MAX + 16], szSrc[PATH_MAX];
	uint32_t i, nRet = SUCCESS_SUCCESS;
	FILE* f;

	if (!lpOutbox || !*lpOutbox || !lpMessage)
		return MAPI_E_FAILURE;
	mkdir(lpOutbox, 0777);
	snprintf(szDir, sizeof szDir, "%s/mail-%ld-%d-%u", lpOutbox, (long)time(NULL), (int)getpid(), s_nMail++);
	snprintf(szPath, sizeof szPath, "%s/message.txt", szDir);
	if (mkdir(szDir, 0777) != 0 || !(f = fopen(szPath, "w")))
		return MAPI_E_FAILURE;
	fprintf(f, "Subject: %s\n", lpMessage->lpszSubject ? lpMessage->lpszSubject : "");
	for (i = 0; i < lpMessage->nFileCount; i++) {
		const MapiFileDesc* pFile = &lpMessage->lpFiles[i];
		w32_path(pFile->lpszPathName, szSrc, sizeof szSrc);
		snprintf(szPath, sizeof szPath, "%s/%s", szDir, attach_name(pFile, szSrc));
		fprintf(f, "Attachment: %s\n", attach_name(pFile, szSrc));
		if (!copy_file(szSrc, szPath))
			nRet = MAPI_E_ATTACHMENT_NOT_FOUND;
	}
	fprintf(f, "\n%s", lpMessage->lpszNoteText ? lpMessage->lpszNoteText : "");
	fclose(f);
	return nRet;
}
