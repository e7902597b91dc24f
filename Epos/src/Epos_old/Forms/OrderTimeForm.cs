using System;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 设置当前订单的取餐/送达时间
    /// </summary>
    public partial class OrderTimeForm : Form
    {
        public OrderTimeForm(int type)
        {
            InitializeComponent();
            Text = GetResource.GetNamebyKey(type == 1 ? "SetCollectionTime" : "SetTime");
            lbTime.Text = GetResource.GetNamebyKey("ReadyTime");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            dtpTime.Value = DateTime.Now;
        }

        private void BtMinuteClick(object sender, EventArgs e)
        {
            dtpTime.Value = DateTime.Now.AddMinutes(int.Parse(((Button)sender).Tag.ToString()));
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            OrderBiz.SetOrderReadyTime(dtpTime.Value);
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
