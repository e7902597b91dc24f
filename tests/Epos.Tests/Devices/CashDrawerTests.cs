using System;
using System.IO;
using Xunit;

namespace Epos.Tests.Devices
{
    // The drawer hangs on the receipt printer: the kick (ESC p 0 255 0) goes to the printer queue, here the lp
    // stand-in of stubs/native/cups, and the XP-80's USB link goes through the JsPrinterDll stand-in. Both log to EPOS_DEVICE_LOG.
    [Collection("Devices")]
    public class CashDrawerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "drawer" + Guid.NewGuid().ToString("N"));
        private readonly string _path = Environment.GetEnvironmentVariable("PATH");

        public CashDrawerTests()
        {
            Directory.CreateDirectory(_dir);
            Environment.SetEnvironmentVariable("EPOS_DEVICE_LOG", _dir);
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/native/cups")) + ":" + _path);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", _path);
            Environment.SetEnvironmentVariable("EPOS_DEVICE_LOG", null);
            try { Directory.Delete(_dir, true); } catch { }
        }

        [Fact]
        public void XPrinter80KicksTheDrawerOnTheNamedPrinter()
        {
            Assert.True(DrawerControl.OpenDrawer.OpenPrinterDrawer("XP-80C", "auto", 0, "XPrinter80"));

            Assert.Contains("lp -d XP-80C -o raw :  1b 70 00 ff 00", File.ReadAllText(Path.Combine(_dir, "lp.log")));
            Assert.Contains("OpenUsb", File.ReadAllText(Path.Combine(_dir, "JsPrinterDll.log")));
        }
    }
}
