/*
 * Hosts a window whose handle and port are passed to cidbuddydevice.dll so the device can send
 * notifications to it. DefWndProc routes the device message to OnCIDBuddyMsg, which on event code
 * 1 reads the caller ID into PHONENUMBER. CIDBuddyDevice polls that field through GetPhoneNumber
 * and clears it. FreeCID releases the device, and Dispose calls it when components is set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; // 为了使用Unicode和DLL方法，添加命名空间
namespace TelMessage
{
    public class CIDBuddyForm : Form
    {
        public string PHONENUMBER = "";

        // 托盘区信息
        public const int WM_USER = 0x0400;
        public const int WM_CIDBUDDYMSG = 1212;

        /// <summary>
        /// CIDBuddyForm
        /// </summary>
        public CIDBuddyForm()
        {
        }

        public string GetPhoneNumber
        {
            set { this.PHONENUMBER = value; }
            get { return PHONENUMBER; }
        }

        // 声明cid_initdevice函数
        [DllImport("cidbuddydevice.dll")]
        public static extern int cid_initdevice(int whnd, int port);

        // 声明cid_freedevice函数
        [DllImport("cidbuddydevice.dll")]
        public static extern void cid_freedevice();

        // 声明cid_getcallerid函数
        [DllImport("cidbuddydevice.dll", CharSet = CharSet.Ansi)]
        public static extern int cid_getcallerid(System.Text.StringBuilder cid, System.Text.StringBuilder calltype);

        public bool InitDevice(int port)
        {
            try
            {
                // The port is passed straight to the library; a non-zero result means success,
                // while zero or any exception, such as a missing DLL, returns false.
                int result = cid_initdevice(this.Handle.ToInt32(), port);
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

        public void OnCIDBuddyMsg(IntPtr wParam, IntPtr Lparam)
        {
            int message = wParam.ToInt32();

            try
            {
                switch (message)
                {
                    // Only code 1 triggers a caller-ID read; other wParam values are ignored.
                    case 1:
                        {
                            // Both builders hold 25 characters; the call type is read as well, but
                            // only the caller ID text is kept, replacing any earlier number.
                            var cid = new System.Text.StringBuilder(25);
                            var calltype = new System.Text.StringBuilder(25);
                            // Retrieve caller ID
                            cid_getcallerid(cid, calltype);
                            PHONENUMBER = cid.ToString();
                        }
                        break;
                }
            }
            catch
            {
            }


        }

        protected override void DefWndProc(ref Message m) 
        {
            int msg = m.Msg;
            // The device message is consumed here; every other message falls to the base default
            // handling.
            if( msg == WM_CIDBUDDYMSG )
            {
                OnCIDBuddyMsg(m.WParam,m.LParam);
            }
            else
                base.DefWndProc(ref m);
        }

        // 设备关闭函数
        public void FreeCID()
        {
            try
            {
                cid_freedevice();
            }
            catch
            {
            }
        }

        private System.ComponentModel.IContainer components;

        // 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                FreeCID();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        #endregion
    }
}
