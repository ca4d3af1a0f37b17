/* Stand-in for the user32.dll window functions that RemoteController.Win32 calls, for Mono on X11
 * (Mono has no user32). FindWindow looks the window up among the X server's top-level windows by
 * its title, as Windows does among its own. SendMessage cannot hand a message on: another process's
 * window procedure is out of reach under X, and the pointer in a WM_COPYDATA lParam means nothing
 * outside this process, so it returns 0, the answer for a message that no window procedure took.
 * Built by stubs/Stubs.csproj with gcc; mapped by Client.dll.config. */
#include <stdint.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

static Display *display;

static Display *open_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

static int has_title(Display *d, Window w, const char *title)
{
    char *name = NULL;
    int same = XFetchName(d, w, &name) && name != NULL && strcmp(name, title) == 0;
    if (name != NULL)
        XFree(name);
    return same;
}

static int has_class(Display *d, Window w, const char *class_name)
{
    XClassHint hint = { NULL, NULL };
    int same = XGetClassHint(d, w, &hint) && hint.res_class != NULL && strcmp(hint.res_class, class_name) == 0;
    if (hint.res_name != NULL)
        XFree(hint.res_name);
    if (hint.res_class != NULL)
        XFree(hint.res_class);
    return same;
}

static int matches(Display *d, Window w, const char *class_name, const char *title)
{
    return (title == NULL || has_title(d, w, title)) && (class_name == NULL || has_class(d, w, class_name));
}

/* Top-level windows are the root's children, or, under a window manager, the windows it framed:
 * the children of a root child that has no title of its own. */
int32_t FindWindow(const char *class_name, const char *title)
{
    Display *d = open_display();
    Window root, parent, *top = NULL, *inner = NULL;
    unsigned int ntop = 0, ninner = 0, i, j;
    Window found = 0;

    if (d == NULL || !XQueryTree(d, DefaultRootWindow(d), &root, &parent, &top, &ntop))
        return 0;
    for (i = ntop; i-- > 0 && found == 0;) {
        char *name = NULL;
        if (matches(d, top[i], class_name, title)) {
            found = top[i];
        } else if (!XFetchName(d, top[i], &name) && XQueryTree(d, top[i], &root, &parent, &inner, &ninner)) {
            for (j = 0; j < ninner && found == 0; j++)
                if (matches(d, inner[j], class_name, title))
                    found = inner[j];
            if (inner != NULL)
                XFree(inner);
        }
        if (name != NULL)
            XFree(name);
    }
    if (top != NULL)
        XFree(top);
    return (int32_t)found;
}

int32_t SendMessage(void *window, int32_t message, void *wparam, void *lparam)
{
    return 0;
}
