/*
 * Stand-in for user32.dll, which Linux lacks: the functions the plug-ins call through P/Invoke.
 * Built into bin/netmultiaddin/libuser32.so, where Mono looks for "user32.dll".
 */

typedef void *HWND;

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
