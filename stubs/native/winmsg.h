/* Shared by the caller-ID stand-ins that answer with a window message (AD101/AD102, AD800, CIDBuddy):
   a watcher thread takes each call from the caller-ID file and posts the device's message to the window
   handle the program gave. Under Mono's Windows Forms a handle is an X window; Mono reads an X ClientMessage
   of type _SWF_PostMessageAtom (hwnd, msg, wParam, lParam) as a posted window message. */
#ifndef WINMSG_H
#define WINMSG_H
#include <dlfcn.h>
#include <pthread.h>
#include "devlog.h"

/* The few Xlib calls needed, taken from libX11.so.6 at run time (Mono's Windows Forms loads it too). */
typedef struct
{
    int type;
    unsigned long serial;
    int send_event;
    void *display;
    unsigned long window;
    unsigned long message_type;
    int format;
    long l[5];
} XClientMessageEvent;
typedef union { XClientMessageEvent xclient; long pad[24]; } XEvent;
#define ClientMessage 33

static struct
{
    void *(*OpenDisplay)(const char *);
    unsigned long (*InternAtom)(void *, const char *, int);
    int (*SendEvent)(void *, unsigned long, int, long, XEvent *);
    int (*Flush)(void *);
    int (*CloseDisplay)(void *);
} X;

static void *x_open(void)
{
    void *lib = dlopen("libX11.so.6", RTLD_NOW);
    if (!lib)
        return NULL;
    X.OpenDisplay = (void *(*)(const char *))dlsym(lib, "XOpenDisplay");
    X.InternAtom = (unsigned long (*)(void *, const char *, int))dlsym(lib, "XInternAtom");
    X.SendEvent = (int (*)(void *, unsigned long, int, long, XEvent *))dlsym(lib, "XSendEvent");
    X.Flush = (int (*)(void *))dlsym(lib, "XFlush");
    X.CloseDisplay = (int (*)(void *))dlsym(lib, "XCloseDisplay");
    return X.OpenDisplay && X.InternAtom && X.SendEvent && X.Flush && X.CloseDisplay ? X.OpenDisplay(NULL) : NULL;
}

static pthread_mutex_t cid_lock = PTHREAD_MUTEX_INITIALIZER;
static char cid_number[64];
static time_t cid_time;
static long watch_hwnd;
static volatile int watch_run;
static pthread_t watch_thread;

static void *watch(void *arg)
{
    const char *lib = arg;
    void *dpy = x_open();
    char number[64];

    if (!dpy)
        dev_log(lib, "no X display: calls cannot be posted to the window");
    while (watch_run)
    {
        if (cid_take(number, sizeof number))
        {
            pthread_mutex_lock(&cid_lock);
            strcpy(cid_number, number);
            cid_time = time(NULL);
            pthread_mutex_unlock(&cid_lock);
            dev_log(lib, "call from %s, posting message 0x%x (wParam 0x%lx) to window 0x%lx", number, WM_DEVICE, (long)WPARAM_CID, watch_hwnd);
            if (dpy)
            {
                XEvent ev;
                memset(&ev, 0, sizeof ev);
                ev.xclient.type = ClientMessage;
                ev.xclient.window = (unsigned long)watch_hwnd;
                ev.xclient.message_type = X.InternAtom(dpy, "_SWF_PostMessageAtom", 0);
                ev.xclient.format = 32;
                ev.xclient.l[0] = watch_hwnd;
                ev.xclient.l[1] = WM_DEVICE;
                ev.xclient.l[2] = WPARAM_CID;
                ev.xclient.l[3] = 0;
                X.SendEvent(dpy, (unsigned long)watch_hwnd, 0, 0, &ev);
                X.Flush(dpy);
            }
        }
        usleep(200 * 1000);
    }
    if (dpy)
        X.CloseDisplay(dpy);
    return NULL;
}

static void watch_start(const char *lib, long hwnd)
{
    watch_hwnd = hwnd;
    if (watch_run)
        return;
    watch_run = 1;
    pthread_create(&watch_thread, NULL, watch, (void *)lib);
}

static void watch_stop(void)
{
    if (!watch_run)
        return;
    watch_run = 0;
    pthread_join(watch_thread, NULL);
}

/* The line rings for 6 s after a call arrives. */
static inline int cid_ringing(void)
{
    return cid_time && time(NULL) - cid_time < 6;
}

/* Copies the last call's number (empty when none). */
static int cid_copy(char *buf, int size)
{
    int n;
    pthread_mutex_lock(&cid_lock);
    n = (int)strlen(cid_number);
    if (n >= size)
        n = size - 1;
    memcpy(buf, cid_number, n);
    buf[n] = 0;
    pthread_mutex_unlock(&cid_lock);
    return n;
}
#endif
