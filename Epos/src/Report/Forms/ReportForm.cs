/*
 * Builds the current shift's sales reading report and shows it either as an A4 page or as a
 * roll-paper receipt, using two report viewers on stacked panels. The constructor writes five
 * report definition files out of embedded resources. Load takes the shift id and POS name from
 * LocalBean, points both viewers at their definitions and calls BindData, which fetches the report
 * data set and service-charge row once and binds them to both viewers. The roll-paper buttons
 * reset the roll viewer, load a definition for another paper width and rebind the cached data
 * through BindRpData. Print picks a viewer by checking whether the A4 button is red and exports
 * that viewer's report to the default printer.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Bean;

using Epos.DAL.Dao;
using Epos_Resource;

namespace Report.Forms
{
    public partial class ReportForm : Form
    {
        /// <summary>
        /// Service-charge summary for the shift. BindData makes sure it has at least one row, so
        /// the Rows[0] reads in BindData and BindRpData always find a row once BindData has run.
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// A value of 0 selects business-day wording ("Business Day", "Business ID"), and any other
        /// value selects shift wording. Load sets it to 1 before the data calls use it.
        /// </summary>
        private int _type;
        private int _id;
        private string _posName;
        /// <summary>
        /// The report data set that GetReport returns, fetched once in BindData. BindRpData binds
        /// it again on each roll-width change, so switching widths runs no new query.
        /// </summary>
        private DataSet _ds = new DataSet();
        public bool IsFinish = false;

        public ReportForm()
        {
            InitializeComponent();
            // All five definitions are written on every construction, overwriting older copies, so
            // the files under ReportFile match the embedded resources before Load or a style
            // button opens them.
            WriteReportFile("ReportA4");
            WriteReportFile("ReportRp");
            WriteReportFile("ReportRp_58");
            WriteReportFile("ReportRp_70");
            WriteReportFile("ReportRp_76");
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
            // Fixed at 1, so the reports use shift wording and the data calls receive type 1
            // together with the current shift id.
            _type = 1;
            _id = LocalBean.ShiftId;
            _posName = LocalBean.PosName;
            ReportViewA4.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            ReportViewRp.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // Only the A4 and 80mm definitions are loaded here. The 58, 70 and 76mm files are
            // loaded when their buttons are clicked.
            ReportViewA4.LocalReport.ReportPath = Path.Combine(Application.StartupPath, "ReportFile\\ReportA4.rdlc");
            ReportViewRp.LocalReport.ReportPath = Path.Combine(Application.StartupPath, "ReportFile\\ReportRp.rdlc");
            // Runs after the report paths are set, because data sources and parameters attach to
            // the loaded definition.
            BindData();
        }

        private static void WriteReportFile(string fileName)
        {
            // The folder name is appended directly to ApplicationBase, so the path depends on
            // ApplicationBase ending with a directory separator.
            var path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ReportFile";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The resource comes back as an object and is cast to a byte array; the cast throws if
            // the resource is anything else.
            var buffer = (byte[])GetResource.GetFile(fileName);

            // FileMode.Create truncates an existing file, so a shorter definition leaves no
            // trailing bytes from an earlier copy.
            var fs = new FileStream(path + "\\" + fileName + ".rdlc", FileMode.Create);
            fs.Write(buffer, 0, buffer.Length);
            fs.Close();
        }

        /// <summary>
        /// 绑定数据准备报表
        /// </summary>
        private void BindData()
        {
            // Both queries take the same shift id and type. The service-charge table is fetched
            // even when the checks below end binding early.
            _ds = BusinessBiz.GetReport(_id, _type);
            _dt = BusinessBiz.GetServiceCharge(_id, _type);
            // An empty result gets a placeholder row: ServiceCharge 0.00 and ServiceNum 0.
            // ServiceQty stays DBNull, which becomes an empty string when concatenated into its
            // parameter below.
            if (_dt.Rows.Count == 0)
            {
                DataRow dr = _dt.NewRow();
                dr["ServiceCharge"] = 0.00;
                dr["ServiceNum"] = 0;
                _dt.Rows.Add(dr);
            }
            //报表类型
            String reportType = (_type == 0) ? "Business Day" : "Shift";
            // Binding needs exactly four tables, one per data source name below, and at least one
            // sales-detail row. Otherwise neither viewer gets data sources or a refresh.
            if (_ds == null || _ds.Tables.Count != 4)
                return;
            if (_ds.Tables[0].Rows.Count == 0)
            {
                return;

            }
            String status = "In Progress";
            //判断是X报表还是Z报表
            var xorZ = "X";
            ReportViewA4.LocalReport.DataSources.Clear();
            ReportViewRp.LocalReport.DataSources.Clear();
            // Each data source name has to match a dataset name declared in the report definition
            // for the report to find its rows.
            ReportViewA4.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1_todaySalesDetail", _ds.Tables[0]));
            ReportViewA4.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_Vat", _ds.Tables[1]));
            ReportViewA4.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet3_Point", _ds.Tables[2]));
            ReportViewA4.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_DepositTable", _ds.Tables[3]));


            // Parameter names have to match those declared in ReportA4.rdlc. Only this viewer gets
            // shiftid. ServiceCharge is formatted with F2, so 12.5 is shown as "12.50" and the
            // placeholder 0.00 as "0.00".
            ReportViewA4.LocalReport.SetParameters(new[] { new Microsoft.Reporting.WinForms.ReportParameter("shiftid", _id + ""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("Type", _type==0?"Business ID":"Shift"),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ReportType", reportType+" "+xorZ+"-Reading"),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("Status", status),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreNumber", ShiftBiz.GetShopId().ToString()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreName", BusinessBiz.GetShopName()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreAddress", BusinessBiz.GetShopAddress()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StorePhone", BusinessBiz.GetShopTel()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceCharge",string.Format("{0:F2}",_dt.Rows[0]["ServiceCharge"])+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceQty",_dt.Rows[0]["ServiceQty"]+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceNum",_dt.Rows[0]["ServiceNum"]+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("PosName",_posName)
                                                       });
            ReportViewA4.RefreshReport();



            // The roll viewer's sources were cleared along with the A4 viewer's, so adding them
            // here does not duplicate them.
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1_todaySalesDetail", _ds.Tables[0]));
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_Vat", _ds.Tables[1]));
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet3_Point", _ds.Tables[2]));
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_DepositTable", _ds.Tables[3]));


            ReportViewRp.LocalReport.SetParameters(new[] {  
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ReportType", reportType+" "+xorZ+"-Reading"),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("Type", _type==0?"Business ID":"Shift"),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("Status", status),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreNumber", ShiftBiz.GetShopId().ToString()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreName", BusinessBiz.GetShopName()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreAddress", BusinessBiz.GetShopAddress()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StorePhone", BusinessBiz.GetShopTel()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceCharge",string.Format("{0:F2}",_dt.Rows[0]["ServiceCharge"])+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceQty",_dt.Rows[0]["ServiceQty"]+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceNum",_dt.Rows[0]["ServiceNum"]+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("PosName",_posName)
                                                       });
            ReportViewRp.RefreshReport();


        }

        private void BtExitClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally and returns No to the
            // caller.
            DialogResult = DialogResult.No;
        }

        private void BtA4Click(object sender, EventArgs e)
        {
            // Red marks the selected style, and btnPrint reads btA4's colour to pick which viewer
            // to print. The designer starts with the 80mm button red and the A4 panel hidden.
            btA4.BackColor = System.Drawing.Color.Red;
            btRp.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp58.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp70.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp76.BackColor = System.Drawing.Color.DarkSlateBlue;

            // The A4 viewer was bound in Load and is never reset, so showing its panel is enough.
            this.panel2.Visible = false;
            this.panel1.Visible = true;
        }

        private void BtRpClick(object sender, EventArgs e)
        {
            btRp.BackColor = System.Drawing.Color.Red;
            btA4.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp58.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp70.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp76.BackColor = System.Drawing.Color.DarkSlateBlue;

            this.panel1.Visible = false;
            this.panel2.Visible = true;
            // Reset drops the loaded definition, data sources and parameters. For that reason the
            // processing mode and path are set again before BindRpData rebinds the cached data.
            ReportViewRp.Reset();
            ReportViewRp.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            ReportViewRp.LocalReport.ReportPath = Path.Combine(Application.StartupPath, "ReportFile\\ReportRp.rdlc");
            BindRpData();
        }

        private void ReportFormShown(object sender, EventArgs e)
        {
        }

        private void btRp58_Click(object sender, EventArgs e)
        {
            btRp58.BackColor = System.Drawing.Color.Red;
            btA4.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp70.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp76.BackColor = System.Drawing.Color.DarkSlateBlue;

            this.panel1.Visible = false;
            this.panel2.Visible = true;
            ReportViewRp.Reset();
            ReportViewRp.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // Follows the same reset, reload and rebind order as the 80mm handler, but with the
            // 58mm definition.
            ReportViewRp.LocalReport.ReportPath = Path.Combine(Application.StartupPath, "ReportFile\\ReportRp_58.rdlc");
            BindRpData();
        }

        private void btRp70_Click(object sender, EventArgs e)
        {
            btRp70.BackColor = System.Drawing.Color.Red;
            btA4.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp58.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp76.BackColor = System.Drawing.Color.DarkSlateBlue;

            this.panel1.Visible = false;
            this.panel2.Visible = true;
            ReportViewRp.Reset();
            ReportViewRp.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // Loads the 70mm definition, then rebinds the same cached data.
            ReportViewRp.LocalReport.ReportPath = Path.Combine(Application.StartupPath, "ReportFile\\ReportRp_70.rdlc");
            BindRpData();
        }

        private void btRp76_Click(object sender, EventArgs e)
        {
            btRp76.BackColor = System.Drawing.Color.Red;
            btA4.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp58.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp70.BackColor = System.Drawing.Color.DarkSlateBlue;
            btRp.BackColor = System.Drawing.Color.DarkSlateBlue;

            this.panel1.Visible = false;
            this.panel2.Visible = true;
            ReportViewRp.Reset();
            ReportViewRp.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // Loads the 76mm definition, then rebinds the same cached data.
            ReportViewRp.LocalReport.ReportPath = Path.Combine(Application.StartupPath, "ReportFile\\ReportRp_76.rdlc");
            BindRpData();
        }

        /// <summary>
        /// Rebinds the roll viewer from _ds and _dt without querying again, so it depends on
        /// BindData having filled them during Load.
        /// </summary>
        private void BindRpData()
        {
            //报表类型
            String reportType = (_type == 0) ? "Business Day" : "Shift";
            // Uses the same four-table and non-empty checks as BindData. If they fail, the freshly
            // reset viewer is left with no data.
            if (_ds == null || _ds.Tables.Count != 4)
                return;
            if (_ds.Tables[0].Rows.Count == 0)
            {
                return;

            }
            String status = "In Progress";
            //判断是X报表还是Z报表
            var xorZ = "X";
            // Clearing first keeps repeated width switches from piling up duplicate data source
            // names.
            ReportViewRp.LocalReport.DataSources.Clear();
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1_todaySalesDetail", _ds.Tables[0]));
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_Vat", _ds.Tables[1]));
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet3_Point", _ds.Tables[2]));
            ReportViewRp.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_DepositTable", _ds.Tables[3]));

            // Sends the same parameter set that BindData gives the roll viewer, without shiftid,
            // so every roll definition must declare these names.
            ReportViewRp.LocalReport.SetParameters(new[] {  
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ReportType", reportType+" "+xorZ+"-Reading"),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("Type", _type==0?"Business ID":"Shift"),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("Status", status),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreNumber", ShiftBiz.GetShopId().ToString()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreName", BusinessBiz.GetShopName()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StoreAddress", BusinessBiz.GetShopAddress()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("StorePhone", BusinessBiz.GetShopTel()),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceCharge",string.Format("{0:F2}",_dt.Rows[0]["ServiceCharge"])+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceQty",_dt.Rows[0]["ServiceQty"]+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("ServiceNum",_dt.Rows[0]["ServiceNum"]+""),
                                                           new Microsoft.Reporting.WinForms.ReportParameter("PosName",_posName)
                                                       });
            ReportViewRp.RefreshReport();
        }


        /// <summary>
        /// Cash Up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCashUP_Click(object sender, EventArgs e)
        {
            // Opens the cash-up form modally. It is disposed explicitly afterwards because a form
            // shown with ShowDialog is not disposed when it closes.
            var frm = new Epos_old.Forms.CashUpForm();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string name;
            int kotCount;
            // Fills name with the current default printer's name through an out parameter.
            PrinterDao.GetCurrentDefaultPrinter(out name, out kotCount);
            // If btA4 is red, the A4 report is exported. Otherwise the roll viewer's report is
            // exported, whichever roll width it last loaded.
            PrintReport.Export(this.btA4.BackColor == System.Drawing.Color.Red ? this.ReportViewA4.LocalReport : this.ReportViewRp.LocalReport, name);
        }
    }
}
