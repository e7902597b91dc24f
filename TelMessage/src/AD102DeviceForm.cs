/*
 * Hidden WinForms window through which the AD102 caller-ID driver reports events. The AD102_
 * extern names bind through EntryPoint to exports named AD101_ inside AD102Device.dll, so both
 * DLLs are called through the same export names. InitDevice registers the window handle with the
 * driver. The driver's WM_USBLINEMSG reaches DefWndProc, which calls OnDeviceMsg. A caller-ID
 * event stores the number in PHONENUMBER and its line in PHONELINE for a wrapper to poll and
 * reset. FreeCID releases the driver; other event codes change nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TelMessage
{
    public class AD102DeviceForm : Form
    {
        /// <summary>
        /// Line-state codes in the numbering of AD102_GetLineState, which GetLineState returns as a
        /// raw int.
        /// </summary>
        public const Int32 HKONSTATEPRA = 1;
        public const Int32 HKONSTATEPRB = 2;
        public const Int32 HKONSTATENOPR = 3;
        public const Int32 HKOFFSTATEPRA = 4;
        public const Int32 HKOFFSTATEPRB = 5;
        public const Int32 NO_LINE = 6;
        public const Int32 RINGONSTATE = 7; //响铃状态
        public const Int32 RINGOFFSTATE = 8; //响铃暂停状态
        public const Int32 NOHKPRA = 9;
        public const Int32 NOHKPRB = 10;
        public const Int32 NOHKNOPR = 11;

        /// <summary>
        /// Event codes taken from the low 16 bits of wParam in OnDeviceMsg. These are a separate
        /// numbering from the line states, even where values such as 7 and 8 coincide.
        /// </summary>
        public const Int32 MCU_BACKID = 7; //USB设置命令返回
        public const Int32 MCU_BACKSTATE = 8; //返回外线摘挂机状态
        public const Int32 MCU_BACKCID = 9; //主叫ID返回
        public const Int32 MCU_BACKDIGIT = 10; //拨号号码返回
        public const Int32 MCU_BACKDEVICE = 11; //USB设置命令返回
        public const Int32 MCU_BACKPARAM = 12; //返回配置参数命令返回
        public const Int32 MCU_BACKCPUID = 13; //返回CPU ID
        public const Int32 MCU_BACKCOLLATERAL = 14; //返回身处分机状态
        public const Int32 MCU_BACKDISABLE = 255; //设置禁用

        public const Int32 MCU_BACKENABLE = 238; //设置启用
        public const Int32 MCU_BACKMISSED = 170; //电脑未接电话命令返回
        public const Int32 MCU_BACKTALK = 187; //获取通话时长

        /// <summary>
        /// Latest caller ID. OnDeviceMsg sets it and a polling wrapper empties it after use. Empty
        /// means nothing is pending.
        /// </summary>
        public string PHONENUMBER = "";

        private System.ComponentModel.IContainer components = null;

        public AD102DeviceForm()
        {
        }

        /// <summary>
        /// Values for the int argument of AD102_SetLED.
        /// </summary>
        private enum LEDTYPE 
        {
            LED_CLOSE = 1, //关闭
            LED_RED = 2, //红灯常亮
            LED_GREEN = 3, //绿灯常亮
            LED_YELLOW = 4, //黄灯常亮
            LED_REDSLOW = 5, //红灯慢闪
            LED_GREENSLOW = 6, //绿灯慢闪
            LED_YELLOWSLOW = 7, //黄灯慢闪
            LED_REDQUICK = 8, //红灯快闪
            LED_GREENQUICK = 9, //绿灯快闪
            LED_YELLOWQUICK = 10, //黄灯快闪
        }

        /// <summary>
        /// Values for the int argument of AD102_SetBusy.
        /// </summary>
        private enum ENUMLINEBUSY
        {
            LINEBUSY = 0, //振铃时，此时摘机处于通话状态
            LINEFREE = 1, //线路空闲
        }

        /// <summary>
        /// Message id intercepted in DefWndProc. It must equal the id the driver posts to the
        /// registered window.
        /// </summary>
        public const int WM_USBLINEMSG = 0x4B4; //来电通知消息
        /// <summary>
        /// Each EntryPoint names the exported AD101_ function; the C# name only changes how it is
        /// called here. A StringBuilder argument is an output buffer whose capacity bounds the text
        /// the driver writes.
        /// </summary>
        [DllImport("AD102Device.dll", EntryPoint = "AD101_InitDevice")]
        public static extern int AD102_InitDevice(int hWnd);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetDevice")]
        public static extern int AD102_GetDevice();
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetCPUVersion", CharSet = CharSet.Ansi)]
        public static extern int AD102_GetCPUVersion(int nLine, StringBuilder szCPUVersion);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_ReadCPUID")]
        public static extern int AD102_ReadCPUID(int nLine);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetCPUID", CharSet = CharSet.Ansi)]
        public static extern int AD102_GetCPUID(int nLine, StringBuilder szCPUID);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetCallerID", CharSet = CharSet.Ansi)]
        public static extern int AD102_GetCallerID(int nLine, StringBuilder szCallerIDBuffer, StringBuilder szName, StringBuilder szTime);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetDialDigit", CharSet = CharSet.Ansi)]
        public static extern int AD102_GetDialDigit(int nLine, StringBuilder szDialDigitBuffer);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetCollateralDialDigit", CharSet = CharSet.Ansi)]
        public static extern int AD102_GetCollateralDialDigit(int nLine, StringBuilder szDialDigitBuffer);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetLineState")]
        public static extern int AD102_GetLineState(int nLine);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetRingIndex")]
        public static extern int AD102_GetRingIndex(int nLine);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetTalkTime")]
        public static extern int AD102_GetTalkTime(int nLine);
        /// <summary>
        /// The parameter struct is passed by reference, so its layout must match what the export
        /// expects.
        /// </summary>
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetParameter")]
        public static extern int AD102_GetParameter(int nLine, ref AD102DevicePARAMETER tagParameter);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_ReadParameter")]
        public static extern int AD102_ReadParameter(int nLine);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_SetParameter")]
        public static extern int AD102_SetParameter(int nLine, ref AD102DevicePARAMETER tagParameter);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_FreeDevice")]
        public static extern void AD102_FreeDevice();
        [DllImport("AD102Device.dll", EntryPoint = "AD101_GetCurDevCount")]
        public static extern int AD102_GetCurDevCount();
        [DllImport("AD102Device.dll", EntryPoint = "AD101_ChangeWindowHandle")]
        public static extern int AD102_ChangeWindowHandle(int hWnd);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_ShowCollateralPhoneDialed")]
        public static extern void AD102_ShowCollateralPhoneDialed(bool bShow);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_SetLED")]
        public static extern int AD102_SetLED(int nLine, int enumLed);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_SetBusy")]
        public static extern int AD102_SetBusy(int nLine, int enumLineBusy);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_SetLineStartTalk")]
        public static extern int AD102_SetLineStartTalk(int nLine);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_SetDialOutStartTalkingTime")]
        public static extern int AD102_SetDialOutStartTalkingTime(int nSecond);
        [DllImport("AD102Device.dll", EntryPoint = "AD101_SetRingOffTime")]
        public static extern int AD102_SetRingOffTime(int nSecond);
        /// <summary>
        /// Line index of the latest caller-ID event, kept in step with PHONENUMBER.
        /// </summary>
        public int PHONELINE = 0;
        public string GetPhoneNumber
        {
            get { return PHONENUMBER; }
            set { PHONENUMBER = value; }
        }
        /// <summary>
        /// 初始化设备
        /// </summary>
        /// <returns></returns>
        public bool InitDevice()
        {
            try
            {
                // Reading Handle creates the window on first use, so the driver has a target for
                // its messages. A nonzero result means success. Zero, or any exception such as
                // DllNotFoundException when the DLL is absent, yields false.
                int bRet = AD102_InitDevice((int)this.Handle);
                if (bRet != 0)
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
            // Passes the result of AD102_GetDevice through unchanged.
            return AD102_GetDevice();
        }
        public void OnDeviceMsg(IntPtr wParam, IntPtr Lparam)
        {
            int devnumber = wParam.ToInt32() % 65536;
            int devline = wParam.ToInt32() / 65536;
            // Exceptions are swallowed so none escapes the window procedure. If the caller-ID read
            // throws, PHONELINE and PHONENUMBER keep their old values.
            try
            {
                switch (devnumber)
                {
                    case MCU_BACKID:
                        break;
                    case MCU_BACKSTATE:
                        break;
                    case MCU_BACKCID:
                        // The name and time are read into buffers but discarded; only the number
                        // is stored.
                        StringBuilder szCallerId = new StringBuilder(128);
                        StringBuilder szName = new StringBuilder(128);
                        StringBuilder szTime = new StringBuilder(128);
                        AD102_GetCallerID(devline, szCallerId, szName, szTime);
                        PHONELINE = devline;
                        // Replaces any number not yet taken by a poller.
                        PHONENUMBER = szCallerId.ToString();
                        break;
                    case MCU_BACKDIGIT:
                        break;
                    case MCU_BACKDEVICE:
                        break;
                    case MCU_BACKPARAM:
                        break;
                    case MCU_BACKCPUID:
                        break;
                    case MCU_BACKCOLLATERAL:
                        break;
                    case MCU_BACKDISABLE:
                        break;
                    case MCU_BACKENABLE:
                        break;
                    case MCU_BACKMISSED:
                        break;
                    case MCU_BACKTALK:
                        break;
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// WM_USBLINEMSG is consumed here without reaching the base. Other messages fall through to
        /// default handling.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                    case WM_USBLINEMSG:
                    OnDeviceMsg(m.WParam, m.LParam);
                    break;
                    default:
                {
                    base.DefWndProc(ref m);
                }
                    break;
            }
        }
        /// <summary>
        /// 释放初始化
        /// </summary>
        public void FreeCID()
        {
            try
            {
                // Any exception is swallowed, so releasing works even when the DLL failed to load.
                AD102_FreeDevice();
            }
            catch 
            {
                
            }
        }
        public int GetLineState(int nLine)
        {
           // Raw driver state code for the line, untranslated.
           return AD102_GetLineState(nLine);
        }
        public void WriteLog(string str)
        {
            try
            {

                // Appends the current time, the text and an empty line to Test.log in the startup
                // folder, as UTF-16. I/O failures are dropped.
                string sPath = System.Windows.Forms.Application.StartupPath + "\\Test.log";
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(sPath, true, System.Text.Encoding.Unicode))
                {
                    w.WriteLine(System.DateTime.Now.ToString());
                    w.WriteLine(str);
                    w.WriteLine();
                }
            }
            catch 
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            // FreeCID runs here only when disposing with a non-null components. Otherwise the
            // owner has to call FreeCID itself.
            if (disposing && (components != null))
            {
                components.Dispose();
                this.FreeCID();
            }
            base.Dispose(disposing);
        }
    }
}
