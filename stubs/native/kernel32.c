/* Stand-in for kernel32.dll: file handles, events, file attributes, drive types, Sleep and the
 * thread's last error, done with POSIX calls. Handles are small multiples of 4, as on Windows. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <sched.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <time.h>
#include <unistd.h>
#include "win32.h"

#define INVALID_HANDLE_VALUE ((void*)(intptr_t)-1)
#define INVALID_FILE_ATTRIBUTES 0xFFFFFFFFu
#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu

enum { OBJ_FILE = 1, OBJ_EVENT };
struct w32_obj
{
	int nKind;
	int fd;
	int bManualReset, bSignaled;
	pthread_cond_t cond;
};

static __thread unsigned int s_nLastError;
static struct w32_obj* s_handles[1024];
static pthread_mutex_t s_lock = PTHREAD_MUTEX_INITIALIZER;

void w32_set_error(unsigned int nError) { s_nLastError = nError; }

unsigned int GetLastError(void) { return s_nLastError; }

unsigned int w32_error_from_errno(int nErrno)
{
	switch (nErrno)
	{
	case ENOENT: return ERROR_FILE_NOT_FOUND;
	case ENOTDIR: return ERROR_PATH_NOT_FOUND;
	case EACCES: case EPERM: case EROFS: case EISDIR: return ERROR_ACCESS_DENIED;
	case EEXIST: return 80;			/* ERROR_FILE_EXISTS */
	case EMFILE: case ENFILE: return 4;	/* ERROR_TOO_MANY_OPEN_FILES */
	case ENOSPC: return 112;		/* ERROR_DISK_FULL */
	case ENAMETOOLONG: return 206;		/* ERROR_FILENAME_EXCED_RANGE */
	case EBUSY: case ETXTBSY: return 32;	/* ERROR_SHARING_VIOLATION */
	case EINVAL: return ERROR_INVALID_PARAMETER;
	default: return 31;			/* ERROR_GEN_FAILURE */
	}
}

void w32_path(const char* lpSrc, char* lpDst, unsigned int nSize)
{
	unsigned int i;
	for (i = 0; i + 1 < nSize && lpSrc[i]; i++)
		lpDst[i] = lpSrc[i] == '\\' ? '/' : lpSrc[i];
	lpDst[i] = 0;
}

static void* handle_new(struct w32_obj* pObj)
{
	int i;
	pthread_mutex_lock(&s_lock);
	for (i = 0; i < 1024 && s_handles[i]; i++)
		;
	if (i < 1024)
		s_handles[i] = pObj;
	pthread_mutex_unlock(&s_lock);
	return i < 1024 ? (void*)(uintptr_t)((i + 1) * 4) : NULL;
}

/* The object behind h when it is of kind nKind; else NULL with ERROR_INVALID_HANDLE. */
static struct w32_obj* handle_get(void* h, int nKind)
{
	uintptr_t n = (uintptr_t)h / 4;
	struct w32_obj* pObj = NULL;
	pthread_mutex_lock(&s_lock);
	if ((uintptr_t)h % 4 == 0 && n >= 1 && n <= 1024 && s_handles[n - 1] && (nKind == 0 || s_handles[n - 1]->nKind == nKind))
		pObj = s_handles[n - 1];
	pthread_mutex_unlock(&s_lock);
	if (!pObj)
		w32_set_error(ERROR_INVALID_HANDLE);
	return pObj;
}

