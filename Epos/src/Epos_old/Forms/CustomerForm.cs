using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 电话订单：按来电号码查找顾客（或新建顾客），选择电话、地址和订单类型后创建新订单（OrdersBean.NewOrderId）
    /// </summary>
    public partial class CustomerForm : Form
    {
        private readonly string _phone;
        private int _orderType;

        public CustomerForm(string phone)
        {
            InitializeComponent();
            _phone = phone ?? "";
            MultiLanguage();
        }

        private void MultiLanguage()
        {
            Text = GetResource.GetNamebyKey("Customer");
            lbPhone.Text = GetResource.GetNamebyKey("Phone");
            chName.Text = GetResource.GetNamebyKey("Name");
            chPhone.Text = GetResource.GetNamebyKey("Phone");
            chAddress.Text = GetResource.GetNamebyKey("Address");
            chCharge.Text = GetResource.GetNamebyKey("DC");
            btnSearch.Text = GetResource.GetNamebyKey("Search");
            btnDelivery.Text = GetResource.GetNamebyKey("Delivery");
            btnCollection.Text = GetResource.GetNamebyKey("Collection");
            btnNew.Text = GetResource.GetNamebyKey("New");
            btnHistory.Text = GetResource.GetNamebyKey("ViewOrders");
            btnOk.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        private void CustomerFormLoad(object sender, EventArgs e)
        {
            OrdersBean.NewOrderId = 0;
            SetOrderType(OrdersBean.OrderType == 3 ? 3 : 2);
            tbPhone.Text = _phone;
            if (_phone.Length > 0)
                SearchCustomer();
            tbPhone.Focus();
        }

        private void SetOrderType(int orderType)
        {
            _orderType = orderType;
            btnDelivery.BackColor = orderType == 2 ? Color.Red : Color.DarkSlateBlue;
            btnCollection.BackColor = orderType == 3 ? Color.Red : Color.DarkSlateBlue;
        }

        /// <summary>
        /// 按电话查找顾客：每个地址一行（无地址的顾客一行）
        /// </summary>
        private void SearchCustomer()
        {
            lvCustomer.Items.Clear();
            string phone = tbPhone.Text.Trim();
            using (DataSet ds = CustomerDao.GetCustomer("", phone, ""))
            {
                foreach (DataRow drCustomer in ds.Tables[0].Rows)
                {
                    int customerId = Convert.ToInt32(drCustomer["ID"]);
                    DataRow[] phones = ds.Tables[1].Select("customerID = " + customerId);
                    DataRow drPhone = null;
                    foreach (DataRow dr in phones)
                    {
                        if (drPhone == null || (phone.Length > 0 && dr["PhoneNumber"].ToString().Contains(phone)))
                            drPhone = dr;
                    }
                    DataRow[] addresses = ds.Tables[2].Select("customerID = " + customerId);
                    if (addresses.Length == 0)
                    {
                        AddCustomerItem(drCustomer, drPhone, null);
                    }
                    foreach (DataRow drAddress in addresses)
                    {
                        AddCustomerItem(drCustomer, drPhone, drAddress);
                    }
                }
            }
            if (lvCustomer.Items.Count > 0)
                lvCustomer.Items[0].Selected = true;
        }

        private void AddCustomerItem(DataRow drCustomer, DataRow drPhone, DataRow drAddress)
        {
            var lvi = new ListViewItem(new[]
            {
                drCustomer["Name"].ToString(),
                drPhone == null ? "" : drPhone["PhoneNumber"].ToString(),
                drAddress == null ? "" : drAddress["Address"].ToString(),
                string.Format("{0:F2}", drAddress == null ? 0 : Common.ToDecimal(drAddress["Charge"]))
            })
            {
                Tag = new[]
                {
                    Convert.ToInt32(drCustomer["ID"]),
                    drPhone == null ? 0 : Convert.ToInt32(drPhone["ID"]),
                    drAddress == null ? 0 : Convert.ToInt32(drAddress["ID"])
                }
            };
            lvCustomer.Items.Add(lvi);
        }

        /// <summary>
        /// 为选定的顾客创建新订单
        /// </summary>
        private void CreateOrder(int customerId, int phoneId, int addressId, decimal charge)
        {
            OrdersBean.OrderType = _orderType;
            OrdersBean.NewOrderId = OrderBiz.NewOrder(_orderType, 0, customerId, addressId, phoneId, 0, _orderType == 2 ? charge : 0);
            DialogResult = DialogResult.OK;
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            SearchCustomer();
        }

        private void TbPhoneKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SearchCustomer();
        }

        private void BtnDeliveryClick(object sender, EventArgs e)
        {
            SetOrderType(2);
        }

        private void BtnCollectionClick(object sender, EventArgs e)
        {
            SetOrderType(3);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (lvCustomer.SelectedItems.Count == 0)
            {
                BtnNewClick(sender, e);
                return;
            }
            ListViewItem lvi = lvCustomer.SelectedItems[0];
            var ids = (int[])lvi.Tag;
            CreateOrder(ids[0], ids[1], ids[2], decimal.Parse(lvi.SubItems[3].Text));
        }

        /// <summary>
        /// 新建顾客：按邮编设置打开UK或普通的新建顾客窗体，窗体内切换版本时重新打开另一种
        /// </summary>
        private void BtnNewClick(object sender, EventArgs e)
        {
            string phone = tbPhone.Text.Trim();
            bool isUk = Common.IsUseUkPostcode == 1 || (Common.IsUseUkPostcode == 2 && Common.PostVer == 1);
            DialogResult result;
            do
            {
                Form form = isUk
                    ? (Form)new UK_AddCustomerForm("", phone, "")
                    : new AddCustomerForm("", phone, "", "", 0, 0);
                result = form.ShowDialog();
                form.Dispose();
                isUk = Common.PostVer == 1;
            } while (Common.PostVerChange);
            if (result != DialogResult.OK || CustomerBean.CustomerId == 0)
                return;
            CreateOrder(CustomerBean.CustomerId, CustomerBean.CustomerPhoneId, CustomerBean.CustomerAddressId, CustomerBean.Charge);
        }

        /// <summary>
        /// 查看选定顾客的历史订单，调出的订单由调用者打开（Abort）
        /// </summary>
        private void BtnHistoryClick(object sender, EventArgs e)
        {
            if (lvCustomer.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lvCustomer.SelectedItems[0];
            OrdersBean.NewOrderId = 0;
            using (var gf = new GetOrdersForm(2, ((int[])lvi.Tag)[0], lvi.Text, true, false, true))
            {
                gf.ShowDialog();
            }
            if (OrdersBean.NewOrderId != 0)
                DialogResult = DialogResult.Abort;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
