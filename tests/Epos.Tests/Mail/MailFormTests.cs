using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.Forms;
using Epos.Tests.Orders;
using Epos.Tests.Support;
using Xunit;

namespace Epos.Tests.Mail
{
    // The POS's inbox (OrderStartForm Email -> MailForm) on the mail provider's POP3 server, here the back-office stand-in,
    // whose certificate the machine trusts through cert-sync. WinForms: run under xvfb-run.
    [Collection(EposDb.Name)]
    public class MailFormTests
    {
        private readonly EposDb _db;

        public MailFormTests(EposDb db)
        {
            _db = db;
        }

        // LoginForm hands the account of the settings to MailForm.SetConfig, which receives at once: both mails are listed,
        // the last received first, with sender and subject, and the Email button is told their count; with a wrong password
        // the server refuses the login and the button is told -1 ("Email Disconnected").
        [Fact]
        public void InboxListsTheMailsAndAWrongPasswordIsRefused()
        {
            File.WriteAllText(Path.Combine(_db.MailFolder, "1.eml"), Eml("anna@customer.test", "Table for six"));
            File.WriteAllText(Path.Combine(_db.MailFolder, "2.eml"), Eml("orders@supplier.test", "Delivery moved"));
            Process.Start("cert-sync", "--user " + Path.Combine(_db.LogFolder, "pop3.crt")).WaitForExit();
            Common.EmailPopHost = "localhost";
            Common.EmailPopPort = _db.Pop3Port;
            var account = EposDb.MailAccount.Split(':');
            using (var mail = new MailForm())
            {
                Assert.Equal(2, Receive(mail, account[0], account[1]));
                var items = FormDriver.Control<ListView>(mail, "lvMail").Items.Cast<ListViewItem>().ToList();
                Assert.Equal(new[] { "Delivery moved", "Table for six" }, items.Select(i => i.SubItems[1].Text));
                Assert.Contains("orders@supplier.test", items[0].Text);
            }
            using (var mail = new MailForm())
                Assert.Equal(-1, Receive(mail, account[0], "wrong"));
        }

        // MailForm.SetConfig and the count it tells the Email button (DelegateBiz.ReceiveNewEmailFunction).
        private static int? Receive(MailForm mail, string user, string password)
        {
            int? told = null;
            DelegateBiz.ReceiveNewEmail receive = num => told = num;
            DelegateBiz.ReceiveEmailEvent += receive;
            try
            {
                mail.SetConfig(user, password, "");
                for (var until = DateTime.Now.AddSeconds(30); told == null && DateTime.Now < until; Thread.Sleep(20))
                    Application.DoEvents();
                return told;
            }
            finally
            {
                mail.Stop();
                DelegateBiz.ReceiveEmailEvent -= receive;
            }
        }

        private static string Eml(string from, string subject)
        {
            return $"From: {from}\r\nTo: shop@mail.test\r\nSubject: {subject}\r\nDate: Thu, 10 Dec 2026 18:30:00 +0000\r\n" +
                "Content-Type: text/plain\r\n\r\nHello\r\n";
        }
    }
}
