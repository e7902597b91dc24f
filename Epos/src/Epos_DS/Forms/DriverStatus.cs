using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_DS.Forms
{
    /// <summary>
    /// 外出司机的送餐单：司机回店签回，或把订单从本趟取消
    /// </summary>
    public partial class DriverStatus : Form
    {
        private readonly int _driverId;
        private readonly bool _isAutoDriver;

        public DriverStatus(int driverId, bool isAutoDriver)
        {
            InitializeComponent();
            _driverId = driverId;
            _isAutoDriver = isAutoDriver;
            DriverBean.StDriverStaff staff = DriverBean.SelectDriver(driverId);
            lbName.Text = staff.StaffNo + "/" + staff.DriverName;
            lbOutTime.Text = "OUT@:" + string.Format("{0:t}", staff.InOutTime);
            btnBack.Text = GetResource.GetNamebyKey("Return");
            btnRemove.Text = GetResource.GetNamebyKey("Remove");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            BindOrders();
        }

        private void BindOrders()
        {
            lvOrders.Items.Clear();
            using (DataTable dt = DriverDao.GetDriverSendById(_driverId))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(dr["InDayNumber"].ToString()) { Name = dr["ID"].ToString() };
                    item.SubItems.Add(dr["Name"].ToString());
                    item.SubItems.Add(dr["Address"].ToString());
                    item.SubItems.Add(string.Format("{0:F2}", Convert.ToDecimal(dr["Cost"]) + Convert.ToDecimal(dr["DeliveryCharge"])));
                    item.SubItems.Add(dr["IsPay"].Equals(1) ? "Paid" : "UnPaid");
                    lvOrders.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 司机回店：清除本趟送餐单，司机回到队列
        /// </summary>
        private void BtnBackClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvOrders.Items)
            {
                DriverDao.DeleteDriverSend(_driverId, int.Parse(item.Name));
            }
            if (_isAutoDriver)
            {
                DriverBean.ChangeDriverQueue(_driverId, true);
            }
            else
            {
                int index = DriverBean.DriverList.FindIndex(d => d.DriverId == _driverId);
                if (index >= 0)
                {
                    DriverBean.StDriverStaff staff = DriverBean.DriverList[index];
                    staff.IsIn = true;
                    staff.InOutTime = DateTime.Now;
                    DriverBean.DriverList[index] = staff;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 选中的订单不由该司机送，退回未送列表
        /// </summary>
        private void BtnRemoveClick(object sender, EventArgs e)
        {
            if (lvOrders.SelectedItems.Count == 0)
            {
                return;
            }
            int orderId = int.Parse(lvOrders.SelectedItems[0].Name);
            DriverDao.DeleteDriverSend(_driverId, orderId);
            DriverDao.CancelSelectedOrderReport(orderId);
            BindOrders();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
