/* Stand-in for the Windows system DLLs (user32, gdi32, kernel32, shlwapi, msvcrt's _mbs*): what the
 * files of stubs/native share. The library they build is mapped in the program's config (App.config).
 * Window messages reach the WinForms windows through managed callbacks that Win32Bridge.Connect
 * hands over once (stubs/Win32Bridge.cs). */
#ifndef W32_H
#define W32_H
#include <stdint.h>
#include <X11/Xlib.h>

#define W32_HIDDEN __attribute__((visibility("hidden")))

/* Window handles are Mono's X window ids (29 bits); a caller may hand one over in a 4-byte slot. */
#define W32_HWND(h) ((void*)(uintptr_t)(uint32_t)(uintptr_t)(h))

typedef intptr_t (*w32_window_call)(void* hWnd, int nMsg, intptr_t wParam, intptr_t lParam);
typedef int (*w32_window_query)(void* hWnd);
typedef int (*w32_metric_query)(int nIndex);

extern w32_window_call w32_post W32_HIDDEN;

void w32_set_error(unsigned int nError) W32_HIDDEN;
unsigned int w32_error_from_errno(int nErrno) W32_HIDDEN;
/* Copies a Windows path, turning '\' into '/'. */
void w32_path(const char* lpSrc, char* lpDst, unsigned int nSize) W32_HIDDEN;
/* The library's own X connection (opened on first use), or NULL without a display. */
Display* w32_display(void) W32_HIDDEN;

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_WINDOW_HANDLE 1400
#define ERROR_HOTKEY_ALREADY_REGISTERED 1409
#define ERROR_CLIPBOARD_NOT_OPEN 1418
#define ERROR_HOTKEY_NOT_REGISTERED 1419
#endif
