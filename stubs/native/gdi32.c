/* Stand-in for the gdi32.dll line drawing that libgdiplus lacks (SetROP2, CreatePen, SelectObject,
 * MoveToEx, LineTo, DeleteObject), with user32's GetDC and ReleaseDC that make the device context:
 * an X graphics context on the window, drawn with the library's own X connection. */
#include <stdlib.h>
#include "win32.h"

enum { OBJ_DC = 0x4443, OBJ_PEN = 0x5045 };
struct pen { int nKind, nStyle, nWidth; unsigned int crColor; };
struct dc { int nKind; Display* display; Window window; GC gc; int nRop, x, y; struct pen* pen; };
typedef struct { int x, y; } POINT;

static struct pen s_blackPen = { OBJ_PEN, 0, 1, 0 };	/* BLACK_PEN, selected into a new DC */

static struct dc* dc_get(void* hdc)
{
	struct dc* dc = hdc;
	return (dc && dc->nKind == OBJ_DC) ? dc : NULL;
}

/* The pen's colour and width in the GC. A 1-pixel pen is an X thin line without its last point,
 * as LineTo leaves out the end point. */
static void dc_apply_pen(struct dc* dc)
{
	XColor color = { 0 };
	color.red = (dc->pen->crColor & 0xFF) * 257;
	color.green = ((dc->pen->crColor >> 8) & 0xFF) * 257;
	color.blue = ((dc->pen->crColor >> 16) & 0xFF) * 257;
	XAllocColor(dc->display, DefaultColormap(dc->display, DefaultScreen(dc->display)), &color);
	XSetForeground(dc->display, dc->gc, color.pixel);
	/* PS_DASH..PS_DASHDOTDOT (1..4) are drawn as X's plain dashes. */
	XSetLineAttributes(dc->display, dc->gc, dc->pen->nWidth <= 1 ? 0 : dc->pen->nWidth,
		(dc->pen->nStyle >= 1 && dc->pen->nStyle <= 4) ? LineOnOffDash : LineSolid, dc->pen->nWidth <= 1 ? CapNotLast : CapButt, JoinMiter);
}

/* hWnd NULL is the whole screen. The DC draws over the window's child windows too: Mono's ListView
 * shows its items in a child window, where Windows draws them in the list view's own. */
void* GetDC(void* hWnd)
{
	Display* display = w32_display();
	struct dc* dc;
	if (!display)
		return NULL;
	dc = calloc(1, sizeof *dc);
	dc->nKind = OBJ_DC;
	dc->display = display;
	dc->window = hWnd ? (Window)(uintptr_t)W32_HWND(hWnd) : DefaultRootWindow(display);
	dc->gc = XCreateGC(display, dc->window, 0, NULL);
	XSetSubwindowMode(display, dc->gc, IncludeInferiors);
	dc->nRop = 13;		/* R2_COPYPEN */
	dc->pen = &s_blackPen;
	dc_apply_pen(dc);
	return dc;
}

int ReleaseDC(void* hWnd, void* hDC)
{
	struct dc* dc = dc_get(hDC);
	if (!dc)
		return 0;
	XFreeGC(dc->display, dc->gc);
	XFlush(dc->display);
	dc->nKind = 0;
	free(dc);
	return 1;
}

/* fnDrawMode R2_BLACK (1) .. R2_WHITE (16), in the X function that does the same with pen and screen. */
int SetROP2(void* hdc, int fnDrawMode)
{
	static const int s_nFunctions[] = { GXclear, GXnor, GXandInverted, GXcopyInverted, GXandReverse, GXinvert, GXxor, GXnand,
		GXand, GXequiv, GXnoop, GXorInverted, GXcopy, GXorReverse, GXor, GXset };
	struct dc* dc = dc_get(hdc);
	int nOld;
	if (!dc || fnDrawMode < 1 || fnDrawMode > 16)
		return 0;
	XSetFunction(dc->display, dc->gc, s_nFunctions[fnDrawMode - 1]);
	nOld = dc->nRop;
	dc->nRop = fnDrawMode;
	return nOld;
}

void* CreatePen(int fnPenStyle, int nWidth, unsigned int crColor)
{
	struct pen* pen = malloc(sizeof *pen);
	pen->nKind = OBJ_PEN;
	pen->nStyle = fnPenStyle & 0xF;
	pen->nWidth = nWidth;
	pen->crColor = crColor;
	return pen;
}

/* Pens are the only objects here; the pen selected before is returned. */
void* SelectObject(void* hdc, void* hgdiobj)
{
	struct dc* dc = dc_get(hdc);
	struct pen* pen = hgdiobj, *pOld;
	if (!dc || !pen || pen->nKind != OBJ_PEN)
		return NULL;
	pOld = dc->pen;
	dc->pen = pen;
	dc_apply_pen(dc);
	return pOld;
}

int MoveToEx(void* hdc, int X, int Y, POINT* lpPoint)
{
	struct dc* dc = dc_get(hdc);
	if (!dc)
		return 0;
	if (lpPoint)
	{
		lpPoint->x = dc->x;
		lpPoint->y = dc->y;
	}
	dc->x = X;
	dc->y = Y;
	return 1;
}

int LineTo(void* hdc, int nXEnd, int nYEnd)
{
	struct dc* dc = dc_get(hdc);
	if (!dc)
		return 0;
	if (dc->pen->nStyle != 5)	/* PS_NULL draws nothing */
		XDrawLine(dc->display, dc->window, dc->gc, dc->x, dc->y, nXEnd, nYEnd);
	dc->x = nXEnd;
	dc->y = nYEnd;
	return 1;
}

int DeleteObject(void* hObject)
{
	struct pen* pen = hObject;
	if (!pen || pen->nKind != OBJ_PEN)
		return 0;
	if (pen != &s_blackPen)
	{
		pen->nKind = 0;
		free(pen);
	}
	return 1;
}
