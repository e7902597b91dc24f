using System;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos_Resource;

namespace Epos_DS.Forms
{
    /// <summary>
    /// 司机排队顺序调整
    /// </summary>
    public partial class DriverQueueForm : Form
    {
        private int _driverId = -1;

        public DriverQueueForm()
        {
            InitializeComponent();
            btnClose.Text = GetResource.GetNamebyKey("Close");
            gbDriver.Text = GetResource.GetNamebyKey("DriverNameList");
            BindDriver();
        }

        private void BindDriver()
        {
            Common.ControlClear(flpDrivers.Controls, true);
            foreach (DriverBean.StDriverStaff staff in DriverBean.DriverList)
            {
                Button btn = Common.BuildButton(staff.DriverId.ToString(), staff.DriverName, 132, 49, DriverClick);
                if (staff.DriverId == _driverId)
                {
                    btn.BackColor = Color.Red;
                }
                flpDrivers.Controls.Add(btn);
            }
        }

        private void DriverClick(object sender, EventArgs e)
        {
            _driverId = int.Parse(((Button)sender).Name);
            BindDriver();
        }

        private void BtnUpClick(object sender, EventArgs e)
        {
            MoveDriver(-1);
        }

        private void BtnDownClick(object sender, EventArgs e)
        {
            MoveDriver(1);
        }

        /// <summary>
        /// 选中的司机在队列中前移或后移一位
        /// </summary>
        private void MoveDriver(int step)
        {
            int index = DriverBean.DriverList.FindIndex(d => d.DriverId == _driverId);
            if (index < 0 || index + step < 0 || index + step >= DriverBean.DriverList.Count)
            {
                return;
            }
            DriverBean.StDriverStaff staff = DriverBean.DriverList[index];
            DriverBean.DriverList.RemoveAt(index);
            DriverBean.DriverList.Insert(index + step, staff);
            BindDriver();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
