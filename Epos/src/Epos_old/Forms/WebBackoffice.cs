using System;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 在POS中打开后台的Rewards / Sent Message页面（WebBackOfficeType.WebType）
    /// </summary>
    public partial class WebBackoffice : Form
    {
        public WebBackoffice()
        {
            InitializeComponent();
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        private void WebBackofficeLoad(object sender, EventArgs e)
        {
            string page = WebBackOfficeType.WebType == 1 ? "Rewards" : "SentMessage";
            Text = WebBackOfficeType.WebType == 1 ? "Rewards" : "Sent Message";
            webBrowser1.Navigate(string.Format("{0}ShopAddService/{1}.aspx?ShopID={2}&Type=read&Src=pos", Common.BackOfficeUrl, page, Common.ShopId));
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
