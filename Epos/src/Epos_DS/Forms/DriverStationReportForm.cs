/*
 * Runs a delivery dispatch screen: a paged list of undelivered orders, a list of drivers, the
 * selected driver's orders and a report of what that driver owes. Clicking an undelivered order
 * assigns it to the selected driver, and clicking one of that driver's orders cancels the
 * assignment; both then refresh the order page and the report. The selected driver's ID and name,
 * the last report table and the paging position are kept in fields that every handler reads.
 * BindLvDriver, BindBill and BuildReport form a chain: choosing a driver rebuilds that driver's
 * orders, which rebuilds the report.
 */
using System; 
using System.Data; 
using System.Drawing; 
using System.Windows.Forms;
using Epos.DAL.Dao;
using Epos.DAL.Common; 
using Epos.DAL.Bean; 
using EposControl;
using Epos_Resource;
using Epos.DAL.Print;

namespace Epos_DS.Forms
{
    public partial class DriverStationReportForm : Form
    {
        /// <summary>
        /// Holds -1 until a driver is chosen; the order-click and pay handlers do nothing while it
        /// is -1.
        /// </summary>
        private int _driverId = -1;
        /// <summary>
        /// Holds the last report returned by GetReport, so the print buttons print exactly what
        /// lvBill shows.
        /// </summary>
        private DataTable _dtReport = new DataTable();
        private string _driverName;
        /// <summary>
        /// Number of six-order pages, recomputed on every BindLvOrders call; _currentPage below is
        /// zero-based.
        /// </summary>
        private int _pageCount;
        private int _currentPage;

        public DriverStationReportForm()
        {
            // Set before the first BindLvOrders call so the first page is requested.
            _currentPage = 0;
            InitializeComponent();
            // Loads today's drivers, which also selects the first one and builds that driver's
            // orders and report.
            BindLvDriver(DriverDao.GetTodayDrivers);
            BindLvOrders();

            groupBox1.Text = GetResource.GetNamebyKey("UndeliveryOrder");
            BtnClose.Text = GetResource.GetNamebyKey("Close");
            BtnPrintReport.Text = GetResource.GetNamebyKey("PrintReport");
            BtnDriverPayInFull.Text = GetResource.GetNamebyKey("DriverPayInFul");
            btnDetailedReport.Text = GetResource.GetNamebyKey("PrintDetailedReport");
            groupBox2.Text = GetResource.GetNamebyKey("DriverAndDriversOrder");

            Disposed += DriverStationReportFormDisposed;
        }

        private void DriverStationReportFormDisposed(object sender, EventArgs e)
        {
            if (_dtReport != null)
            {
                _dtReport.Dispose();
            }
        }

        /// <summary>
        /// 初始化BindLvDriver
        /// </summary>
        private void BindLvDriver(DataTable dt)
        {
            // Both panels are cleared, so a driver's old orders do not stay on screen after the
            // driver list changes.
            Common.ControlClear(flpDriver.Controls, true);
            Common.ControlClear(flpSelectOrders.Controls, true);
            foreach (DataRow dataRow in dt.Rows)
            {
                // The button's Name carries the driver ID, which DriverClick parses back with
                // int.Parse.
                flpDriver.Controls.Add(Common.BuildButton(dataRow["ID"].ToString(), dataRow["Name"].ToString(), 75, 40, DriverClick));
            }
            // With no drivers, the method returns early and _driverId and _driverName keep their
            // previous values.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // The first driver in the table becomes the selected one.
            _driverId = Convert.ToInt32(dt.Rows[0]["ID"]);
            _driverName = dt.Rows[0]["Name"].ToString();
            BindBill(_driverId);
        }

        private void DriverClick(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            _driverId = int.Parse(btn.Name);
            _driverName = btn.Text;
            BindBill(_driverId);
        }

