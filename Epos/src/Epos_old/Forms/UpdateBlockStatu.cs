using System;
using System.Windows.Forms;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 询问顾客是否同意接收短信：是 = Yes，否 = No
    /// </summary>
    public partial class UpdateBlockStatu : Form
    {
        public UpdateBlockStatu()
        {
            InitializeComponent();
            btnYes.Text = GetResource.GetNamebyKey("Yes");
            btnNo.Text = GetResource.GetNamebyKey("No");
        }

        private void BtnYesClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void BtnNoClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}
