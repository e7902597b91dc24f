using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using DisplayControl;
using Xunit;

namespace Epos.Tests.Devices
{
    // The customer pole display is a pseudo-terminal pair made by socat: the program writes to one end,
    // the test reads what the display would receive at the other. A pty has no modem lines, so Mono's SerialPort.Open
    // needs the shim of stubs/native: run with LD_PRELOAD=stubs/native/bin/libptyshim.so (see .ci/run).
    public class PoleDisplayTests : IDisposable
    {
        private readonly Process _socat;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pole" + Guid.NewGuid().ToString("N"));

        public PoleDisplayTests()
        {
            Directory.CreateDirectory(_dir);
            _socat = Process.Start(new ProcessStartInfo("socat",
                $"pty,raw,echo=0,link={_dir}/display pty,raw,echo=0,link={_dir}/reader") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(_dir + "/reader"); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            try { _socat.Kill(); } catch { }
            try { Directory.Delete(_dir, true); } catch { }
        }

        private string Receive(Action write)
        {
            using (var reader = new SerialPort(_dir + "/reader") { ReadTimeout = 2000 })
            {
                reader.Open();
                write();
                var got = new StringBuilder();
                var until = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < until)
                {
                    if (reader.BytesToRead > 0) got.Append(reader.ReadExisting());
                    else if (got.Length > 0) { Thread.Sleep(200); if (reader.BytesToRead == 0) break; }
                    else Thread.Sleep(50);
                }
                return got.ToString();
            }
        }

        [Fact]
        public void Pd220ShowsTheTotalAfterClearingTheScreen()
        {
            var got = Receive(() => DisplayControlClass.WriteText(2, "12.50", "PD220", _dir + "/display"));
            Assert.Equal("\x0cTotal 12.50", got);
        }

        [Fact]
        public void Pdled8SelectsTheLampAndWritesTheTextOnTheTopLine()
        {
            var got = Receive(() => DisplayControlClass.WriteText(3, "20.00", "PDLED8", _dir + "/display"));
            Assert.Equal("\x0c\x1bs3\x1bQA20.00\r", got);
        }
    }
}
