/* Stand-in for user32.dll: window messages, timers, global hot keys and the clipboard. Messages for
 * the program's windows go through the managed callbacks that Win32Bridge.Connect hands over once;
 * timers are threads that post WM_TIMER, hot keys are X key grabs that post WM_HOTKEY. */
#include <poll.h>
#include <pthread.h>
#include <stdlib.h>
#include <time.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include "win32.h"

#define WM_TIMER 0x0113
#define WM_HOTKEY 0x0312

w32_window_call w32_post;
static w32_window_call s_send;
static w32_window_query s_enabled;
static w32_metric_query s_metric;
static pthread_mutex_t s_lock = PTHREAD_MUTEX_INITIALIZER;
static Display* s_display;

/* Called once by Win32Bridge.Connect with the managed halves. */
void Win32Connect(w32_window_call post, w32_window_call send, w32_window_query enabled, w32_metric_query metric)
{
	w32_post = post;
	s_send = send;
	s_enabled = enabled;
	s_metric = metric;
}

Display* w32_display(void)
{
	pthread_mutex_lock(&s_lock);
	if (!s_display)
		s_display = XOpenDisplay(NULL);
	pthread_mutex_unlock(&s_lock);
	return s_display;
}

int PostMessageA(void* hWnd, unsigned int Msg, unsigned int wParam, int lParam)
{
	if (w32_post && w32_post(W32_HWND(hWnd), (int)Msg, wParam, lParam))
		return 1;
	w32_set_error(ERROR_INVALID_WINDOW_HANDLE);
	return 0;
}

intptr_t SendMessageA(void* hWnd, unsigned int Msg, unsigned int wParam, intptr_t lParam)
{
	return s_send ? s_send(W32_HWND(hWnd), (int)Msg, wParam, lParam) : 0;
}

int IsWindowEnabled(void* hWnd)
{
	return s_enabled ? s_enabled(W32_HWND(hWnd)) : 0;
}

int GetSystemMetrics(int nIndex)
{
	return s_metric ? s_metric(nIndex) : 0;
}

/* ---- Timers: one thread each, posting WM_TIMER to the window until killed or replaced. */

struct timer { void* hWnd; unsigned int nID, nElapse, nGeneration; };
static struct timer s_timers[64];

struct timer_run { struct timer* t; unsigned int nGeneration, nElapse; };

static void* timer_thread(void* p)
{
	struct timer_run r = *(struct timer_run*)p;
	struct timespec ts = { r.nElapse / 1000, (long)(r.nElapse % 1000) * 1000000 };
	free(p);
	for (;;)
	{
		nanosleep(&ts, NULL);
		pthread_mutex_lock(&s_lock);
		struct timer t = *r.t;
		pthread_mutex_unlock(&s_lock);
		if (t.nGeneration != r.nGeneration)
			return NULL;
		/* A window that is gone takes its timers with it: the thread, which called into Mono,
		 * would keep it from exiting. */
		if (!w32_post || !w32_post(t.hWnd, WM_TIMER, t.nID, 0))
		{
			pthread_mutex_lock(&s_lock);
			if (r.t->nGeneration == r.nGeneration)
				r.t->nElapse = 0, r.t->nGeneration++;
			pthread_mutex_unlock(&s_lock);
			return NULL;
		}
	}
}

/* The timer of (hWnd, nID), or with bNew a free one; the caller holds s_lock. */
static struct timer* timer_find(void* hWnd, unsigned int nID, int bNew)
{
	int i;
	for (i = 0; i < 64; i++)
		if (s_timers[i].hWnd == hWnd && s_timers[i].nID == nID && s_timers[i].nElapse)
			return &s_timers[i];
	for (i = 0; bNew && i < 64; i++)
		if (!s_timers[i].nElapse)
			return &s_timers[i];
	return NULL;
}

