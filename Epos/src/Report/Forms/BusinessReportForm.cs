/*
 * Shows the business periods recorded for a chosen year and month, and renders the report for the
 * selected period in a ReportViewer. On load, BindDate fills the year and month lists, then
 * BindBusiness queries the period IDs for that month and selects the first row. Selecting a row
 * raises lvBusiness_SelectedIndexChanged, which gets the report model through a modal LoadingForm
 * and passes it to BindReport. BindReport writes the RDLC template from resources to the
 * application folder and binds five tables and nine parameters to it. Print exports the viewer's
 * current local report to the default printer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Epos.DAL.Biz;
using Epos_old.Forms;
using Epos_Resource;
using Epos_old;
using System.IO;

namespace Report.Forms
{
    /// <summary>
    /// Business Report FORM
    /// </summary>
    public class BusinessReportForm : Form
    {
        #region Global variable
        /// <summary>
        /// LoadingForm
        /// </summary>
        private LoadingForm _loadingForm;
        /// <summary>
        /// email
        /// </summary>
        private string _email;
        /// <summary>
        /// password
        /// </summary>
        private string _password;
        /// <summary>
        /// Used only by BindBusiness to get the period rows for a month.
        /// </summary>
        private readonly ReportBiz reportBiz = new ReportBiz();
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private EposControl.ButtonFork btnClose;
        private Button btnPrint;
        private ReportViewer ReportViewRp;
        private ComboBox cbYear;
        private ComboBox cbMonth;
        private Button btnSearch;
        private ListView lvBusiness;
        private ColumnHeader BusinessID;
        private ColumnHeader BusinessTime;
        private Label lblMsg;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessReportForm"/> class.
        /// </summary>
        /// <param name="email">The email.</param>
        /// <param name="password">The password.</param>
        public BusinessReportForm(string email, string password)
        {
            InitializeComponent();
            _email = email;
            _password = password;
        }
        #endregion
        #region events
        /// <summary>
        /// Handles the Load event of the BusinessReportForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BusinessReportForm_Load(object sender, EventArgs e)
        {
            // BindDate must run first, because BindBusiness parses the combo box text and
            // Convert.ToInt32 would throw on empty text.
            BindDate();
            BindBusiness();
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lvBusiness control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lvBusiness_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one index is selected. Items.Clear also raises this
            // event with no selection, and the count check skips that case.
            if (lvBusiness.SelectedIndices.Count > 0)
            {
                ListView.SelectedIndexCollection selectIndexs =
                    lvBusiness.SelectedIndices;
                // The LoadingForm gets the first-column ID of the row. ShowDialog blocks until
                // that form closes, after which its _businessReportModel is read.
                _loadingForm = new LoadingForm("Get business report data", lvBusiness.Items[selectIndexs[0]].Text);
                _loadingForm.ShowDialog();
                BindReport(_loadingForm._businessReportModel);
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Binds the date.
        /// </summary>
        private void BindDate()
        {
            // The list runs from 2008 up to the current year inclusive, so it has (current year −
            // 2007) entries.
            for (int year = 2008; year <= DateTime.Now.Year; year++)
            {
                cbYear.Items.Add(year);
            }
            // On a DropDownList, setting Text selects the item whose text matches. The items are
            // ints whose ToString gives the same digits, so the current year is selected.
            cbYear.Text = DateTime.Now.Year.ToString();
            for (int month = 1; month <= 12; month++)
            {
                cbMonth.Items.Add(month);
            }
            // The month items have no leading zero, so the text "3" matches item 3.
            cbMonth.Text = DateTime.Now.Month.ToString();
        }
        /// <summary>
        /// Binds the business.
        /// </summary>
        private void BindBusiness()
        {
            lvBusiness.Items.Clear();
            // The query key is the first day of the selected month. Invalid text would make
            // Convert.ToInt32 throw.
            DataTable idData = reportBiz.GetBusinessId(new DateTime(
    Convert.ToInt32(cbYear.Text), Convert.ToInt32(cbMonth.Text), 1));
            if (idData != null && idData.Rows.Count > 0)
            {
                lblMsg.Visible = false;
                btnPrint.Visible = true;
                foreach (DataRow idRow in idData.Rows)
                {
                    // Each row holds the ID and the start and end times in 12-hour form with
                    // AM/PM, joined by "~".
                    lvBusiness.Items.Add(new ListViewItem(
                        new[]
                            {
                                idRow["ID"].ToString(),
                                string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", idRow["StartTime"])
                                +"~"+string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", idRow["EndTime"])
                            },
                        -1, Color.Empty, Color.Empty,
                        new Font("Courier New", 10F, FontStyle.Regular, GraphicsUnit.Point, 0)));
                }
                // Selecting the first row raises SelectedIndexChanged, so the first period's
                // report loads without a click.
                lvBusiness.Items[0].Selected = true;
            }
            else
            {
                // When there are no rows, the message is shown, any earlier report is cleared and
                // printing is hidden, so stale output can't be printed.
                lblMsg.Visible = true;
                ReportViewRp.Reset();
                btnPrint.Visible = false;
            }
        }
        /// <summary>
        /// Bind report
        /// </summary>
        /// <param name="model">Report model</param>
        private void BindReport(BusinessReportModel model)
        {
            // Reset clears the data sources and parameters from the last selection. Without it,
            // the DataSources.Add calls below would stack up across selections.
            ReportViewRp.Reset();

            string curSys1 = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // FileMode.Create overwrites the template file on every call, which needs write access
            // to the application base folder.
            byte[] pByte = (byte[])GetResource.GetFile("BusinessReport80");
            FileStream fs = new FileStream(curSys1 + "\\BusinessReport80.rdlc", FileMode.Create);
            fs.Write(pByte, 0, pByte.Length);
            fs.Close();

            var AccountNumber = new ReportParameter("AccountNumber", model.StoreId);
            var ShopAddress = new ReportParameter("ShopAddress", model.StoreAddress);
            var ShopName = new ReportParameter("ShopName", model.StoreName);
            var ShopPhone = new ReportParameter("ShopPhone", model.StorePhone);
            // The local variable names differ from the report parameter names, for example
            // ServerNum is sent as "ServiceQuantity". The report matches on the string names.
            var ServerNum = new ReportParameter("ServiceQuantity", model.ServerNum);
            var ServerCost = new ReportParameter("ServiceCost", model.ServerCost);
            var CustomerServed = new ReportParameter("CustomerServed", model.CustomerServed);
            var DepositNum = new ReportParameter("DepositNum", model.DepositNum.ToString());
            var DepositCost = new ReportParameter("DepositCost", model.DepositCost.ToString());

            ReportViewRp.LocalReport.ReportPath = curSys1 + "\\BusinessReport80.rdlc";
            // With no data set, the method returns after setting the path but before any data
            // sources, parameters or refresh.
            if (model.DsData == null)//No data to display
            {
                return;
            }
            // The mapping depends on table order: 0 and 1 swap to DataSet2 and DataSet1, 2 holds
            // points, 3 deposits and 4 voids. Fewer than five tables makes the indexer throw.
            DataTable dt2 = model.DsData.Tables[0];
            DataTable dt1 = model.DsData.Tables[1];
            DataTable dt3 = model.DsData.Tables[2];
            DataTable dtDeposit = model.DsData.Tables[3];
            DataTable dtVoid = model.DsData.Tables[4];
            if (dt2 == null || dt1 == null)//No data to display
            {
                return;
            }
            // Each Name must match a data set name in the RDLC, or the report fails to find its
            // data.
            var rds2 = new ReportDataSource
            {
                Value = dt2,
                Name = "DataSet2_Table"
            };
            var rds1 = new ReportDataSource
            {
                Value = dt1,
                Name = "DataSet1_Table"
            };
            var rds3 = new ReportDataSource
            {
                Value = dt3,
                Name = "DataSet3_Point"
            };

            var rdsDeposit = new ReportDataSource
            {
                Value = dtDeposit,
                Name = "DataSet2_DepositTable"
            };
            var rds4 = new ReportDataSource
            {
                Value = dtVoid,
                Name = "DataSet4_Table"
            };
            ReportViewRp.LocalReport.DataSources.Add(rds2);
            ReportViewRp.LocalReport.DataSources.Add(rds1);
            ReportViewRp.LocalReport.DataSources.Add(rds3);
            ReportViewRp.LocalReport.DataSources.Add(rdsDeposit);
            ReportViewRp.LocalReport.DataSources.Add(rds4);
            // All nine names must exist as parameters in the template. An unknown name makes
            // SetParameters throw.
            ReportViewRp.LocalReport.SetParameters(new[] { AccountNumber, ShopAddress, ShopName, ShopPhone, ServerNum, ServerCost, CustomerServed, DepositNum, DepositCost});

            ReportViewRp.LocalReport.Refresh();
            ReportViewRp.LocalReport.DisplayName = "BusinessReport80";

            // RefreshReport renders the viewer with the sources and parameters bound above.
            ReportViewRp.RefreshReport();
        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindBusiness();
        }
        /// <summary>
        /// Handles the Click event of the btnPrint control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            String printerName;
            int copies;
            // The printer name comes back through an out parameter, and the copies value is not
            // used here.
            Epos.DAL.Dao.PrinterDao.GetCurrentDefaultPrinter(out printerName, out copies);
            PrintReport.Export(ReportViewRp.LocalReport, printerName);
            // Export is called even when the name is empty; the confirmation is shown only for a
            // non-empty printer name.
            if (!printerName.Equals(""))
            {
                MessageBox.Show("Report has been sent to the printer:" + printerName);
            }
        }
        #endregion

        #region designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it is not null; base.Dispose
            // always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires all event handlers. Print starts hidden until BindBusiness finds rows, and
        /// HideSelection is off so the chosen period stays highlighted while the report has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrint = new Button();
            this.ReportViewRp = new ReportViewer();
            this.cbYear = new ComboBox();
            this.cbMonth = new ComboBox();
            this.btnSearch = new Button();
            this.lvBusiness = new ListView();
            this.BusinessID = new ColumnHeader();
            this.BusinessTime = new ColumnHeader();
            this.lblMsg = new Label();
            this.btnClose = new EposControl.ButtonFork();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.FromArgb(0, 130, 0);
            this.btnPrint.ForeColor = Color.Gold;
            this.btnPrint.Location = new Point(819, 3);
            this.btnPrint.Margin = new Padding(10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(123, 60);
            this.btnPrint.TabIndex = 42;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // ReportViewRp
            // 
            this.ReportViewRp.Location = new Point(527, 73);
            this.ReportViewRp.Margin = new Padding(0);
            this.ReportViewRp.Name = "ReportViewRp";
            this.ReportViewRp.ShowDocumentMapButton = false;
            this.ReportViewRp.ShowExportButton = false;
            this.ReportViewRp.ShowFindControls = false;
            this.ReportViewRp.ShowPromptAreaButton = false;
            this.ReportViewRp.ShowZoomControl = false;
            this.ReportViewRp.Size = new Size(472, 645);
            this.ReportViewRp.TabIndex = 44;
            // 
            // cbYear
            // 
            this.cbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbYear.Font = new Font("Arial", 18F);
            this.cbYear.FormattingEnabled = true;
            this.cbYear.Location = new Point(12, 28);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new Size(106, 35);
            this.cbYear.TabIndex = 45;
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new Font("Arial", 18F);
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Location = new Point(124, 28);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new Size(72, 35);
            this.cbMonth.TabIndex = 46;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(0, 130, 0);
            this.btnSearch.ForeColor = Color.Gold;
            this.btnSearch.Location = new Point(209, 18);
            this.btnSearch.Margin = new Padding(10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(91, 45);
            this.btnSearch.TabIndex = 47;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // lvBusiness
            // 
            this.lvBusiness.BackColor = SystemColors.Control;
            this.lvBusiness.BackgroundImageTiled = true;
            this.lvBusiness.Columns.AddRange(new ColumnHeader[] {
            this.BusinessID,
            this.BusinessTime});
            this.lvBusiness.Font = new Font("Arial", 12F);
            this.lvBusiness.FullRowSelect = true;
            this.lvBusiness.HeaderStyle = ColumnHeaderStyle.None;
            this.lvBusiness.HideSelection = false;
            this.lvBusiness.Location = new Point(12, 73);
            this.lvBusiness.MultiSelect = false;
            this.lvBusiness.Name = "lvBusiness";
            this.lvBusiness.Size = new Size(512, 645);
            this.lvBusiness.TabIndex = 48;
            this.lvBusiness.UseCompatibleStateImageBehavior = false;
            this.lvBusiness.View = View.Details;
            this.lvBusiness.SelectedIndexChanged += new EventHandler(this.lvBusiness_SelectedIndexChanged);
            // 
            // BusinessID
            // 
            this.BusinessID.Text = "";
            this.BusinessID.Width = 59;
            // 
            // BusinessTime
            // 
            this.BusinessTime.Text = "";
            this.BusinessTime.Width = 420;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new Font("宋体", 10F);
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(313, 42);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(63, 14);
            this.lblMsg.TabIndex = 49;
            this.lblMsg.Text = "No Data!";
            this.lblMsg.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImageLayout = ImageLayout.Center;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Location = new Point(965, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(40, 40);
            this.btnClose.TabIndex = 26;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // BusinessReportForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1008, 730);
            this.ControlBox = false;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lvBusiness);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.cbYear);
            this.Controls.Add(this.ReportViewRp);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BusinessReportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BusinessReportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
