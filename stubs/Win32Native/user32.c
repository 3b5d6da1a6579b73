/* Stands in for user32.dll (built as libuser32.so) for the calls BelneTo makes: the pointer position read from X, and the system caret, which the text editor never creates (it draws its own). */
#include <dlfcn.h>
#include <stddef.h>

#define API __attribute__((visibility("default")))

typedef void *(*XOpenDisplayFn)(const char *name);
typedef unsigned long (*XDefaultRootWindowFn)(void *display);
typedef int (*XQueryPointerFn)(void *display, unsigned long w, unsigned long *root, unsigned long *child,
    int *rootX, int *rootY, int *winX, int *winY, unsigned int *mask);

/* Fills the pointer's position on the X screen (the screen coordinates of Mono's Windows Forms); libX11 is
   opened at run time, so the build needs no X headers. Returns 0 where no display opens. */
API int GetCursorPos(int *point)
{
    static void *display;
    static unsigned long root;
    static XQueryPointerFn queryPointer;
    unsigned long rootRet, child;
    int winX, winY;
    unsigned int mask;

    if (display == NULL)
    {
        void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
        XOpenDisplayFn openDisplay = x11 == NULL ? NULL : (XOpenDisplayFn)dlsym(x11, "XOpenDisplay");
        display = openDisplay == NULL ? NULL : openDisplay(NULL);
        if (display == NULL)
            return 0;
        root = ((XDefaultRootWindowFn)dlsym(x11, "XDefaultRootWindow"))(display);
        queryPointer = (XQueryPointerFn)dlsym(x11, "XQueryPointer");
    }
    return queryPointer(display, root, &rootRet, &child, &point[0], &point[1], &winX, &winY, &mask);
}

/* The window owns no system caret, so showing or hiding it fails, as Windows does then. */
API int ShowCaret(void *hWnd) { return 0; }
API int HideCaret(void *hWnd) { return 0; }

/* No Windows input locale exists here: the null layout, which the input method stand-in (imm32.c) takes. */
API void *GetKeyboardLayout(unsigned int idThread) { return NULL; }