        /// <summary>
        /// 初始化BindLvOrders
        /// </summary>
        private void BindLvOrders()
        {
            Common.ControlClear(flpOrders.Controls, true);
            // Table 0 holds up to six orders for the requested page; table 1 has one row whose Num
            // column is the total order count.
            DataSet data = DriverDao.GetDeliveryOrder(_currentPage, 6);
            if (_currentPage == 0)
            {
                btnPrev.Visible = false;
            }
            lbPrev.Text = (_currentPage + 1).ToString();
            // Rounds up: a Num of 13 gives 13 / 6 = 2, and since 13 % 6 = 1, _pageCount becomes 3.
            _pageCount = Convert.ToInt16(data.Tables[1].Rows[0]["Num"])/6;
            if (Convert.ToInt64(data.Tables[1].Rows[0]["Num"]) % 6 != 0)
            {
                _pageCount++;
            }
            // If the count shrank, for example after shipping orders left 12 orders (2 pages)
            // while on page index 2, the page is clamped to index 1 and the method calls itself
            // once to reload. With a count of 0 the check is skipped because the page is already
            // 0.
            if (_currentPage > 0 && _currentPage >= _pageCount)
            {
                _currentPage = Math.Max(_pageCount - 1, 0);
                data.Dispose();
                BindLvOrders();
                return;
            }
            btnNext.Visible = _currentPage < _pageCount - 1;
            btnPrev.Visible = _currentPage > 0;
            lbAll.Text = _pageCount.ToString();
            foreach (DataRow dataRow in data.Tables[0].Rows)
            {
                // LocalBean.Gc(48, ...) or LocalBean.Gc(49, ...) is chosen by whether the order's
                // creation time passes DriverBean.IsNowInArea.
                var deliveryFloatCharge = DriverBean.IsNowInArea(Convert.ToDateTime(dataRow["CreatedTime"]))
                                              ? Convert.ToDecimal(LocalBean.Gc(48, "FloatFlag"))
                                              : Convert.ToDecimal(LocalBean.Gc(49, "FloatFlag"));
                TimeSpan span = DateTime.Now - Convert.ToDateTime(dataRow["CreatedTime"]);
                // Starts green. Orders older than the first threshold in minutes turn black, and
                // orders older than the second turn red. The red check runs last, so it wins when
                // both thresholds are passed.
                var statusColor = Color.FromArgb(0, 192, 0);
                if (span.TotalMinutes > Convert.ToDouble(LocalBean.Gc(46, "IntFlag")))
                {
                    statusColor = Color.Black;
                }
                if (span.TotalMinutes > Convert.ToDouble(LocalBean.Gc(47, "IntFlag")))
                {
                    statusColor = Color.Red;
                }
                DriverOrderButton drb = new DriverOrderButton(dataRow["InDayNumber"].ToString(),
                    dataRow["Name"].ToString(), dataRow["Address"].ToString(),
                    Convert.ToInt32(span.TotalMinutes),
                    Convert.ToDecimal(dataRow["DeliveryCharge"]), deliveryFloatCharge,
                    dataRow["PhoneNumber"].ToString(), Convert.ToDecimal(dataRow["Cost"]))
                {
                    StatuColor = statusColor,
                    IsPay = dataRow["IsPay"].Equals(1),
                    Name = Convert.ToString(dataRow["ID"])
                };
                drb.OnDriverOrderClick += DrbOnDriverOrderClick;
                flpOrders.Controls.Add(drb);
            }
            data.Dispose();
        }

