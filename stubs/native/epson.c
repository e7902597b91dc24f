/* Stand-in for Epson's StatusAPI DLLs (T20X64.dll, TM88IVX64.dll): opens the printer's cash drawer by logging the call. */
#include "devlog.h"

static int next_handle = 0;

EXPORT int BiOpenMonPrinter(int typeId, const char *name)
{
    int handle = ++next_handle;
    dev_log(LIB, "BiOpenMonPrinter type=%d name=%s -> %d", typeId, name ? name : "", handle);
    return handle;
}

EXPORT int BiOpenDrawer(int handle, int drawer, int pulse)
{
    dev_log(LIB, "BiOpenDrawer handle=%d drawer=%d pulse=%d", handle, drawer, pulse);
    return handle > 0 && handle <= next_handle ? 0 : -1;
}

EXPORT int BiCloseMonPrinter(int handle)
{
    dev_log(LIB, "BiCloseMonPrinter handle=%d", handle);
    return 0;
}
