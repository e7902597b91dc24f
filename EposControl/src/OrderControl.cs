using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 顾客历史订单(Re Order)：显示一张历史订单，可查看明细或重新下单
    /// </summary>
    public partial class OrderControl : UserControl
    {
        public event EventHandler<EventArgs> OnViewClick;

        public event EventHandler<EventArgs> OnReOrderClick;

        public OrderControl()
        {
            InitializeComponent();
        }

        public int OrderId { get; private set; }

        public int OrderType { get; private set; }

        public string Address { get; private set; }

        public string Phone { get; private set; }

        public int AddresId { get; private set; }

        public int PhoneId { get; private set; }

        /// <summary>
        /// 显示ReOrder.ashx GetCustomerOrder返回的一行订单
        /// </summary>
        public void SetOrderDetail(DataRow dr)
        {
            OrderId = Convert.ToInt32(dr["ID"]);
            OrderType = ToInt(dr, "OrderTypeID");
            Address = ToText(dr, "Address");
            Phone = ToText(dr, "PhoneNumber");
            AddresId = ToInt(dr, "CustomerAddressID");
            PhoneId = ToInt(dr, "CustomerPhoneID");
            lbTime.Text = ToText(dr, "CreatedTime");
            lbType.Text = ToText(dr, "TypeName");
            lbCost.Text = ToText(dr, "Cost");
            lbAddress.Text = Address;
            lbPhone.Text = Phone;
            Visible = true;
        }

        public void SetSelect(bool isSelect)
        {
            BackColor = isSelect ? Color.FromArgb(220, 235, 245) : Color.White;
        }

        private static string ToText(DataRow dr, string column)
        {
            return dr.Table.Columns.Contains(column) ? dr[column].ToString() : "";
        }

        private static int ToInt(DataRow dr, string column)
        {
            return dr.Table.Columns.Contains(column) && dr[column] != DBNull.Value ? Convert.ToInt32(dr[column]) : 0;
        }

        private void BtnViewClick(object sender, EventArgs e)
        {
            if (OnViewClick != null)
            {
                OnViewClick(this, e);
            }
        }

        private void BtnReOrderClick(object sender, EventArgs e)
        {
            if (OnReOrderClick != null)
            {
                OnReOrderClick(this, e);
            }
        }
    }
}