/* The TIMERPROC is not called: the program passes none and takes WM_TIMER in its WndProc. */
uintptr_t SetTimer(void* hWnd, unsigned int nIDEvent, unsigned int uElapse, void* lpTimerFunc)
{
	pthread_t thread;
	struct timer* t;
	hWnd = W32_HWND(hWnd);
	pthread_mutex_lock(&s_lock);
	t = timer_find(hWnd, nIDEvent, 1);
	if (t)
	{
		t->hWnd = hWnd;
		t->nID = nIDEvent;
		t->nElapse = uElapse < 10 ? 10 : uElapse;	/* USER_TIMER_MINIMUM */
		t->nGeneration++;
		struct timer_run* r = malloc(sizeof *r);
		r->t = t;
		r->nGeneration = t->nGeneration;
		r->nElapse = t->nElapse;
		if (pthread_create(&thread, NULL, timer_thread, r) == 0)
			pthread_detach(thread);
		else
			free(r), t->nElapse = 0, t = NULL;
	}
	pthread_mutex_unlock(&s_lock);
	return t ? nIDEvent : 0;
}

int KillTimer(void* hWnd, unsigned int uIDEvent)
{
	struct timer* t;
	pthread_mutex_lock(&s_lock);
	t = timer_find(W32_HWND(hWnd), uIDEvent, 0);
	if (t)
	{
		t->nElapse = 0;
		t->nGeneration++;
	}
	pthread_mutex_unlock(&s_lock);
	if (!t)
		w32_set_error(ERROR_INVALID_PARAMETER);
	return t != NULL;
}

/* ---- Hot keys: a grab of the key on the X root window; a thread posts WM_HOTKEY on its press. */

struct hotkey { void* hWnd; int nID; unsigned int fsModifiers, vk, nState; KeyCode nKeyCode; };
static struct hotkey s_hotkeys[32];
static int s_nHotkeys, s_bGrabFailed, s_bThread;
static XErrorHandler s_oldHandler;
/* NumLock (Mod2) and CapsLock change the state bits, so each grab is made for all four of them. */
static const unsigned int s_nLockStates[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static KeySym vk_to_keysym(unsigned int vk)
{
	static const KeySym s_nMoves[] = { XK_Prior, XK_Next, XK_End, XK_Home, XK_Left, XK_Up, XK_Right, XK_Down };
	if (vk == 0x20)
		return XK_space;
	if (vk >= 0x21 && vk <= 0x28)
		return s_nMoves[vk - 0x21];
	if (vk >= '0' && vk <= '9')
		return XK_0 + (vk - '0');
	if (vk >= 'A' && vk <= 'Z')
		return XK_a + (vk - 'A');
	if (vk >= 0x70 && vk <= 0x87)
		return XK_F1 + (vk - 0x70);
	return NoSymbol;
}

static int grab_error(Display* display, XErrorEvent* e)
{
	if (display != s_display)
		return s_oldHandler(display, e);
	s_bGrabFailed = 1;
	return 0;
}

static void* hotkey_thread(void* p)
{
	Display* display = p;
	struct pollfd pfd = { ConnectionNumber(display), POLLIN, 0 };
	XEvent e;
	int i;
	for (;;)
	{
		struct hotkey k = { NULL };
		int bPending;
		pthread_mutex_lock(&s_lock);
		/* With no hot key left the thread ends: a thread that called into Mono keeps it from exiting. */
		if (!s_nHotkeys)
		{
			s_bThread = 0;
			pthread_mutex_unlock(&s_lock);
			return NULL;
		}
		if ((bPending = XPending(display)))
		{
			XNextEvent(display, &e);
			for (i = 0; e.type == KeyPress && i < s_nHotkeys; i++)
				if (s_hotkeys[i].nKeyCode == e.xkey.keycode && s_hotkeys[i].nState == (e.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)))
					k = s_hotkeys[i];
		}
		pthread_mutex_unlock(&s_lock);
		if (k.hWnd && w32_post)
			w32_post(k.hWnd, WM_HOTKEY, k.nID, (intptr_t)((k.vk << 16) | k.fsModifiers));
		/* Another thread's call may read events into the queue, so the wait is short. */
		if (!bPending)
			poll(&pfd, 1, 200);
	}
	return NULL;
}

