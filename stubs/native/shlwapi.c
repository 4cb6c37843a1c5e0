/* Stand-in for shlwapi.dll: the path checks the program calls, done with stat. */
#include <limits.h>
#include <sys/stat.h>
#include "win32.h"

int PathFileExistsA(const char* pszPath)
{
	char szPath[PATH_MAX];
	struct stat st;
	w32_path(pszPath, szPath, sizeof szPath);
	return stat(szPath, &st) == 0;
}

/* Like Windows, a folder gives FILE_ATTRIBUTE_DIRECTORY (16), anything else 0. */
int PathIsDirectoryA(const char* pszPath)
{
	char szPath[PATH_MAX];
	struct stat st;
	w32_path(pszPath, szPath, sizeof szPath);
	return (stat(szPath, &st) == 0 && S_ISDIR(st.st_mode)) ? 0x10 : 0;
}