        private void DrbOnDriverOrderClick(object sender, EventArgs e)
        {
            if (_driverId == -1)
            {
                return;
            }
            if (MessageBox.Show("Are you sure?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            var drb = (DriverOrderButton)sender;
            var orderId = Convert.ToInt32(drb.Name);
            // The parent panel decides the action: a button in the undelivered list is shipped
            // with the current driver, and any other button (from the driver's panel) has its
            // assignment cancelled.
            if (drb.Parent == flpOrders)
            {
                // Rechecked against the database because the page may be stale.
                if (DriverDao.IsCancelOrShipmentOrder(orderId))
                {
                    MessageBox.Show("The selected order was cancelled or issued");
                    return;
                }
                DriverDao.ShipmentReport(orderId, _driverId);
                BindLvOrders();
                BindBill(_driverId);
            }
            else
            {
                DriverDao.CancelSelectedOrderReport(orderId);
                BindLvOrders();
                // Only this button is removed, without rebuilding the driver's whole panel.
                flpSelectOrders.Controls.Remove(drb);
            }
            // Rebuilt in both branches so the totals match the new assignment.
            BuildReport(_driverId);
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 初始化BindBill
        /// </summary>
        private void BindBill(int driverId)
        {
            // Fills the driver's panel from two queries: orders from GetDriverSendOrder drawn in
            // fixed blue, then orders from GetUnGoOrdersByDriverId coloured by age like the
            // undelivered list. It ends by rebuilding the report.
            Common.ControlClear(flpSelectOrders.Controls, true);
            DataTable downOut = DriverDao.GetDriverSendOrder(driverId);
            foreach (DataRow dataRow in downOut.Rows)
            {
                var deliveryFloatCharge = DriverBean.IsNowInArea(Convert.ToDateTime(dataRow["CreatedTime"]))
                                              ? Convert.ToDecimal(LocalBean.Gc(48, "FloatFlag"))
                                              : Convert.ToDecimal(LocalBean.Gc(49, "FloatFlag"));
                TimeSpan span = DateTime.Now - Convert.ToDateTime(dataRow["CreatedTime"]);
                var statusColor = Color.FromArgb(0, 0, 192);
                DriverOrderButton drb = new DriverOrderButton(dataRow["InDayNumber"].ToString(),
                    dataRow["Name"].ToString(), dataRow["Address"].ToString(),
                    Convert.ToInt32(span.TotalMinutes),
                    Convert.ToDecimal(dataRow["DeliveryCharge"]), deliveryFloatCharge,
                    dataRow["PhoneNumber"].ToString(), Convert.ToDecimal(dataRow["Cost"]))
                {
                    StatuColor = statusColor,
                    IsPay = dataRow["IsPay"].Equals(1),
                    Name = Convert.ToString(dataRow["ID"])
                };
                drb.OnDriverOrderClick += DrbOnDriverOrderClick;
                flpSelectOrders.Controls.Add(drb);
            }


            DataTable dt = DriverDao.GetUnGoOrdersByDriverId(driverId);
            foreach (DataRow dataRow in dt.Rows)
            {
                var deliveryFloatCharge = DriverBean.IsNowInArea(Convert.ToDateTime(dataRow["CreatedTime"]))
                                              ? Convert.ToDecimal(LocalBean.Gc(48, "FloatFlag"))
                                              : Convert.ToDecimal(LocalBean.Gc(49, "FloatFlag"));
                TimeSpan span = DateTime.Now - Convert.ToDateTime(dataRow["CreatedTime"]);
                var statusColor = Color.FromArgb(0, 192, 0);
                if (span.TotalMinutes > Convert.ToDouble(LocalBean.Gc(46, "IntFlag")))
                {
                    statusColor = Color.Black;
                }
                if (span.TotalMinutes > Convert.ToDouble(LocalBean.Gc(47, "IntFlag")))
                {
                    statusColor = Color.Red;
                }
                DriverOrderButton drb = new DriverOrderButton(dataRow["InDayNumber"].ToString(),
                    dataRow["Name"].ToString(), dataRow["Address"].ToString(),
                    Convert.ToInt32(span.TotalMinutes),
                    Convert.ToDecimal(dataRow["DeliveryCharge"]), deliveryFloatCharge,
                    dataRow["PhoneNumber"].ToString(), Convert.ToDecimal(dataRow["Cost"]))
                {
                    StatuColor = statusColor,
                    IsPay = dataRow["IsPay"].Equals(1),
                    Name = Convert.ToString(dataRow["ID"])
                };
                drb.OnDriverOrderClick += DrbOnDriverOrderClick;
                flpSelectOrders.Controls.Add(drb);
            }
            dt.Dispose();
            BuildReport(driverId);
        }

        private void BuildReport(int driverId)
        {
            // Uses _driverName, so that field must be set for the same driver before this call.
            // Only the first three columns of each row are shown, matching lvBill's three headers.
            _dtReport = DriverDao.GetReport(_driverName, driverId);
            lvBill.Items.Clear();
            for (int i = 0; i < _dtReport.Rows.Count; i++)
            {
                var listViewItem = new ListViewItem(_dtReport.Rows[i][0].ToString());
                listViewItem.SubItems.Add(_dtReport.Rows[i][1].ToString());
                listViewItem.SubItems.Add(_dtReport.Rows[i][2].ToString());
                lvBill.Items.Add(listViewItem);
            }
        }

        private void BtnPrintReportClick(object sender, EventArgs e)
        {
            // An empty list means no report rows, so nothing is printed.
            if (lvBill.Items.Count != 0)
            {
                ReportPrinter.PrintReport(_dtReport);
            }
        }

        private void BtnDriverPayInFullClick(object sender, EventArgs e)
        {
            if (_driverId != -1)
            {
                var condition = new System.Text.StringBuilder();
                // Collects the IDs of the unpaid orders in the driver's panel and marks those
                // buttons paid on screen.
                foreach (var c in flpSelectOrders.Controls)
                {
                    var item = c as Control;
                    var drb = item as DriverOrderButton;
                    if ((drb != null) && !drb.IsPay)
                    {
                        condition.Append("," + drb.Name);
                        drb.IsPay = true;
                    }
                }
                if (condition.Length > 0)
                {
                    // Drops the leading comma, so ",12,15" is sent as "12,15". When every order is
                    // already paid, PayDriver is not called.
                    DriverDao.PayDriver(_driverId, condition.Remove(0, 1).ToString());
                }
                BuildReport(_driverId);
            }
            else
            {
                MessageBox.Show("Please select one Driver");
            }
        }

        private void RbtnAllDriverCheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are wired here, so the handler reads rbtnAllDriver's state
            // instead of the sender.
            BindLvDriver(rbtnAllDriver.Checked ? DriverDao.GetAllDrivers() : DriverDao.GetTodayDrivers);
        }

        private void BtnDetailedReportClick(object sender, EventArgs e)
        {
            // Checkout needs a built report; with no report rows nothing happens.
            if ((lvBill == null) || (lvBill.Items.Count == 0))
            {
                return;
            }
            if (MessageBox.Show("This driver will check out, are you sure?", "", MessageBoxButtons.YesNo) !=
                DialogResult.Yes)
            {
                return;
            }
            // The driver is removed before printing. The printout combines the current report with
            // the driver's sent orders.
            DriverBean.RemoveDriver(_driverId);
            ReportPrinter.PrintReport(_dtReport, DriverDao.GetDriverSendOrder(_driverId));
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            // Only the button visibility is adjusted here; BindLvOrders sets both buttons again
            // from _pageCount.
            _currentPage--;
            if (_currentPage == 0)
            {
                btnPrev.Visible = false;
            }
            btnNext.Visible = true;
            BindLvOrders();
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            _currentPage++;
            // Hides Next once the last page index, _pageCount - 1, is reached.
            if (_currentPage == _pageCount - 1)
            {
                btnNext.Visible = false;
            }
            btnPrev.Visible = true;
            BindLvOrders();
        }
    }
}
