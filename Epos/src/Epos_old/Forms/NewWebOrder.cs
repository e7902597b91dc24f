using System;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 新网络订单提醒：View打开网络订单列表（OK），Later稍后再提醒
    /// </summary>
    public partial class NewWebOrder : Form
    {
        public NewWebOrder()
        {
            InitializeComponent();
            Text = GetResource.GetNamebyKey("Web");
            btnView.Text = GetResource.GetNamebyKey("ViewOrders");
            btnLater.Text = GetResource.GetNamebyKey("Close");
        }

        private void NewWebOrderLoad(object sender, EventArgs e)
        {
            lbMessage.Text = string.Format("{0} new web order(s) are waiting.", OrderBiz.GetWebOrdersNums());
        }

        private void BtnViewClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnLaterClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
