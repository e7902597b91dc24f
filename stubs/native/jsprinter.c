/* Stand-in for Xprinter's JsPrinterDll.dll (USB link to an XP-80 printer): logs each call and the bytes written. */
#include "devlog.h"

#define LIB "JsPrinterDll"

static int open_count = 0;

EXPORT int OpenUsbByVidPid(int vid, int pid)
{
    dev_log(LIB, "OpenUsbByVidPid vid=%04x pid=%04x -> %d", vid, pid, open_count + 1);
    return ++open_count;
}

EXPORT int OpenUsb(void)
{
    dev_log(LIB, "OpenUsb -> %d", open_count + 1);
    return ++open_count;
}

EXPORT int WriteUsb(int fs, const unsigned char *buf, int size)
{
    char hex[3 * 256 + 1] = "";
    int i;
    for (i = 0; i < size && i < 256; i++)
        sprintf(hex + 3 * i, "%02x ", buf[i]);
    dev_log(LIB, "WriteUsb fs=%d size=%d %s", fs, size, hex);
    return size;
}

EXPORT int ReadUsb(int fs, unsigned char *buf, int size)
{
    dev_log(LIB, "ReadUsb fs=%d size=%d -> 0", fs, size);
    return 0;
}

EXPORT int CloseUsb(int fs)
{
    dev_log(LIB, "CloseUsb fs=%d", fs);
    return 1;
}
