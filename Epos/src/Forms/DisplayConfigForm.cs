using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Biz;

namespace Epos.Forms
{
    /// <summary>
    /// 客显设置 (POS.DisplayClassName / DisplayPortName / CloseDisplay)
    /// </summary>
    public partial class DisplayConfigForm : Form
    {
        public DisplayConfigForm()
        {
            InitializeComponent();
        }

        private void DisplayConfigFormLoad(object sender, EventArgs e)
        {
            cbPort.Items.AddRange(DisplayControlBiz.GetComPort());
            using (DataTable dt = DisplayControlBiz.GetDisplayConfig())
            {
                if (dt == null || dt.Rows.Count == 0)
                    return;
                cbClass.Text = dt.Rows[0]["DisplayClassName"].ToString();
                cbPort.Text = dt.Rows[0]["DisplayPortName"].ToString();
                chkClose.Checked = Convert.ToBoolean(dt.Rows[0]["CloseDisplay"]);
            }
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            DisplayControlBiz.UpdateDisplayConfig(cbClass.Text, cbPort.Text, chkClose.Checked);
            DisplayControlBiz.DisplayClear();
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
