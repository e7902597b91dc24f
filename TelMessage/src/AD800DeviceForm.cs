/*
 * Wraps the AD800 caller-ID device library in a Windows Forms window so the device can post its
 * notifications to that window's handle. InitDevice hands the handle to the library and then
 * initialises it. From then on, DefWndProc catches the device message, and OnDeviceMsg splits its
 * wParam into an event code and a channel. A caller-ID event stores the number and line in
 * PHONENUMBER and PHONELINE, which callers read through GetPhoneNumber. FreeCID, also reached from
 * Dispose, releases the library, and the native declarations in between expose the rest of the
 * device API as static members.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices; // 为了使用Unicode和DLL方法，添加命名空间

namespace TelMessage
{
    public class AD800DeviceForm : Form
    {
        /// <summary>
        /// Latest caller ID read from the device; it starts empty and every caller-ID event
        /// overwrites it, so only the most recent call is held.
        /// </summary>
        public string PHONENUMBER = "";

        // 来电通道
        public int PHONELINE;

        // 托盘区信息
        public const int WM_AD800MSG = 0xB08;  // 用户自定义消息
      
        /// <summary>
        /// AD800DeviceForm
        /// </summary>
        public AD800DeviceForm()
        {
            
        }

        /// <summary>
        /// Reads and writes the same PHONENUMBER field; the setter lets a caller clear a number it
        /// has already consumed.
        /// </summary>
        public string GetPhoneNumber
        {
            set { this.PHONENUMBER = value; }
            get { return PHONENUMBER; }
        }

        /// <summary>
        /// Returns true only when the library reports a non-zero init result; a zero result or any
        /// exception, such as the native library failing to load, gives false.
        /// </summary>
        public bool InitDevice()
        {
            try
            {
                // Reading Handle creates the window handle if it does not exist yet, and it is
                // registered before AD800_Init so the device already has a target for its
                // notifications; ToInt32 throws if the handle does not fit in 32 bits, which the
                // catch below turns into false.
                AD800_SetMsgHwnd(this.Handle.ToInt32());
                int result = AD800_Init();
                if (result != 0)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        public int GetCount()
        {
            return AD800_GetTotalDev();
        }


        // 声明AD800_Init函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_Init();

        // 声明AD800_Free函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_Free();

        // 声明AD800_SetMsgHwnd函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_SetMsgHwnd(int hWnd);

        // 声明AD800_SetCallbackFun函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_SetCallbackFun(IntPtr fun);

        // 声明AD800_GetTotalDev函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetTotalDev();

        // 声明AD800_GetTotalCh函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetTotalCh();

        // 声明AD800_GetChState函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetChState(int iChannel);

        // 声明AD800_GetCallerId函数
        [DllImport("AD800Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD800_GetCallerId(int iChannel, StringBuilder szBuff, uint iLen);

        // 声明AD800_GetDialed函数
        [DllImport("AD800Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD800_GetDialed(int iChannel, StringBuilder szBuff, uint iLen);

        // 声明AD800_GetVer函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_GetVer(int iDevice, StringBuilder szBuff, uint iLen);

        // 声明AD800_GetDevSN函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetDevSN(int iDevice);

        // 声明AD800_SetHookVoltage函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetHookVoltage(int iChannel, byte szHookOffVol, byte szHookOnVol);

        // 声明AD800_SetHookTime函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetHookTime(int iChannel, int iHookOffTime, int iHookOnTime, int iPowerOffTime);

        // 声明AD800_GetHookVoltage函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_GetHookVoltage(int iChannel, ref byte szHookOffVol, ref byte szHookOnVol);

        // 声明AD800_GetHookTime函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_GetHookTime(int iChannel, ref int iHookOffTime, ref int iHookOnTime, ref int iPowerOffTime);

        // 声明AD800_SetRevCIDTime函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetRevCIDTime(int iChannel, int iCIDTime);

        // 声明AD800_GetRevCIDTime函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_GetRevCIDTime(int iChannel, ref int iCIDTime);

        // 声明AD800_SetRecVolume函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetRecVolume(int iChannel, int iVol);

        // 声明AD800_SetPlaybackVolume函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetPlaybackVolume(int iChannel, int iVol);

        // 声明AD800_GetRecVolume函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetRecVolume(int iChannel);

        // 声明AD800_GetPlaybackVolume函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetPlaybackVolume(int iChannel);

        // 声明AD800_StartFileRec函数
        [DllImport("AD800Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD800_StartFileRec(int iChannel, StringBuilder szFile);

        // 声明AD800_GetMemRecBytes函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_GetMemRecBytes(int iChannel);

        // 声明AD800_StopRec函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_StopRec(int iChannel);

        // 声明AD800_PlayFile函数
        [DllImport("AD800Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD800_PlayFile(int iChannel, StringBuilder szFile);

        // 声明AD800_StopPlay函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_StopPlay(int iChannel);

        // 声明AD800_VoiceTrigger函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_VoiceTrigger(int iChannel);

        // 声明AD800_StopVoiceTrigger函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_StopVoiceTrigger(int iChannel);

        // 声明AD800_SetVoiceThreshold函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetVoiceThreshold(int iChannel, int iTime, int iLevel);

        // 声明AD800_SetSilenceThreshold函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_SetSilenceThreshold(int iChannel, int iTime, int iLevel);

        // 声明AD800_GetVoiceThreshold函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_GetVoiceThreshold(int iChannel, ref int iTime, ref int iLevel);

        // 声明AD800_GetSilenceThreshold函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_GetSilenceThreshold(int iChannel, ref int iTime, ref int iLevel);

        // 声明AD800_DetBusyTone函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_DetBusyTone(int iChannel);

        // 声明AD800_StopDetBusyTone函数
        [DllImport("AD800Device.dll")]
        public static extern void AD800_StopDetBusyTone(int iChannel);

        // 声明AD800_SendDTMF函数
        [DllImport("AD800Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD800_SendDTMF(int iChannel, StringBuilder szBuff, uint iLen);

        // 声明AD800_PickUp函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_PickUp(int iChannel);

        // 声明AD800_HangUp函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_HangUp(int iChannel);

        // 声明AD800_DisconnectPhone函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_DisconnectPhone(int iChannel);

        // 声明AD800_ConnectPhone函数
        [DllImport("AD800Device.dll")]
        public static extern int AD800_ConnectPhone(int iChannel);

        /// <summary>
        /// Handles one device notification by switching on the event code from the low word of
        /// wParam; only AD800_LINE_CALLERID changes state here, and any code not listed is ignored.
        /// </summary>
        private void OnDeviceMsg(IntPtr wParam, IntPtr lParam)
        {
            // wParam valued low word is the wMsg of device, high word is the channel
            int wMsg = wParam.ToInt32() % 0x10000;
            // Example: wParam 0x00030004 gives wMsg 0x30004 % 0x10000 = 4 and iChannel 0x30004 /
            // 0x10000 = 3, which the switch reads as a caller-ID event on channel 3.
            int iChannel = wParam.ToInt32() / 0x10000;

            // Each case label is the integer value of an AD800_STATUS member, so the codes the
            // device sends are matched purely by the enum's numbering.
            switch (wMsg)
            {
                case (int)AD800_STATUS.AD800_DEVICE_CONNECTION:
                    break;
                case (int)AD800_STATUS.AD800_LINE_STATUS:
                    break;
                case (int)AD800_STATUS.AD800_LINE_VOLTAGE:
                    break;
                case (int)AD800_STATUS.AD800_LINE_POLARITY:
                    break;
                case (int)AD800_STATUS.AD800_LINE_CALLERID:
                    // The buffer holds 128 characters while the length passed to the library is
                    // 64, so the copied text fits inside the builder's capacity.
                    StringBuilder szCallerId = new StringBuilder(128);
                    AD800_GetCallerId(iChannel, szCallerId, 16 * 4); // 64byte读取来电
                    // The number replaces any earlier one, and PHONELINE records the channel it
                    // came from; both stay set until the next caller-ID event overwrites them.
                    PHONENUMBER = szCallerId.ToString();
                    PHONELINE = iChannel;
                    break;

                case (int)AD800_STATUS.AD800_LINE_DTMF:
                    break;
                case (int)AD800_STATUS.AD800_REC_DATA:
                    break;
                case (int)AD800_STATUS.AD800_PLAY_FINISHED:
                    break;
                case (int)AD800_STATUS.AD800_VOICETRIGGER:
                    break;
                case (int)AD800_STATUS.AD800_BUSYTONE:
                    break;
                case (int)AD800_STATUS.AD800_DTMF_FINISHED:
                    break;
            }
        }


        /// <summary>
        /// Per-channel snapshot grouped as activity flags, transfer packet and block counters, and
        /// the record and playback volume levels.
        /// </summary>
        public struct CHSTATUS  // 设备通道状态信息
        {
            // 通道状态值
            public Boolean bRecord;        // TRUE record, FALSE not
            public Boolean bPlay;          // true play,false not
            public Boolean bLineBusy;      // TRUE line occupy,FALSE lines can use
            public Boolean bDisPhone;      // TRUE disconnect phone,FALSE connect phone
            public Boolean bDial;          // TRUE in dial,FALSE not
            public Boolean bVoiceTrigger;  // TRUE in voice detect,FALSE not
            public Boolean bDetBusytone;   // TRUE in busytone detect,FALSE not
            // 传输状态信息
            public int dwLost;        // total packets lost
            public int dwAdd;     // total packets overflow
            public int dwBlock;       // current block
            public int dwBlockACK;    // acked block
            // 传输质量控制信息
            public int iRecVol;   // 录音音量
            public int iPlayVol;  // 放音音量
        }

        public enum AD800_CONNECTION
        {
            AD800DEVICE_DISCONNECTED = 0,   // 断开	
            AD800DEVICE_CONNECTED = 1,      // 连接
        }

        public enum AD800_LINESTATUS
        {
            AD800LINE_POWEROFF = 0,         // 断电状态
            AD800LINE_HOOKOFF = 1,          // 摘机状态 
            AD800LINE_HOOKON = 2,           // 挂机状态
            AD800LINE_RING = 3,             // 响铃状态
        }

        /// <summary>
        /// Consecutive indexes 0 to 7, one per column, from channel through version.
        /// </summary>
        public enum LIST_COLUMN
        {
            LISTCOL_CH = 0,                  // 通道
            LISTCOL_SN,					     // 设备序列号
            LISTCOL_LINESTATUS,				 // 线路状态
            LISTCOL_VOLTAGE,				 // 线路电压
            LISTCOL_VOICETRIGGER,			 // 语音触发
            LISTCOL_CALLERID,				 // 来电号码
            LISTCOL_DIALED,					 // 摘机号码
            LISTCOL_VER,				     // 版本号
        }

        /// <summary>
        /// Members take consecutive values from 0, so AD800_LINE_CALLERID is 4; inserting or
        /// reordering members shifts every later code and changes what the switch in OnDeviceMsg
        /// matches.
        /// </summary>
        public enum AD800_STATUS
        {
        AD800_DEVICE_CONNECTION = 0, // AD800_CONNECTION id value: AD800_CONNECTION
        AD800_LINE_STATUS,                   // AD800_LINESTATUS id value
        AD800_LINE_VOLTAGE,                  // current voltage (unsigned long)
        AD800_LINE_POLARITY,                 // current polarity(enum)
        AD800_LINE_CALLERID,                 // caller id
        AD800_LINE_DTMF,                     // receive dtmf  
        AD800_REC_DATA,                      // record data  
        AD800_PLAY_FINISHED,                 // play finished
        AD800_VOICETRIGGER,                  // voice trigger
        AD800_BUSYTONE,              // busytone detect
        AD800_DTMF_FINISHED,         // dtmf finished
        } ;

        /// <summary>
        /// Intercepts the device message in DefWndProc, which Control.WndProc calls for messages
        /// the form does not handle itself; the AD800 message is consumed here and not passed on,
        /// while every other message gets the base default handling.
        /// </summary>
        protected override void DefWndProc(ref Message m) 
        {
	        Int32 msg = m.Msg;
	        if( msg == WM_AD800MSG )   //AD800消息
	        {
		        OnDeviceMsg(m.WParam,m.LParam);
	        }
	        else
		        base.DefWndProc(ref m);
        }

        // 设备关闭函数
        public void FreeCID()
        {
            try
            {
                // Any exception, including a failure to load the native library, is swallowed so
                // closing the form can continue.
                AD800_Free();
            }
            catch
            {
            }
        }

        private IContainer components;

        // 释放资源
        protected override void Dispose(bool disposing)
        {
            // The device is released only when disposing managed resources and components is
            // non-null; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
                FreeCID();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        #endregion

        public int GetLineState(int nLine)
        {
            // The channel number goes straight to the library, and its state code is returned
            // unchanged.
            return AD800_GetChState(nLine);
        }

        //将日志写到文件中
        public void WriteLog(string str)
        {
            try
            {
                // Opens Test.log in the application's startup folder in append mode with UTF-16
                // encoding; the using block closes the file after each entry, and the empty catch
                // keeps logging failures from reaching the caller.
                using (StreamWriter sw = new StreamWriter
                    (Application.StartupPath + "\\Test.log", true, Encoding.Unicode))
                {
                    // Each entry is three lines: the current local time, the message, and a blank
                    // separator.
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(str);
                    sw.WriteLine();
                }
            }
            catch
            {
            }
        }
    }
}
