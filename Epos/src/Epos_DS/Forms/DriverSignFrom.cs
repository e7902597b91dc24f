using System;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos_Resource;

namespace Epos_DS.Forms
{
    /// <summary>
    /// 司机签到：输入员工号，结果放在TempInputBean.TempInputStr
    /// </summary>
    public partial class DriverSignFrom : Form
    {
        public DriverSignFrom()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("DriverSignIn");
            lbStaffNo.Text = GetResource.GetNamebyKey("StaffID");
            btnSubmit.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        private void DriverSignFromShown(object sender, EventArgs e)
        {
            tbStaffNo.Focus();
        }

        private void BtnSubmitClick(object sender, EventArgs e)
        {
            TempInputBean.TempInputStr = tbStaffNo.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
