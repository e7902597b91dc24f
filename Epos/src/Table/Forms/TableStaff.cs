using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Table.Forms
{
    /// <summary>
    /// 服务员登录：选择服务员(需要密码时输入密码)，之后的桌台操作记在该服务员名下
    /// </summary>
    public partial class TableStaff : Form
    {
        private readonly DataTable _dtStaff;
        private DataRow _staff;

        public TableStaff()
        {
            InitializeComponent();
            lbPassword.Text = GetResource.GetNamebyKey("PassWord");
            btnSubmit.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            _dtStaff = TableBiz.GetStaff();
            foreach (DataRow dr in _dtStaff.Rows)
            {
                flpStaff.Controls.Add(Common.BuildButton(dr["ID"].ToString(), dr["Name"].ToString(), 132, 60, StaffClick));
            }
            Disposed += TableStaffDisposed;
        }

        private void TableStaffDisposed(object sender, EventArgs e)
        {
            _dtStaff.Dispose();
        }

        private void StaffClick(object sender, EventArgs e)
        {
            foreach (Control c in flpStaff.Controls)
            {
                c.BackColor = SystemColors.Control;
            }
            Button btn = (Button)sender;
            btn.BackColor = Color.Red;
            _staff = _dtStaff.Select("ID=" + btn.Name)[0];
            tbPassword.Text = "";
            if (_staff["IsUsepwd"].Equals(false))
            {
                Login();
                return;
            }
            tbPassword.Focus();
        }

        private void BtnSubmitClick(object sender, EventArgs e)
        {
            if (_staff == null)
            {
                return;
            }
            using (DataTable dt = LoginDao.CheckStaff(_staff["Name"].ToString(), tbPassword.Text))
            {
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(GetResource.GetNamebyKey("Invalid_username_or_password"));
                    tbPassword.Text = "";
                    return;
                }
            }
            Login();
        }

        private void Login()
        {
            int staffId = Convert.ToInt32(_staff["ID"]);
            using (DataTable dt = TableDao.GetStaffById(staffId))
            {
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                StaffBean.StaffId = staffId;
                StaffBean.StaffName = _staff["Name"].ToString();
                StaffBean.StaffTrueName = dt.Rows[0]["TrueName"].ToString();
                StaffBean.RoleId = Convert.ToInt32(dt.Rows[0]["RoleID"]);
                StaffBean.StaffControl.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    StaffBean.StaffControl.Add(Convert.ToInt32(dr["AccessControlID"]));
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
