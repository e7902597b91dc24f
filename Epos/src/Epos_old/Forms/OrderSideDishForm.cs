using System;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos_Resource;
using EposControl;

namespace Epos_old.Forms
{
    /// <summary>
    /// 配菜多于主菜可配的数量时，选择要去掉的配菜
    /// </summary>
    public partial class OrderSideDishForm : Form
    {
        public OrderSideDishForm()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("SubDish");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            InitSideDish();
        }

        private void InitSideDish()
        {
            lbInfo.Text = string.Format("{0} / {1}", OrdersBean.OrderSubDishNum, OrdersBean.SubDishNum);
            flowLayoutPanel1.Controls.Clear();
            foreach (OrderMenuItem item in NewMenuBiz.GetSideDishItem(OrdersBean.OrderId.ToString(), 1))
            {
                var button = new Button
                {
                    Text = string.Format("{0} x {1}\n{2}", item.Name[0], item.Name[1].Trim(), item.Name[2]),
                    Tag = item,
                    Size = new Size(220, 70),
                    Font = new Font("Arial", 12F),
                    UseVisualStyleBackColor = true
                };
                button.Click += BtnSideDishClick;
                flowLayoutPanel1.Controls.Add(button);
            }
        }

        /// <summary>
        /// 去掉一份所选配菜
        /// </summary>
        private void BtnSideDishClick(object sender, EventArgs e)
        {
            var item = (OrderMenuItem)((Button)sender).Tag;
            if (item.DishQty > 1)
            {
                DishBiz.UpdateDishQuantity(item.ID, -1);
            }
            else if (DishBiz.DeleteDish(item.ID))
            {
                TableBiz.DeleteSeatDish(item.ID);
            }
            OrdersBean.OrderSubDishNum -= 1;
            if (OrdersBean.OrderSubDishNum <= OrdersBean.SubDishNum)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            InitSideDish();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
