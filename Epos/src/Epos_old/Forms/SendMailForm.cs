/*
 * Composes and sends an HTML e-mail, with the body edited in a WebBrowser page that must define
 * the scripts setHtml, getHtml and clearHtml. Call SetConfig first: it stores the sender's
 * credentials and loads the editor page, and the Document getter waits until that page exists.
 * Setting ReMail fills the form as a reply that quotes the original message. Send builds a
 * System.Net.Mail message from the fields and sends it synchronously over SMTP. The recipient box
 * suggests customer e-mails from CustomerDao as the user types.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using EposControl.AutoTextBox;
using LumiSoft.Net.Mail;
using System.Threading;
using System.Net;
using AutoCompleteEntry = EposControl.AutoTextBox.AutoCompleteEntry;

namespace Epos_old.Forms
{
    public partial class SendMailForm : Form
    {
        private string _userName;
        private string _password;
        public string EmailTo
        {
            set
            {
                // Sets the caption label, not the recipient box.
                lblMailTo.Text = value;
            }
        }

        private HtmlDocument Document
        {
            get 
            {
                // Pumps the message loop with DoEvents until navigation has produced a document,
                // so every InvokeScript call waits for the editor page.
                while (webBrowser1.Document == null)
                {
                    Application.DoEvents();
                }
                return webBrowser1.Document;
            }
        }

        public Mail_Message ReMail
        {
            set
            {
                // A null message blanks the lblMailTo and lblSubject captions and empties the
                // editor.
                if (value == null)
                {
                    lblMailTo.Text = "";
                    lblSubject.Text = "";
                    Document.InvokeScript("clearHtml");
                }
                else
                {
                    var sFrom = "";
                    if (value.From == null)
                    {
                        sFrom = "<none>";
                    }
                    else
                    {
                        // Joins senders with ';' and no trailing separator, e.g. two senders give
                        // "a;b".
                        for (var i = 0; i < value.From.Count; i++)
                        {
                            sFrom += i == value.From.Count - 1 ? value.From[i].ToString() : value.From[i] + ";";
                        }
                    }
                    tbTo.Text = sFrom;
                    tbSubject.Text = "Re:" + value.Subject;
                    // HTML body is used as is; otherwise plain text has each \n and \r replaced,
                    // so "a\r\nb" becomes "a<br /><br />b".
                    var sBody = value.BodyHtmlText ?? (value.BodyText ?? "").Replace("\n", "<br />").Replace("\r", "<br />");
                    // Places the quoted original, with a From/Date/To/Subject header block, below
                    // two blank lines for the reply.
                    sBody = "<div><br /><br /></div><br><div><includetail>" +
                            "<div style=\"font:Verdana normal 14px;color:#000;\">" +
                            "<div style=\"FONT-SIZE: 12px;FONT-FAMILY: Arial Narrow;padding:2px 0 2px 0;\">" +
                            "------------------&nbsp;Original&nbsp;------------------</div>" +
                            "<div style=\"FONT-SIZE: 12px;background:#efefef;padding:8px;\">" +
                            "<div id=\"menu_sender\"><b>From:</b>&nbsp;" + value.From +
                            "</div><div><b>Date:</b>&nbsp;" + value.Date + 
                            "</div><div><b>To:</b>&nbsp;" + value.To +
                            "</div><div></div><div><b>Subject:</b>&nbsp;" + value.Subject +
                            "</div></div><div>&nbsp;</div>" + sBody + 
                            "</div></div>";
                    Document.InvokeScript("setHtml", new object[] { sBody });
                }
            }
        }

        #region 的构造函数
        public SendMailForm()
        {
            InitializeComponent();

        }

        #endregion

        #region 窗体的初始化
        public void SetConfig(string userName,string password,string url)
        {
            _userName = userName;
            _password = password;
            // Navigation is asynchronous; the Document getter waits for it to finish.
            webBrowser1.Navigate(url);
        }
        #endregion

        #region "发送"的点击事件
        private void BtSendClick(object sender, EventArgs e)
        {
            // Does nothing when the recipient box is blank after trimming.
            var sTo = tbTo.Text.Trim();
            if (sTo.Length == 0)
            {
                return;
            }
            // The sender is the configured user name, and the body is whatever the editor page's
            // getHtml script returns.
            var message = new MailMessage
                          {
                              From = new MailAddress(_userName),
                              Subject = tbSubject.Text,
                              Body = Document.InvokeScript("getHtml").ToString(),
                              IsBodyHtml = true,
                              BodyEncoding = Encoding.UTF8
                          };
            message.To.Add(sTo);

            // Fixed host and port with SSL on, authenticated with the SetConfig credentials; Send
            // blocks the UI thread until it finishes.
            var smtpClient = new SmtpClient
                             {
                                 Credentials = new NetworkCredential(_userName, _password),
                                 Port = 25,
                                 Host = "smtp.gmail.com",
                                 EnableSsl = true
                             };
           try
            {
            smtpClient.Send(message);
                MessageBox.Show("Mail send success");
                // On success, reuses the close handler to clear the fields and return OK; on
                // failure the error text is shown and the input is kept.
                BtCloseClick(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the same fields as closing, without setting DialogResult.
        /// </summary>
        public void ClearInput()
        {
            tbSubject.Text = "";
            tbTo.Text = "";
            Document.InvokeScript("clearHtml");
        }

        #endregion

        #region "关闭"的点击事件
        private void BtCloseClick(object sender, EventArgs e)
        {
            tbSubject.Text = "";
            tbTo.Text = "";
            Document.InvokeScript("clearHtml");
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region 收件人的Email
        private void TbToTextChanged(object sender, EventArgs e)
        {
            // Rebuilds suggestions on every text change, programmatic ones included; clearing the
            // box leaves the list empty.
            tbTo.Items.Clear();

            if (!string.IsNullOrEmpty(tbTo.Text.Trim()) && Common.UseAutoComplete)
            {
                tbTo.TriggersEnabled = true;
                using (var dt = CustomerDao.GetEmail(tbTo.Text.Trim()))
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Offers at most five matches, each shown as "email,name,phone" with the
                        // e-mail alone as its value.
                        for (var i = 0; i < dt.Rows.Count && i < 5; i++)
                        {
                            var entry = new AutoCompleteEntry(dt.Rows[i]["Email"] + "," +
                                          dt.Rows[i]["Name"] + "," + dt.Rows[i]["Phone"],
                        new[] { dt.Rows[i]["Email"].ToString(), dt.Rows[i]["Name"].ToString(), dt.Rows[i]["Phone"].ToString() });
                            entry.Value = dt.Rows[i]["Email"].ToString();
                            tbTo.Items.Add(entry);
                        }
                        tbTo.ShowList();
                    }
                }
            }
        }
        #endregion
    }
}
