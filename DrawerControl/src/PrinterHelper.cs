using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DrawerControl
{
    /// <summary>
    /// 向打印机发送原始指令(ESC/POS), 钱箱接在打印机上
    /// </summary>
    static class PrinterHelper
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class DOCINFOA
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.drv", EntryPoint = "ClosePrinter")]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi)]
        static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);
        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter")]
        static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter")]
        static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter")]
        static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "WritePrinter")]
        static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// 打开钱箱: 把原始指令写到打印机队列 (Windows: winspool RAW; Mono: CUPS lp -o raw)
        /// </summary>
        public static bool StartQianXiang(string printerName, string rawData)
        {
            byte[] bytes = Array.ConvertAll(rawData.ToCharArray(), c => (byte)c);
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    var psi = new ProcessStartInfo("lp", "-d \"" + printerName + "\" -o raw")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true
                    };
                    using (Process p = Process.Start(psi))
                    {
                        p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                        p.StandardInput.Close();
                        p.WaitForExit();
                        return p.ExitCode == 0;
                    }
                }

                IntPtr hPrinter;
                bool result = false;
                if (OpenPrinter(printerName.Normalize(), out hPrinter, IntPtr.Zero))
                {
                    if (StartDocPrinter(hPrinter, 1, new DOCINFOA { pDocName = "QianXiang", pDataType = "RAW" }))
                    {
                        if (StartPagePrinter(hPrinter))
                        {
                            int written;
                            result = WritePrinter(hPrinter, bytes, bytes.Length, out written);
                            EndPagePrinter(hPrinter);
                        }
                        EndDocPrinter(hPrinter);
                    }
                    ClosePrinter(hPrinter);
                }
                return result;
            }
            catch
            {
                return false;
            }
        }
    }
}
