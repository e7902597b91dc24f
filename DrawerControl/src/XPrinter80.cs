/*
 * Opens a cash drawer attached to a receipt printer by passing an ESC/POS drawer-kick string to
 * PrinterHelper under the printer's name. It also manages a USB connection handle from the native
 * JsPrinterDll library. The handle is kept in the shared field DrawerControlBean.XP80Handel, where
 * any value of zero or below counts as no connection. Prepare and OpenDrawer open a connection
 * only when none is held, and Close releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace DrawerControl
{
    /// <summary>
    /// 芯烨 XP80DIIC
    /// </summary>
    class XPrinter80:IDrawerControl
    {
        #region 导入芯烨打印机动态链接库函数
        /// <summary>
        /// 根据端口连接打印机
        /// </summary>
        /// <param name="vid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        [DllImport("JsPrinterDll.dll", EntryPoint = "OpenUsbByVidPid")]
        static extern int OpenUsbByVidPid(int vid, int pid);
        /// <summary>
        /// 连接打印机
        /// </summary>
        /// <returns></returns>
        [DllImport("JsPrinterDll.dll", EntryPoint = "OpenUsb")]
        static extern int OpenUsb();

        /// <summary>
        /// 打印机连接usb接口来写入操作参数
        /// </summary>
        /// <param name="fs">连接打印机获得的句柄</param>
        /// <param name="SendBuf">打印机内存地址</param>
        /// <param name="SendBufSize">操作参数长度</param>
        /// <returns></returns>
        [DllImport("JsPrinterDll.dll", EntryPoint = "WriteUsb")]
        static extern int WriteUsb(int fs, IntPtr SendBuf, int SendBufSize);

        /// <summary>
        /// 从打印机USB接口读取操作参数
        /// </summary>
        /// <param name="fs">连接打印机获得的句柄</param>
        /// <param name="ReadBuf">打印机内存地址</param>
        /// <param name="ReadBufSize">读取参数长度</param>
        /// <returns></returns>
        [DllImport("JsPrinterDll.dll", EntryPoint = "ReadUsb")]
        static extern int ReadUsb(int fs, IntPtr ReadBuf, int ReadBufSize);
        /// <summary>
        /// 关闭打印机
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        [DllImport("JsPrinterDll.dll", EntryPoint = "CloseUsb")]
        static extern int CloseUsb(int fs);
        #endregion
        /// <summary>
        /// Sends the kick command first and only then makes sure a USB handle exists; the command
        /// itself goes by printer name, not through the handle, and the method returns true
        /// regardless.
        /// </summary>
        public bool OpenDrawer(string printerName, string portName, int id)
        {
            bool result = true;
            string strEsc;
            // The string is the ESC/POS pulse command ESC p (27, 112), followed by drawer pin 0
            // and the pulse timing bytes 255 and 0.
            strEsc = char.ToString((char)27) + char.ToString((char)112) + char.ToString((char)0) + char.ToString((char)255) + char.ToString((char)0);
            PrinterHelper.StartQianXiang(printerName, strEsc);
            // A non-positive handle means OpenUsb has not yet given a usable connection, so one is
            // opened here; a positive handle is reused.
            if (DrawerControlBean.XP80Handel <= 0)
            {
                DrawerControlBean.XP80Handel = OpenUsb();
            }
            return result;
        }
        /// <summary>
        /// The printer name is ignored; only the shared handle is closed, and only when one is
        /// held.
        /// </summary>
        public void Close(string printerName)
        {
            if (DrawerControlBean.XP80Handel > 0)
            {
                CloseUsb(DrawerControlBean.XP80Handel);
            }
        }
        /// <summary>
        /// Opens the USB connection ahead of use so a later OpenDrawer finds a positive handle and
        /// skips OpenUsb.
        /// </summary>
        public void Prepare(string printerName)
        {
            if (DrawerControlBean.XP80Handel <= 0)
            {
                DrawerControlBean.XP80Handel = OpenUsb();
            }
        }
    }
}
