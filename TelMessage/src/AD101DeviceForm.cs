/*
 * Hidden WinForms window that lets the AD101 caller-ID driver post events to managed code.
 * InitDevice hands the window handle to AD101_InitDevice. The driver then sends WM_USBLINEMSG,
 * which DefWndProc routes to OnDeviceMsg. On a caller-ID event, OnDeviceMsg stores the number in
 * PHONENUMBER and the line in PHONELINE. A wrapper polls those fields and writes an empty string
 * back through GetPhoneNumber once it has consumed a number. FreeCID releases the driver. Other
 * event codes change nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TelMessage
{
    public class AD101DeviceForm : Form
    {
        /// <summary>
        /// Line-state codes in the numbering of AD101_GetLineState. GetLineState passes that value
        /// through as a raw int.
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
        /// Event codes that OnDeviceMsg reads from the low 16 bits of wParam. This numbering is
        /// separate from the line states above, even where values coincide, such as 7 and 8.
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
        /// Latest caller ID. OnDeviceMsg writes it and pollers reset it to empty. An empty value
        /// means no call is pending.
        /// </summary>
        public string PHONENUMBER = "";

        private System.ComponentModel.IContainer components = null;

        public AD101DeviceForm()
        {
        }

        /// <summary>
        /// Values for the int argument of AD101_SetLED.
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
        /// Values for the int argument of AD101_SetBusy.
        /// </summary>
        private enum ENUMLINEBUSY
        {
            LINEBUSY = 0, //振铃时，此时摘机处于通话状态
            LINEFREE = 1, //线路空闲
        }

        /// <summary>
        /// Message id that DefWndProc intercepts. It has to match the id the driver posts to the
        /// handle given at initialization.
        /// </summary>
        public const int WM_USBLINEMSG = 0x4B4; //来电通知消息
        /// <summary>
        /// P/Invoke bindings into AD101Device.dll. A StringBuilder argument is an output buffer the
        /// driver fills, so its capacity bounds the text it can return.
        /// </summary>
        [DllImport("AD101Device.dll")]
        public static extern int AD101_InitDevice(int hWnd);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_GetDevice();
        [DllImport("AD101Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD101_GetCPUVersion(int nLine, StringBuilder szCPUVersion);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_ReadCPUID(int nLine);
        [DllImport("AD101Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD101_GetCPUID(int nLine, StringBuilder szCPUID);
        [DllImport("AD101Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD101_GetCallerID(int nLine, StringBuilder szCallerIDBuffer, StringBuilder szName, StringBuilder szTime);
        [DllImport("AD101Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD101_GetDialDigit(int nLine, StringBuilder szDialDigitBuffer);
        [DllImport("AD101Device.dll", CharSet = CharSet.Ansi)]
        public static extern int AD101_GetCollateralDialDigit(int nLine, StringBuilder szDialDigitBuffer);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_GetLineState(int nLine);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_GetRingIndex(int nLine);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_GetTalkTime(int nLine);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_GetParameter(int nLine, ref AD101DEVICEPARAMETER tagParameter);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_ReadParameter(int nLine);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_SetParameter(int nLine, ref AD101DEVICEPARAMETER tagParameter);
        [DllImport("AD101Device.dll")]
        public static extern void AD101_FreeDevice();
        [DllImport("AD101Device.dll")]
        public static extern int AD101_GetCurDevCount();
        [DllImport("AD101Device.dll")]
        public static extern int AD101_ChangeWindowHandle(int hWnd);
        [DllImport("AD101Device.dll")]
        public static extern void AD101_ShowCollateralPhoneDialed(bool bShow);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_SetLED(int nLine, int enumLed);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_SetBusy(int nLine, int enumLineBusy);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_SetLineStartTalk(int nLine);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_SetDialOutStartTalkingTime(int nSecond);
        [DllImport("AD101Device.dll")]
        public static extern int AD101_SetRingOffTime(int nSecond);
        /// <summary>
        /// Line index of the latest caller-ID event, updated together with PHONENUMBER.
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
                // Reading Handle creates the window if it does not exist yet, which gives the
                // driver a target for its messages. A nonzero result means success. Zero, or any
                // exception such as DllNotFoundException when the DLL cannot be loaded, yields
                // false.
                int bRet = AD101_InitDevice((int)this.Handle);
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
        /// <summary>
        /// Returns the result of AD101_GetDevice unchanged.
        /// </summary>
        public int GetCount()
        {
            return AD101_GetDevice();
        }
        public void OnDeviceMsg(IntPtr wParam, IntPtr Lparam)
        {
            int devnumber = wParam.ToInt32() % 65536;
            int devline = wParam.ToInt32() / 65536;
            // Any exception from the driver call is swallowed, so it never leaves the window
            // procedure. PHONELINE and PHONENUMBER then keep their previous values.
            try
            {
                switch (devnumber)
                {
                    case MCU_BACKID:
                        break;
                    case MCU_BACKSTATE:
                        break;
                    case MCU_BACKCID:
                        // The name and time buffers are filled but dropped; only the number is
                        // kept.
                        StringBuilder szCallerId = new StringBuilder(128);
                        StringBuilder szName = new StringBuilder(128);
                        StringBuilder szTime = new StringBuilder(128);
                        AD101_GetCallerID(devline, szCallerId, szName, szTime);
                        PHONELINE = devline;
                        // Overwrites any number a poller has not yet consumed.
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
        /// WM_USBLINEMSG is handled here and not passed to the base. Every other message gets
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
                // Exceptions are swallowed, so this can run even if the DLL never loaded.
                AD101_FreeDevice();
            }
            catch 
            {
                
            }
        }
        public int GetLineState(int nLine)
        {
           // Raw state code for the given line, with no translation.
           return AD101_GetLineState(nLine);
        }
        public void WriteLog(string str)
        {
            try
            {

                // Appends a timestamp, the text and a blank line to Test.log beside the
                // executable, in UTF-16. Any I/O error is ignored.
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
            // The driver is freed here only when disposing and components is non-null. Otherwise
            // FreeCID has to be called directly.
            if (disposing && (components != null))
            {
                components.Dispose();
                this.FreeCID();
            }
            base.Dispose(disposing);
        }
    }
}