void* CreateFileA(const char* lpFileName, unsigned int dwDesiredAccess, unsigned int dwShareMode, void* lpSecurityAttributes,
	unsigned int dwCreationDisposition, unsigned int dwFlagsAndAttributes, void* hTemplateFile)
{
	static const int s_nDisposition[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
	char szPath[PATH_MAX];
	struct stat st;
	int nFlags, fd, bExisted;
	struct w32_obj* pObj;

	if (dwCreationDisposition < 1 || dwCreationDisposition > 5)
	{
		w32_set_error(ERROR_INVALID_PARAMETER);
		return INVALID_HANDLE_VALUE;
	}
	w32_path(lpFileName, szPath, sizeof szPath);
	/* GENERIC_READ 0x80000000, GENERIC_WRITE 0x40000000 (GENERIC_ALL 0x10000000 is both). */
	if ((dwDesiredAccess & 0x50000000) && (dwDesiredAccess & 0x90000000))
		nFlags = O_RDWR;
	else
		nFlags = (dwDesiredAccess & 0x50000000) ? O_WRONLY : O_RDONLY;
	bExisted = stat(szPath, &st) == 0;
	fd = open(szPath, nFlags | s_nDisposition[dwCreationDisposition] | O_CLOEXEC, 0666);
	if (fd < 0)
	{
		unsigned int nError = w32_error_from_errno(errno);
		char* p = strrchr(szPath, '/');
		/* A missing folder on the way is "path not found", a missing last part "file not found". */
		if (nError == ERROR_FILE_NOT_FOUND && p && p != szPath)
		{
			*p = 0;
			if (stat(szPath, &st) != 0)
				nError = ERROR_PATH_NOT_FOUND;
		}
		w32_set_error(nError);
		return INVALID_HANDLE_VALUE;
	}
	pObj = calloc(1, sizeof *pObj);
	pObj->nKind = OBJ_FILE;
	pObj->fd = fd;
	void* h = handle_new(pObj);
	if (!h)
	{
		close(fd);
		free(pObj);
		w32_set_error(4);
		return INVALID_HANDLE_VALUE;
	}
	/* CREATE_ALWAYS and OPEN_ALWAYS report ERROR_ALREADY_EXISTS when the file was there. */
	w32_set_error((bExisted && (dwCreationDisposition == 2 || dwCreationDisposition == 4)) ? 183 : 0);
	return h;
}

int FlushFileBuffers(void* hFile)
{
	struct w32_obj* pObj = handle_get(hFile, OBJ_FILE);
	if (!pObj)
		return 0;
	if (fsync(pObj->fd) != 0)
	{
		w32_set_error(w32_error_from_errno(errno));
		return 0;
	}
	return 1;
}

int CloseHandle(void* hObject)
{
	struct w32_obj* pObj = handle_get(hObject, 0);
	if (!pObj)
		return 0;
	pthread_mutex_lock(&s_lock);
	s_handles[(uintptr_t)hObject / 4 - 1] = NULL;
	pthread_mutex_unlock(&s_lock);
	if (pObj->nKind == OBJ_FILE)
		close(pObj->fd);
	else
		pthread_cond_destroy(&pObj->cond);
	free(pObj);
	return 1;
}

/* Events: the name is not shared with other processes here. */
void* CreateEventA(void* lpEventAttributes, int bManualReset, int bInitialState, const char* lpName)
{
	struct w32_obj* pObj = calloc(1, sizeof *pObj);
	void* h;
	pObj->nKind = OBJ_EVENT;
	pObj->bManualReset = bManualReset;
	pObj->bSignaled = bInitialState;
	pthread_cond_init(&pObj->cond, NULL);
	h = handle_new(pObj);
	if (!h)
	{
		pthread_cond_destroy(&pObj->cond);
		free(pObj);
		w32_set_error(4);
	}
	return h;
}

static int event_set(void* hEvent, int bSignaled)
{
	struct w32_obj* pObj = handle_get(hEvent, OBJ_EVENT);
	if (!pObj)
		return 0;
	pthread_mutex_lock(&s_lock);
	pObj->bSignaled = bSignaled;
	if (bSignaled)
		pthread_cond_broadcast(&pObj->cond);
	pthread_mutex_unlock(&s_lock);
	return 1;
}

int SetEvent(void* hEvent) { return event_set(hEvent, 1); }

int ResetEvent(void* hEvent) { return event_set(hEvent, 0); }

unsigned int WaitForSingleObject(void* hHandle, unsigned int dwMilliseconds)
{
	struct w32_obj* pObj = handle_get(hHandle, OBJ_EVENT);
	struct timespec ts;
	int nResult = 0;
	if (!pObj)
		return WAIT_FAILED;
	clock_gettime(CLOCK_REALTIME, &ts);
	ts.tv_sec += dwMilliseconds / 1000;
	ts.tv_nsec += (long)(dwMilliseconds % 1000) * 1000000;
	if (ts.tv_nsec >= 1000000000)
	{
		ts.tv_sec++;
		ts.tv_nsec -= 1000000000;
	}
	pthread_mutex_lock(&s_lock);
	while (!pObj->bSignaled && nResult == 0)
		nResult = dwMilliseconds == INFINITE ? pthread_cond_wait(&pObj->cond, &s_lock) : pthread_cond_timedwait(&pObj->cond, &s_lock, &ts);
	if (pObj->bSignaled && !pObj->bManualReset)
		pObj->bSignaled = 0;
	pthread_mutex_unlock(&s_lock);
	return nResult == 0 ? 0 : WAIT_TIMEOUT;
}

unsigned int GetFileAttributesA(const char* lpFileName)
{
	char szPath[PATH_MAX];
	const char* pName;
	struct stat st;
	unsigned int nAttr = 0;
	w32_path(lpFileName, szPath, sizeof szPath);
	if (stat(szPath, &st) != 0)
	{
		w32_set_error(w32_error_from_errno(errno));
		return INVALID_FILE_ATTRIBUTES;
	}
	pName = strrchr(szPath, '/');
	pName = pName ? pName + 1 : szPath;
	if (S_ISDIR(st.st_mode))
		nAttr |= 0x10;		/* FILE_ATTRIBUTE_DIRECTORY */
	if (access(szPath, W_OK) != 0)
		nAttr |= 0x1;		/* FILE_ATTRIBUTE_READONLY */
	if (pName[0] == '.' && strcmp(pName, ".") && strcmp(pName, ".."))
		nAttr |= 0x2;		/* FILE_ATTRIBUTE_HIDDEN: a dot file */
	return nAttr ? nAttr : 0x80;	/* FILE_ATTRIBUTE_NORMAL */
}

/* The kind of the mount that holds the path (NULL: the current folder): 1 no such path, 2 removable,
 * 3 fixed, 4 remote, 5 CD-ROM, 6 RAM disk. */
unsigned int GetDriveTypeA(const char* lpRootPathName)
{
	char szPath[PATH_MAX], szLine[4096], szDev[PATH_MAX], szDir[PATH_MAX], szType[256], szType2[256] = "";
	struct stat st, stMount;
	FILE* fp;
	int nRemovable = 0;

	w32_path(lpRootPathName ? lpRootPathName : ".", szPath, sizeof szPath);
	if (stat(szPath, &st) != 0)
		return 1;
	/* The mount whose folder has the path's device; the last such line is the one in force. */
	if ((fp = fopen("/proc/self/mounts", "r")))
	{
		while (fgets(szLine, sizeof szLine, fp))
			if (sscanf(szLine, "%4095s %4095s %255s", szDev, szDir, szType) == 3 && stat(szDir, &stMount) == 0 && stMount.st_dev == st.st_dev)
				strcpy(szType2, szType);
		fclose(fp);
	}
	if (!strcmp(szType2, "iso9660") || !strcmp(szType2, "udf"))
		return 5;
	if (!strncmp(szType2, "nfs", 3) || !strcmp(szType2, "cifs") || !strncmp(szType2, "smb", 3) || !strcmp(szType2, "fuse.sshfs") || !strcmp(szType2, "9p"))
		return 4;
	if (!strcmp(szType2, "tmpfs") || !strcmp(szType2, "ramfs"))
		return 6;
	/* A block device (or the disk of a partition) that the kernel marks removable. */
	snprintf(szDev, sizeof szDev, "/sys/dev/block/%u:%u/removable", major(st.st_dev), minor(st.st_dev));
	snprintf(szDir, sizeof szDir, "/sys/dev/block/%u:%u/../removable", major(st.st_dev), minor(st.st_dev));
	if ((fp = fopen(szDev, "r")) || (fp = fopen(szDir, "r")))
	{
		nRemovable = fgetc(fp) == '1';
		fclose(fp);
	}
	return nRemovable ? 2 : 3;
}

void Sleep(unsigned int dwMilliseconds)
{
	struct timespec ts = { dwMilliseconds / 1000, (long)(dwMilliseconds % 1000) * 1000000 };
	if (dwMilliseconds == 0)
		sched_yield();
	else if (dwMilliseconds == INFINITE)
		for (;;)
			pause();
	else
		while (nanosleep(&ts, &ts) != 0 && errno == EINTR)
			;
}
