using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.Tests.Support;
using TelMessage;
using Xunit;

namespace Epos.Tests.Devices
{
    // A call rings on the caller-ID stand-ins (stubs/native) when its number is written to EPOS_CALLER_FILE.
    [Collection(EposDb.Name)]
    public class CallerIdTests : IDisposable
    {
        private readonly EposDb _db;
        private readonly string _file = Path.Combine(Path.GetTempPath(), "callerid" + Guid.NewGuid().ToString("N"));

        public CallerIdTests(EposDb db)
        {
            _db = db;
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

            var lines = WaitForCall(tm.GetTelNum);
            tm.FreeCID();

            var line = Assert.Single(lines);
            Assert.Equal("07700900123", line.PhoneNum);
            Assert.Equal("7", line.HookStatu);
        }

        // Set Up -> Config Phone Recorder (SystemForm.BtnConfigPhoneClick: the box's lines as Phone rows of the POS), then a
        // call polled by LoginForm's timer (PosDao.UpdateCallNumByPosAndLine with the lines the box reports): the number is on
        // the POS's phone line that the order-start screen shows (LoginDao.GetTelMessage, OrderStartForm.ChangeTelPannel).
        [Fact]
        public void CallShowsOnThePhoneLineOfThePos()
        {
            _db.StartShift();
            var biz = new TelMsgBiz(); // GlobalConfig 68 of a new shop: the AD101 box
            Assert.True(biz.IsSw());
            Assert.True(PosDao.InsertPhoneAndLine(Convert.ToInt32(LoginBiz.GetPosidAndIp()[0]), biz.UsbTelCount()));
            File.WriteAllText(_file, "02079460000\n");

            var lines = WaitForCall(biz.GetTelNum);
            biz.FreeCID();

            Assert.Equal(1, PosDao.UpdateCallNumByPosAndLine(Common.EposId, lines));
            var phone = Assert.Single(LoginDao.GetTelMessage.Select("POS_ID = " + Common.EposId));
            Assert.Equal("02079460000", phone["CallNumber"]);
        }

        // The AD101 box announces a call with a window message: poll as the program's timer does until it is read.
        private static IList<PhoneStatu> WaitForCall(Func<IList<PhoneStatu>> poll)
        {
            var until = DateTime.Now.AddSeconds(5);
            var lines = poll();
            while (lines.Count == 0 && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
                lines = poll();
            }
            return lines;
        }
    }
}
