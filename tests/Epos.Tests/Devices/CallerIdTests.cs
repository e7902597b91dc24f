using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TelMessage;
using Xunit;

namespace Epos.Tests.Devices
{
    // A call rings on the caller-ID stand-ins (stubs/native) when its number is written to EPOS_CALLER_FILE.
    [Collection("Devices")]
    public class CallerIdTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "callerid" + Guid.NewGuid().ToString("N"));

        public CallerIdTests()
        {
            Environment.SetEnvironmentVariable("EPOS_CALLER_FILE", _file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EPOS_CALLER_FILE", null);
            File.Delete(_file);
        }

        [Fact]
        public void RlRecoderReportsTheCallersNumberWhenPolled()
        {
            var tm = new TelMsg("RlRecoder2");
            Assert.True(tm.IsSw(1));
            File.WriteAllText(_file, "02071234567\n");

            var line = Assert.Single(tm.GetTelNum());

            Assert.Equal(0, line.Id);
            Assert.Equal("02071234567", line.PhoneNum.TrimEnd('\0'));
        }

        [Fact]
        public void Ad101ReadsTheNumberWhenTheDevicesWindowMessageArrives()
        {
            var tm = new TelMsg("AD101Device");
            Assert.True(tm.IsSw(0));
            File.WriteAllText(_file, "07700900123\n");

            var until = DateTime.Now.AddSeconds(5);
            var lines = tm.GetTelNum();
            while (lines.Count == 0 && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
                lines = tm.GetTelNum();
            }
            tm.FreeCID();

            var line = Assert.Single(lines);
            Assert.Equal("07700900123", line.PhoneNum);
            Assert.Equal("7", line.HookStatu);
        }
    }
}
