/* Stand-in for the RL phone recorder DLL (RLRecoder.dll, SW_* entry points): one line, polled by the program;
   SW_ReceiveCID hands over a call read from the caller-ID file once. */
#include "devlog.h"

#define LIB "RLRecoder"

static int line_type;

EXPORT int SW_Init(void) { dev_log(LIB, "SW_Init -> 1"); return 1; }
EXPORT int SW_GetCount(void) { dev_log(LIB, "SW_GetCount -> 1"); return 1; }
EXPORT int SW_SetType(int type) { dev_log(LIB, "SW_SetType %d", type); line_type = type; return 1; }
EXPORT int SW_CheckOffHook(int line) { dev_log(LIB, "SW_CheckOffHook line=%d -> 0", line); return 0; }

/* buf is the caller's 16 bytes */
EXPORT int SW_ReceiveCID(int line, unsigned char *buf)
{
    char number[17];
    int n = line == 0 ? cid_take(number, sizeof number) : 0;
    if (n)
        memcpy(buf, number, n);
    dev_log(LIB, "SW_ReceiveCID line=%d -> %s", line, n ? number : "");
    return n;
}
