using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Epos.Tests.Devices
{
    // The Epson drawer helpers as users run them: mono T20X64.exe <printer> <drawer>, on the StatusAPI stand-ins.
    [Collection("Devices")]
    public class DrawerProgramTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "epson" + Guid.NewGuid().ToString("N"));

        public DrawerProgramTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch { }
        }

        [Theory]
        [InlineData("T20X64/bin/Debug/T20X64.exe", "T20X64")]
        [InlineData("TM88X64/bin/Debug/TM88X64.exe", "TM88IVX64")]
        public void OpensTheDrawerOfTheNamedPrinter(string program, string library)
        {
            var root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../..");
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(root, program) + "\" \"EPSON TM\" 1") { UseShellExecute = false };
            psi.EnvironmentVariables["EPOS_DEVICE_LOG"] = _dir;
            using (var p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(0, p.ExitCode);
            }

            var log = File.ReadAllText(Path.Combine(_dir, library + ".log"));
            Assert.Contains("BiOpenMonPrinter type=2 name=EPSON TM -> 1", log);
            Assert.Contains("BiOpenDrawer handle=1 drawer=1 pulse=1", log);
            Assert.Contains("BiCloseMonPrinter handle=1", log);
        }
    }
}
