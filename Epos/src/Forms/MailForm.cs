using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos_old.Forms;
using LumiSoft.Net.Mail;
using Common = Epos.DAL.Common.Common;

namespace Epos.Forms
{
    /// <summary>
    /// 邮件收件箱 (POP3)，回复和新邮件用 SendMailForm
    /// </summary>
    public partial class MailForm : Form
    {
        private string _userName;
        private string _password;
        private SendMailForm _smf;
        private readonly List<Mail_Message> _mails = new List<Mail_Message>();
        private int _newNum;
        private bool _receiving;

        private delegate List<Mail_Message> DlReceive(int start);

        public MailForm()
        {
            InitializeComponent();
            //收信在工作线程结束后 BeginInvoke 回界面线程：窗体未显示也要有句柄
            CreateHandle();
        }

        public void SetConfig(string userName, string password, string htmlEditUrl)
        {
            _userName = userName;
            _password = password;
            _smf = new SendMailForm();
            _smf.SetConfig(userName, password, htmlEditUrl);
            timer1.Enabled = true;
            Receive();
        }

        public void ShowForm()
        {
            _newNum = 0;
            DelegateBiz.ReceiveNewEmailFunction(0);
            Show();
            BringToFront();
        }

        public void Stop()
        {
            timer1.Enabled = false;
        }

        #region 收邮件
        private void Receive()
        {
            if (_receiving || string.IsNullOrEmpty(_userName))
                return;
            _receiving = true;
            DlReceive dl = ReceiveMethod;
            dl.BeginInvoke(_mails.Count, FinishReceive, dl);
        }

        /// <summary>
        /// 从第 start+1 封起下载邮件
        /// </summary>
        private List<Mail_Message> ReceiveMethod(int start)
        {
            var list = new List<Mail_Message>();
            using (var client = new TcpClient(Common.EmailPopHost, Common.EmailPopPort))
            using (var ssl = new SslStream(client.GetStream()))
            {
                ssl.AuthenticateAsClient(Common.EmailPopHost);
                var reader = new StreamReader(ssl, Encoding.GetEncoding(28591));
                var writer = new StreamWriter(ssl, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                Command(reader, writer, null);
                Command(reader, writer, "USER " + _userName);
                Command(reader, writer, "PASS " + _password);
                var count = Convert.ToInt32(Command(reader, writer, "STAT").Split(' ')[1]);
                for (var i = start + 1; i <= count; i++)
                {
                    Command(reader, writer, "RETR " + i);
                    var ms = new MemoryStream();
                    string line;
                    while ((line = reader.ReadLine()) != null && line != ".")
                    {
                        var bytes = Encoding.GetEncoding(28591).GetBytes((line.StartsWith("..") ? line.Substring(1) : line) + "\r\n");
                        ms.Write(bytes, 0, bytes.Length);
                    }
                    ms.Position = 0;
                    list.Add(Mail_Message.ParseFromStream(ms));
                }
                Command(reader, writer, "QUIT");
            }
            return list;
        }

        private static string Command(StreamReader reader, StreamWriter writer, string command)
        {
            if (command != null)
                writer.WriteLine(command);
            var answer = reader.ReadLine() ?? "";
            if (!answer.StartsWith("+OK"))
                throw new IOException("POP3: " + answer);
            return answer;
        }

        private void FinishReceive(IAsyncResult ar)
        {
            List<Mail_Message> list = null;
            try
            {
                list = ((DlReceive)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                Common.SaveLogicText((int)EmLogicText.Exception, "MailForm receive:" + ex.Message, true);
            }
            BeginInvoke(new Action(() => ShowMails(list)));
        }

        private void ShowMails(List<Mail_Message> list)
        {
            _receiving = false;
            if (list == null)
            {
                DelegateBiz.ReceiveNewEmailFunction(-1);
                return;
            }
            foreach (var mail in list)
            {
                _mails.Add(mail);
                var item = new ListViewItem(mail.From == null ? "<none>" : mail.From.ToString());
                item.SubItems.Add(mail.Subject);
                item.SubItems.Add(mail.Date.ToString("dd/MM/yyyy HH:mm"));
                item.Tag = mail;
                lvMail.Items.Insert(0, item);
            }
            _newNum += list.Count;
            if (list.Count > 0 && Visible)
                _newNum = 0;
            DelegateBiz.ReceiveNewEmailFunction(_newNum);
        }
        #endregion

        private void Timer1Tick(object sender, EventArgs e)
        {
            Receive();
        }

        private void LvMailSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvMail.SelectedItems.Count == 0)
                return;
            var mail = (Mail_Message)lvMail.SelectedItems[0].Tag;
            tbBody.Text = mail.BodyText ?? mail.BodyHtmlText;
        }

        private void BtnReceiveClick(object sender, EventArgs e)
        {
            Receive();
        }

        private void BtnReplyClick(object sender, EventArgs e)
        {
            if (_smf == null || lvMail.SelectedItems.Count == 0)
                return;
            _smf.ReMail = (Mail_Message)lvMail.SelectedItems[0].Tag;
            _smf.ShowDialog();
        }

        private void BtnNewClick(object sender, EventArgs e)
        {
            if (_smf == null)
                return;
            _smf.ClearInput();
            _smf.ShowDialog();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Hide();
            DelegateBiz.CloseEmailFunction();
        }
    }
}
