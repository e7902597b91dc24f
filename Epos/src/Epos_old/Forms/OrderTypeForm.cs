using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 转换订单类型，结果写入 OrdersBean.OrderType
    /// </summary>
    public partial class OrderTypeForm : Form
    {
        public OrderTypeForm()
        {
            InitializeComponent();
            lbTitle.Text = GetResource.GetNamebyKey("ConvertOrderType");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            foreach (DataRow dr in LocalBean.DtOrderType.Rows)
            {
                int typeId = Convert.ToInt32(dr["ID"]);
                if (typeId == 5)        //堂食订单只能在点桌界面开
                {
                    continue;
                }
                var button = new Button
                {
                    Text = dr["TypeName"].ToString(),
                    Tag = typeId,
                    Size = new Size(200, 80),
                    Font = new Font("Arial", 15F, FontStyle.Bold),
                    BackColor = typeId == OrdersBean.OrderType ? Color.Gold : SystemColors.Control,
                    UseVisualStyleBackColor = false
                };
                button.Click += BtnTypeClick;
                flowLayoutPanel1.Controls.Add(button);
            }
        }

        private void BtnTypeClick(object sender, EventArgs e)
        {
            OrdersBean.OrderType = (int)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