/* fsModifiers: MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4, MOD_WIN 8. */
int RegisterHotKey(void* hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
	Display* display = w32_display();
	KeySym sym = vk_to_keysym(vk);
	unsigned int nState = ((fsModifiers & 1) ? Mod1Mask : 0) | ((fsModifiers & 2) ? ControlMask : 0) | ((fsModifiers & 4) ? ShiftMask : 0) | ((fsModifiers & 8) ? Mod4Mask : 0);
	KeyCode nKeyCode;
	pthread_t thread;
	int i, nError = 0;

	if (!display || sym == NoSymbol || !(nKeyCode = XKeysymToKeycode(display, sym)))
	{
		w32_set_error(ERROR_INVALID_PARAMETER);
		return 0;
	}
	pthread_mutex_lock(&s_lock);
	for (i = 0; i < s_nHotkeys; i++)
		if (s_hotkeys[i].nKeyCode == nKeyCode && s_hotkeys[i].nState == nState)
			nError = ERROR_HOTKEY_ALREADY_REGISTERED;
	if (!nError && s_nHotkeys == 32)
		nError = ERROR_INVALID_PARAMETER;
	if (!nError)
	{
		/* Another X client that holds the key makes the grab fail with BadAccess. */
		s_bGrabFailed = 0;
		XSync(display, False);
		s_oldHandler = XSetErrorHandler(grab_error);
		for (i = 0; i < 4; i++)
			XGrabKey(display, nKeyCode, nState | s_nLockStates[i], DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
		XSync(display, False);
		XSetErrorHandler(s_oldHandler);
		if (s_bGrabFailed)
		{
			for (i = 0; i < 4; i++)
				XUngrabKey(display, nKeyCode, nState | s_nLockStates[i], DefaultRootWindow(display));
			XFlush(display);
			nError = ERROR_HOTKEY_ALREADY_REGISTERED;
		}
	}
	if (!nError)
	{
		struct hotkey k = { W32_HWND(hWnd), id, fsModifiers, vk, nState, nKeyCode };
		s_hotkeys[s_nHotkeys++] = k;
		if (!s_bThread && pthread_create(&thread, NULL, hotkey_thread, display) == 0)
		{
			pthread_detach(thread);
			s_bThread = 1;
		}
	}
	pthread_mutex_unlock(&s_lock);
	w32_set_error(nError);
	return !nError;
}

int UnregisterHotKey(void* hWnd, int id)
{
	Display* display = w32_display();
	int i, j, bFound = 0;
	hWnd = W32_HWND(hWnd);
	pthread_mutex_lock(&s_lock);
	for (i = 0; i < s_nHotkeys; i++)
		if (s_hotkeys[i].hWnd == hWnd && s_hotkeys[i].nID == id)
		{
			for (j = 0; j < 4; j++)
				XUngrabKey(display, s_hotkeys[i].nKeyCode, s_hotkeys[i].nState | s_nLockStates[j], DefaultRootWindow(display));
			XFlush(display);
			s_hotkeys[i--] = s_hotkeys[--s_nHotkeys];
			bFound = 1;
		}
	pthread_mutex_unlock(&s_lock);
	if (!bFound)
		w32_set_error(ERROR_HOTKEY_NOT_REGISTERED);
	return bFound;
}

/* ---- Clipboard: opened by one window at a time; emptying it drops the X CLIPBOARD selection. */

static void* s_hClipboardOpener;
static int s_bClipboardOpen;

int OpenClipboard(void* hWndNewOwner)
{
	int bOk;
	pthread_mutex_lock(&s_lock);
	bOk = !s_bClipboardOpen || s_hClipboardOpener == hWndNewOwner;
	if (bOk)
	{
		s_bClipboardOpen = 1;
		s_hClipboardOpener = hWndNewOwner;
	}
	pthread_mutex_unlock(&s_lock);
	if (!bOk)
		w32_set_error(ERROR_ACCESS_DENIED);
	return bOk;
}

int EmptyClipboard(void)
{
	Display* display = w32_display();
	if (!s_bClipboardOpen || !display)
	{
		w32_set_error(ERROR_CLIPBOARD_NOT_OPEN);
		return 0;
	}
	pthread_mutex_lock(&s_lock);
	XSetSelectionOwner(display, XInternAtom(display, "CLIPBOARD", False), None, CurrentTime);
	XFlush(display);
	pthread_mutex_unlock(&s_lock);
	return 1;
}

int CloseClipboard(void)
{
	int bOk;
	pthread_mutex_lock(&s_lock);
	bOk = s_bClipboardOpen;
	s_bClipboardOpen = 0;
	s_hClipboardOpener = NULL;
	pthread_mutex_unlock(&s_lock);
	if (!bOk)
		w32_set_error(ERROR_CLIPBOARD_NOT_OPEN);
	return bOk;
}
