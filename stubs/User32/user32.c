/* Stand-in for Windows' User32, built as libUser32.so for Mono: only the two functions
   that WinAPI imports, working on the X11 display named by DISPLAY. */
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

/* A window may close while it is looked at: its errors are not fatal here. */
static int ignore(Display *display, XErrorEvent *error)
{
    (void)display;
    (void)error;
    return 0;
}

static Window find(Display *display, Window window, const char *name)
{
    char *title = NULL;
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;

    if (XFetchName(display, window, &title) && title) {
        int same = strcmp(title, name) == 0;
        XFree(title);
        if (same)
            return window;
    }
    if (!XQueryTree(display, window, &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++)
        found = find(display, children[i], name);
    if (children)
        XFree(children);
    return found;
}

int FindWindow(const char *className, const char *windowName)
{
    Display *display = XOpenDisplay(NULL);
    XErrorHandler previous = XSetErrorHandler(ignore);
    Window found = 0;

    (void)className;
    if (display && windowName)
        found = find(display, DefaultRootWindow(display), windowName);
    if (display)
        XCloseDisplay(display);
    XSetErrorHandler(previous);
    return (int)found;
}

void *SetForegroundWindow(int hWnd)
{
    Display *display = XOpenDisplay(NULL);
    XErrorHandler previous;

    if (!display)
        return NULL;
    previous = XSetErrorHandler(ignore);
    XRaiseWindow(display, (Window)hWnd);
    XSetInputFocus(display, (Window)hWnd, RevertToParent, CurrentTime);
    XCloseDisplay(display);
    XSetErrorHandler(previous);
    return (void *)1;
}
