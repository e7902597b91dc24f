using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 设置外卖费：选择配送区域或直接输入金额，结果写入CustomerBean
    /// </summary>
    public partial class DeliveryChargeForm : Form
    {
        private int _areaId;
        private string _areaName = "";

        public int AreaId { private get; set; }

        public DeliveryChargeForm()
        {
            InitializeComponent();
            MultiLanguage();
        }

        private void MultiLanguage()
        {
            Text = GetResource.GetNamebyKey("SetDeliveryCharge");
            gbArea.Text = GetResource.GetNamebyKey("Areas");
            lbCharge.Text = GetResource.GetNamebyKey("DeliveryCharge");
            btnFree.Text = GetResource.GetNamebyKey("Free");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        private void DeliveryChargeFormLoad(object sender, EventArgs e)
        {
            _areaId = AreaId;
            tbCharge.Text = string.Format("{0:F2}", CustomerBean.Charge);
            flpArea.Controls.ControlClear(true);
            using (DataTable dt = CustomerDao.DsDelievery())
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Button bt = Common.BuildButton(dr["id"].ToString(),
                        string.Format("{0}\n{1:F2}", dr["AreaName"], dr["DeliveryCharge"]), 140, 60,
                        Color.DarkSlateBlue, Color.Gold, new Padding(3), BtAreaClick);
                    bt.Tag = dr["DeliveryCharge"];
                    if (Convert.ToInt32(dr["id"]) == _areaId)
                    {
                        bt.BackColor = Color.Red;
                        _areaName = dr["AreaName"].ToString();
                    }
                    flpArea.Controls.Add(bt);
                }
            }
            tbCharge.Focus();
        }

        private void BtAreaClick(object sender, EventArgs e)
        {
            var bt = (Button)sender;
            foreach (Control c in flpArea.Controls)
                c.BackColor = Color.DarkSlateBlue;
            bt.BackColor = Color.Red;
            _areaId = int.Parse(bt.Name);
            _areaName = bt.Text.Split('\n')[0];
            tbCharge.Text = string.Format("{0:F2}", bt.Tag.Equals(DBNull.Value) ? 0 : Convert.ToDecimal(bt.Tag));
        }

        private void BtnFreeClick(object sender, EventArgs e)
        {
            tbCharge.Text = "0.00";
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            decimal charge;
            if (!decimal.TryParse(tbCharge.Text, out charge) || charge < 0)
            {
                MessageBox.Show("Please input valid charge!");
                tbCharge.Focus();
                return;
            }
            CustomerBean.Charge = charge;
            CustomerBean.AreaId = _areaId;
            CustomerBean.AreaName = _areaName;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
