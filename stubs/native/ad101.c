/* Stand-in for the AD101/AD102 USB caller-ID box DLLs (AD101Device.dll, AD102Device.dll; entry points AD101_*):
   one line; a call read from the caller-ID file is announced with message 0x4B4 (wParam MCU_BACKCID | line << 16). */
#define WM_DEVICE 0x4B4
#define WPARAM_CID 9 /* MCU_BACKCID on line 0 */
#include "winmsg.h"

#define HKONSTATENOPR 3
#define RINGONSTATE 7

typedef struct { int nRingOn, nRingOff, nHookOn, nHookOff, nStopCID, nNoLine; } AD101DEVICEPARAMETER;

static AD101DEVICEPARAMETER param = { 0xFF, 0xFF, 0x60, 0x60, 0x30, 0 };

EXPORT int AD101_InitDevice(int hWnd)
{
    dev_log(LIB, "AD101_InitDevice hWnd=0x%x", hWnd);
    watch_start(LIB, hWnd);
    return 1;
}

EXPORT int AD101_GetDevice(void) { dev_log(LIB, "AD101_GetDevice -> 1"); return 1; }
EXPORT int AD101_GetCurDevCount(void) { dev_log(LIB, "AD101_GetCurDevCount -> 1"); return 1; }

EXPORT int AD101_GetCPUVersion(int nLine, char *sz) { dev_log(LIB, "AD101_GetCPUVersion line=%d", nLine); strcpy(sz, "stand-in"); return 1; }
EXPORT int AD101_ReadCPUID(int nLine) { dev_log(LIB, "AD101_ReadCPUID line=%d", nLine); return 1; }
EXPORT int AD101_GetCPUID(int nLine, char *sz) { dev_log(LIB, "AD101_GetCPUID line=%d", nLine); sz[0] = 0; return 0; }

EXPORT int AD101_GetCallerID(int nLine, char *cid, char *name, char *when)
{
    time_t now = time(NULL);
    int n = nLine == 0 ? cid_copy(cid, 128) : (cid[0] = 0);
    name[0] = 0;
    strftime(when, 128, "%m%d%H%M", localtime(&now));
    dev_log(LIB, "AD101_GetCallerID line=%d -> %s", nLine, cid);
    return n;
}

EXPORT int AD101_GetDialDigit(int nLine, char *sz) { dev_log(LIB, "AD101_GetDialDigit line=%d", nLine); sz[0] = 0; return 0; }
EXPORT int AD101_GetCollateralDialDigit(int nLine, char *sz) { dev_log(LIB, "AD101_GetCollateralDialDigit line=%d", nLine); sz[0] = 0; return 0; }

EXPORT int AD101_GetLineState(int nLine)
{
    int state = nLine == 0 && cid_ringing() ? RINGONSTATE : HKONSTATENOPR;
    dev_log(LIB, "AD101_GetLineState line=%d -> %d", nLine, state);
    return state;
}

EXPORT int AD101_GetRingIndex(int nLine) { dev_log(LIB, "AD101_GetRingIndex line=%d", nLine); return cid_ringing(); }
EXPORT int AD101_GetTalkTime(int nLine) { dev_log(LIB, "AD101_GetTalkTime line=%d", nLine); return 0; }
EXPORT int AD101_GetParameter(int nLine, AD101DEVICEPARAMETER *p) { dev_log(LIB, "AD101_GetParameter line=%d", nLine); *p = param; return 1; }
EXPORT int AD101_ReadParameter(int nLine) { dev_log(LIB, "AD101_ReadParameter line=%d", nLine); return 1; }
EXPORT int AD101_SetParameter(int nLine, AD101DEVICEPARAMETER *p) { dev_log(LIB, "AD101_SetParameter line=%d", nLine); param = *p; return 1; }

EXPORT void AD101_FreeDevice(void)
{
    dev_log(LIB, "AD101_FreeDevice");
    watch_stop();
}

EXPORT int AD101_ChangeWindowHandle(int hWnd) { dev_log(LIB, "AD101_ChangeWindowHandle hWnd=0x%x", hWnd); watch_hwnd = hWnd; return 1; }
EXPORT void AD101_ShowCollateralPhoneDialed(int bShow) { dev_log(LIB, "AD101_ShowCollateralPhoneDialed %d", bShow); }
EXPORT int AD101_SetLED(int nLine, int led) { dev_log(LIB, "AD101_SetLED line=%d led=%d", nLine, led); return 1; }
EXPORT int AD101_SetBusy(int nLine, int busy) { dev_log(LIB, "AD101_SetBusy line=%d busy=%d", nLine, busy); return 1; }
EXPORT int AD101_SetLineStartTalk(int nLine) { dev_log(LIB, "AD101_SetLineStartTalk line=%d", nLine); return 1; }
EXPORT int AD101_SetDialOutStartTalkingTime(int nSecond) { dev_log(LIB, "AD101_SetDialOutStartTalkingTime %d", nSecond); return 1; }
EXPORT int AD101_SetRingOffTime(int nSecond) { dev_log(LIB, "AD101_SetRingOffTime %d", nSecond); return 1; }
