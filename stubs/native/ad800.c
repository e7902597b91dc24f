/* Stand-in for the AD800 caller-ID/recorder box DLL (AD800Device.dll): one device, one channel; a call read
   from the caller-ID file is announced with message 0xB08 (wParam AD800_LINE_CALLERID | channel << 16).
   No audio: recording, playback and dialling calls are only logged. */
#define WM_DEVICE 0xB08
#define WPARAM_CID 4 /* AD800_LINE_CALLERID on channel 0 */
#include "winmsg.h"

#define LIB "AD800Device"
#define AD800LINE_HOOKON 2
#define AD800LINE_RING 3

static long msg_hwnd;
static unsigned char hook_off_vol = 0x60, hook_on_vol = 0x60;
static int hook_off_time = 2, hook_on_time = 2, power_off_time = 3, rev_cid_time = 7;
static int rec_vol = 50, play_vol = 50, voice_time, voice_level, silence_time, silence_level;

EXPORT void AD800_SetMsgHwnd(int hWnd) { dev_log(LIB, "AD800_SetMsgHwnd hWnd=0x%x", hWnd); msg_hwnd = hWnd; }
EXPORT void AD800_SetCallbackFun(void *fun) { dev_log(LIB, "AD800_SetCallbackFun"); }

EXPORT int AD800_Init(void)
{
    dev_log(LIB, "AD800_Init -> 1");
    watch_start(LIB, msg_hwnd);
    return 1;
}

EXPORT void AD800_Free(void)
{
    dev_log(LIB, "AD800_Free");
    watch_stop();
}

EXPORT int AD800_GetTotalDev(void) { dev_log(LIB, "AD800_GetTotalDev -> 1"); return 1; }
EXPORT int AD800_GetTotalCh(void) { dev_log(LIB, "AD800_GetTotalCh -> 1"); return 1; }

EXPORT int AD800_GetChState(int ch)
{
    int state = ch == 0 && cid_ringing() ? AD800LINE_RING : AD800LINE_HOOKON;
    dev_log(LIB, "AD800_GetChState ch=%d -> %d", ch, state);
    return state;
}

EXPORT int AD800_GetCallerId(int ch, char *buf, unsigned int len)
{
    int n = ch == 0 ? cid_copy(buf, (int)len) : (buf[0] = 0);
    dev_log(LIB, "AD800_GetCallerId ch=%d -> %s", ch, buf);
    return n;
}

EXPORT int AD800_GetDialed(int ch, char *buf, unsigned int len) { dev_log(LIB, "AD800_GetDialed ch=%d", ch); buf[0] = 0; return 0; }
EXPORT void AD800_GetVer(int dev, char *buf, unsigned int len) { dev_log(LIB, "AD800_GetVer dev=%d", dev); snprintf(buf, len, "stand-in"); }
EXPORT int AD800_GetDevSN(int dev) { dev_log(LIB, "AD800_GetDevSN dev=%d", dev); return 1; }

