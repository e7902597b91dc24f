// Stand-in for LumiSoft.Net.Mail.Mail_Message and its address lists: the MIME parsing is done by MimeKit.
using System;
using System.IO;
using System.Linq;
using MimeKit;

namespace LumiSoft.Net.Mail
{
    public class Mail_Message
    {
        private readonly MimeMessage _message;

        private Mail_Message(MimeMessage message)
        {
            _message = message;
        }

        public static Mail_Message ParseFromStream(Stream stream)
        {
            return new Mail_Message(MimeMessage.Load(stream));
        }

        /// <summary>null when the message has no From header.</summary>
        public Mail_t_MailboxList From
        {
            get { return _message.From.Count == 0 ? null : new Mail_t_MailboxList(_message.From); }
        }

        public Mail_t_AddressList To
        {
            get { return _message.To.Count == 0 ? null : new Mail_t_AddressList(_message.To); }
        }

        public string Subject
        {
            get { return _message.Subject; }
        }

        public DateTime Date
        {
            get { return _message.Date.LocalDateTime; }
        }

        public string BodyText
        {
            get { return _message.TextBody; }
        }

        public string BodyHtmlText
        {
            get { return _message.HtmlBody; }
        }
    }

    public class Mail_t_Mailbox
    {
        private readonly MailboxAddress _address;

        internal Mail_t_Mailbox(MailboxAddress address)
        {
            _address = address;
        }

        public override string ToString()
        {
            return _address.ToString();
        }
    }

    public class Mail_t_MailboxList
    {
        private readonly MailboxAddress[] _list;

        internal Mail_t_MailboxList(InternetAddressList list)
        {
            _list = list.Mailboxes.ToArray();
        }

        public int Count
        {
            get { return _list.Length; }
        }

        public Mail_t_Mailbox this[int index]
        {
            get { return new Mail_t_Mailbox(_list[index]); }
        }

        public override string ToString()
        {
            return string.Join(",", _list.Select(m => m.ToString()));
        }
    }

    public class Mail_t_AddressList
    {
        private readonly InternetAddressList _list;

        internal Mail_t_AddressList(InternetAddressList list)
        {
            _list = list;
        }

        public override string ToString()
        {
            return _list.ToString();
        }
    }
}
