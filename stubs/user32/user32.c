/*
 * Stand-in for user32.dll, which Linux lacks: the functions the plug-ins call through P/Invoke.
 * Built into bin/netmultiaddin/libuser32.so, where Mono looks for "user32.dll".
 * Windows and keyboard input go through X11: Xlib (libX11.so.6) and XTest (libXtst.so.6),
 * declared here by hand so that no -dev headers are needed.
 */
#include <string.h>

typedef void *HWND;
typedef struct _XDisplay Display;
typedef unsigned long Window;
typedef unsigned long KeySym;
typedef unsigned char KeyCode;

extern Display *XOpenDisplay(const char *display_name);
extern int XCloseDisplay(Display *display);
extern Window XDefaultRootWindow(Display *display);
extern int XQueryTree(Display *display, Window w, Window *root_return, Window *parent_return,
	Window **children_return, unsigned int *nchildren_return);
extern int XFetchName(Display *display, Window w, char **window_name_return);
extern int XFree(void *data);
extern KeyCode XKeysymToKeycode(Display *display, KeySym keysym);
extern int XSync(Display *display, int discard);
extern int XTestFakeKeyEvent(Display *display, unsigned int keycode, int is_press, unsigned long delay);

/* GetWindow: this stand-in keeps no window hierarchy, so there is no owner or other relative */
HWND GetWindow(HWND hWnd, unsigned int uCmd)
{
	(void)hWnd;
	(void)uCmd;
	return 0;
}

/* MessageBeep: the stand-in has no sound; it reports success as user32 does */
int MessageBeep(unsigned int uType)
{
	(void)uType;
	return 1;
}

/* the window below w whose WM_NAME is sTitle, 0 when none */
static Window FindNamed(Display *dpy, Window w, const char *sTitle)
{
	Window root, parent, *children = 0, found = 0;
	unsigned int n = 0, i;
	char *sName = 0;

	if (XFetchName(dpy, w, &sName) && sName)
	{
		if (strcmp(sName, sTitle) == 0)
			found = w;
		XFree(sName);
		if (found)
			return found;
	}
	if (!XQueryTree(dpy, w, &root, &parent, &children, &n))
		return 0;
	for (i = n; i > 0 && !found; i--)	/* topmost first */
		found = FindNamed(dpy, children[i - 1], sTitle);
	if (children)
		XFree(children);
	return found;
}

/*
 * FindWindow: the window titled lpWindowName (the class name is not kept here). Mono's forms are a
 * titled X window with the client window as its first child; that child is the handle Mono's
 * Control.FromHandle knows, so it is returned. 0 when there is none.
 */
HWND FindWindow(const char *lpClassName, const char *lpWindowName)
{
	Display *dpy;
	Window w, root, parent, *children = 0;
	unsigned int n = 0;
	HWND hWnd = 0;

	(void)lpClassName;
	if (!lpWindowName || !(dpy = XOpenDisplay(0)))
		return 0;
	w = FindNamed(dpy, XDefaultRootWindow(dpy), lpWindowName);
	if (w && XQueryTree(dpy, w, &root, &parent, &children, &n) && n > 0)
		hWnd = (HWND)children[0];
	if (children)
		XFree(children);
	XCloseDisplay(dpy);
	return hWnd;
}

/* GetSystemMetrics: the stand-in's fixed sizes */
int GetSystemMetrics(int nIndex)
{
	switch (nIndex)
	{
	case 2:		/* SM_CXVSCROLL */
		return 16;
	}
	return 0;
}

/*
 * VkKeyScan: virtual key (low byte) and shift state (high byte, 1 = Shift) of a character;
 * the letters, digits and '_' that identifiers use, -1 for the rest
 */
short VkKeyScan(unsigned short ch)
{
	if (ch >= 'a' && ch <= 'z')
		return (short)(ch - 'a' + 'A');
	if (ch >= 'A' && ch <= 'Z')
		return (short)(0x100 | ch);
	if (ch >= '0' && ch <= '9')
		return (short)ch;
	if (ch == '_')
		return 0x100 | 0xBD;	/* Shift + VK_OEM_MINUS */
	return -1;
}

/* keysym of a virtual key, 0 when this stand-in does not know it */
static KeySym KeySymOf(unsigned char bVk)
{
	if (bVk >= 'A' && bVk <= 'Z')
		return bVk - 'A' + 'a';		/* XK_a.. */
	if (bVk >= '0' && bVk <= '9')
		return bVk;					/* XK_0.. */
	switch (bVk)
	{
	case 0x10: return 0xffe1;		/* VK_SHIFT: XK_Shift_L */
	case 0x12: return 0xffe9;		/* VK_MENU: XK_Alt_L */
	case 0xBD: return 0x2d;			/* VK_OEM_MINUS: XK_minus */
	}
	return 0;
}

/* keybd_event: presses (or with KEYEVENTF_KEYUP releases) the key through XTest */
void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, unsigned long dwExtraInfo)
{
	static Display *dpy = 0;
	KeySym sym = KeySymOf(bVk);
	KeyCode code;

	(void)bScan;
	(void)dwExtraInfo;
	if (!sym || (!dpy && !(dpy = XOpenDisplay(0))))
		return;
	code = XKeysymToKeycode(dpy, sym);
	if (!code)
		return;
	XTestFakeKeyEvent(dpy, code, !(dwFlags & 0x0002), 0);
	XSync(dpy, 0);
}
