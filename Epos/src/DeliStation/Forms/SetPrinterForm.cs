using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Common = Epos.DAL.Common.Common;

namespace DeliStation.Forms
{
    /// <summary>
    /// 选择 Deli 标签打印机 (本机设置 PrinterName)
    /// </summary>
    public partial class SetPrinterForm : Form
    {
        public SetPrinterForm()
        {
            InitializeComponent();
        }

        private void SetPrinterFormLoad(object sender, EventArgs e)
        {
            lbPrinter.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                lbPrinter.Items.Add(printer);
            }
            lbPrinter.SelectedItem = Common.PrinterName;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (lbPrinter.SelectedItem == null)
                return;
            Common.SetEposConfig("PrinterName", lbPrinter.SelectedItem.ToString());
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
