/* Stand-in for the CIDBuddy caller-ID box DLL (cidbuddydevice.dll): a call read from the caller-ID file is
   announced with message 1212 (wParam 1) and read with cid_getcallerid. */
#define WM_DEVICE 1212
#define WPARAM_CID 1
#include "winmsg.h"

#define LIB "cidbuddydevice"

EXPORT int cid_initdevice(int whnd, int port)
{
    dev_log(LIB, "cid_initdevice hwnd=0x%x port=%d", whnd, port);
    watch_start(LIB, whnd);
    return 1;
}

EXPORT void cid_freedevice(void)
{
    dev_log(LIB, "cid_freedevice");
    watch_stop();
}

EXPORT int cid_getcallerid(char *cid, char *calltype)
{
    int n = cid_copy(cid, 25);
    strcpy(calltype, n ? "1" : "");
    dev_log(LIB, "cid_getcallerid -> %s", cid);
    return n;
}
