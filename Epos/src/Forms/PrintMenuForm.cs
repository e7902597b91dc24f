using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Dao;
using Epos.DAL.Print;

namespace Epos.Forms
{
    /// <summary>
    /// 打印菜单 / 菜类 到默认打印机
    /// </summary>
    public partial class PrintMenuForm : Form
    {
        private DataSet _dsMenu;

        public PrintMenuForm()
        {
            InitializeComponent();
        }

        private void PrintMenuFormLoad(object sender, EventArgs e)
        {
            string printerName, printerIp;
            int printerId, posId;
            if (PrinterDao.GetDefaultPrinter(out printerName, out printerId, out posId, out printerIp))
            {
                PrintMenu.PrinterName = printerName;
                PrintMenu.PosId = posId;
                PrintMenu.PrinterIp = printerIp;
                lblPrinter.Text = @"Printer: " + printerName;
            }
            else
            {
                lblPrinter.Text = @"No default printer";
                btnPrintMenu.Enabled = false;
                btnPrintClass.Enabled = false;
            }

            _dsMenu = PrintMenu.GetMenu();
            lbMenu.DisplayMember = "Name";
            lbMenu.ValueMember = "ID";
            lbMenu.DataSource = _dsMenu.Tables[0];
        }

        private void LbMenuSelectedIndexChanged(object sender, EventArgs e)
        {
            var menu = lbMenu.SelectedItem as DataRowView;
            if (menu == null)
                return;
            var dv = new DataView(_dsMenu.Tables[1], "MenuID = " + menu["ID"], "", DataViewRowState.CurrentRows);
            lbClass.DisplayMember = "Name";
            lbClass.ValueMember = "ID";
            lbClass.DataSource = dv;
        }

        private void BtnPrintMenuClick(object sender, EventArgs e)
        {
            var menu = lbMenu.SelectedItem as DataRowView;
            if (menu == null)
                return;
            PrintMenu.PrintSelectMenu(Convert.ToInt32(menu["ID"]), menu["Name"].ToString());
        }

        private void BtnPrintClassClick(object sender, EventArgs e)
        {
            var dishClass = lbClass.SelectedItem as DataRowView;
            if (dishClass == null)
                return;
            PrintMenu.PrintClass(Convert.ToInt32(dishClass["ID"]));
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