EXPORT int AD800_SetHookVoltage(int ch, unsigned char off, unsigned char on) { dev_log(LIB, "AD800_SetHookVoltage ch=%d %d %d", ch, off, on); hook_off_vol = off; hook_on_vol = on; return 1; }
EXPORT void AD800_GetHookVoltage(int ch, unsigned char *off, unsigned char *on) { dev_log(LIB, "AD800_GetHookVoltage ch=%d", ch); *off = hook_off_vol; *on = hook_on_vol; }
EXPORT int AD800_SetHookTime(int ch, int off, int on, int power) { dev_log(LIB, "AD800_SetHookTime ch=%d %d %d %d", ch, off, on, power); hook_off_time = off; hook_on_time = on; power_off_time = power; return 1; }
EXPORT void AD800_GetHookTime(int ch, int *off, int *on, int *power) { dev_log(LIB, "AD800_GetHookTime ch=%d", ch); *off = hook_off_time; *on = hook_on_time; *power = power_off_time; }
EXPORT int AD800_SetRevCIDTime(int ch, int t) { dev_log(LIB, "AD800_SetRevCIDTime ch=%d %d", ch, t); rev_cid_time = t; return 1; }
EXPORT void AD800_GetRevCIDTime(int ch, int *t) { dev_log(LIB, "AD800_GetRevCIDTime ch=%d", ch); *t = rev_cid_time; }
EXPORT int AD800_SetRecVolume(int ch, int v) { dev_log(LIB, "AD800_SetRecVolume ch=%d %d", ch, v); rec_vol = v; return 1; }
EXPORT int AD800_SetPlaybackVolume(int ch, int v) { dev_log(LIB, "AD800_SetPlaybackVolume ch=%d %d", ch, v); play_vol = v; return 1; }
EXPORT int AD800_GetRecVolume(int ch) { dev_log(LIB, "AD800_GetRecVolume ch=%d", ch); return rec_vol; }
EXPORT int AD800_GetPlaybackVolume(int ch) { dev_log(LIB, "AD800_GetPlaybackVolume ch=%d", ch); return play_vol; }
EXPORT int AD800_SetVoiceThreshold(int ch, int t, int l) { dev_log(LIB, "AD800_SetVoiceThreshold ch=%d %d %d", ch, t, l); voice_time = t; voice_level = l; return 1; }
EXPORT int AD800_SetSilenceThreshold(int ch, int t, int l) { dev_log(LIB, "AD800_SetSilenceThreshold ch=%d %d %d", ch, t, l); silence_time = t; silence_level = l; return 1; }
EXPORT void AD800_GetVoiceThreshold(int ch, int *t, int *l) { dev_log(LIB, "AD800_GetVoiceThreshold ch=%d", ch); *t = voice_time; *l = voice_level; }
EXPORT void AD800_GetSilenceThreshold(int ch, int *t, int *l) { dev_log(LIB, "AD800_GetSilenceThreshold ch=%d", ch); *t = silence_time; *l = silence_level; }

EXPORT int AD800_StartFileRec(int ch, const char *file) { dev_log(LIB, "AD800_StartFileRec ch=%d %s", ch, file); return 1; }
EXPORT int AD800_GetMemRecBytes(int ch) { dev_log(LIB, "AD800_GetMemRecBytes ch=%d", ch); return 0; }
EXPORT int AD800_StopRec(int ch) { dev_log(LIB, "AD800_StopRec ch=%d", ch); return 1; }
EXPORT int AD800_PlayFile(int ch, const char *file) { dev_log(LIB, "AD800_PlayFile ch=%d %s", ch, file); return 1; }
EXPORT void AD800_StopPlay(int ch) { dev_log(LIB, "AD800_StopPlay ch=%d", ch); }
EXPORT int AD800_VoiceTrigger(int ch) { dev_log(LIB, "AD800_VoiceTrigger ch=%d", ch); return 1; }
EXPORT void AD800_StopVoiceTrigger(int ch) { dev_log(LIB, "AD800_StopVoiceTrigger ch=%d", ch); }
EXPORT int AD800_DetBusyTone(int ch) { dev_log(LIB, "AD800_DetBusyTone ch=%d", ch); return 1; }
EXPORT void AD800_StopDetBusyTone(int ch) { dev_log(LIB, "AD800_StopDetBusyTone ch=%d", ch); }
EXPORT int AD800_SendDTMF(int ch, const char *digits, unsigned int len) { dev_log(LIB, "AD800_SendDTMF ch=%d %.*s", ch, (int)len, digits); return 1; }
EXPORT int AD800_PickUp(int ch) { dev_log(LIB, "AD800_PickUp ch=%d", ch); return 1; }
EXPORT int AD800_HangUp(int ch) { dev_log(LIB, "AD800_HangUp ch=%d", ch); cid_time = 0; return 1; }
EXPORT int AD800_DisconnectPhone(int ch) { dev_log(LIB, "AD800_DisconnectPhone ch=%d", ch); return 1; }
EXPORT int AD800_ConnectPhone(int ch) { dev_log(LIB, "AD800_ConnectPhone ch=%d", ch); return 1; }
