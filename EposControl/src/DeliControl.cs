/*
 * Shows one deli record from a DataRow in fixed labels, keeps its ID in DeliId, and passes a Print
 * click on as OnDeliClick with itself as sender, so a listener can read DeliId from the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class DeliControl : UserControl
    {
        public event EventHandler<EventArgs> OnDeliClick;
        public int DeliId = 0;

        public DeliControl()
        {
            InitializeComponent();
        }

        public void SetDeli(System.Data.DataRow dr )
        {
            lbSize.Text = "Size: " + dr["Size"];
            lbBase.Text = "Base: " + dr["Base"];
            lbSauce.Text = "Sauce: " + dr["Sauce"];
            lbCheese.Text = "Cheese: " + dr["Cheese"];
            // F2 fixes two decimals, so a price of 12.5 shows as "Price: 12.50".
            lbPrice.Text = $@"Price: {dr["Price"]:F2}";
            lbTopping.Text = "Topping: " + dr["Topping"];
            lbCalorie.Text = dr["Calorie"] + @" Kcal";
            lbCreateTime.Text = Convert.ToDateTime(dr["CreateTime"]).ToString("MM-dd hh:mm");
            DeliId = Convert.ToInt32(dr["ID"]);
            Visible = true;
        }

        public void ClearDeli()
        {
            // Zero marks an empty slot, so a hidden control carries no leftover ID.
            DeliId = 0;
            Visible = false;
        }

        private void BtPrintClick(object sender, EventArgs e)
        {
            OnDeliClick?.Invoke(this, e);
        }
    }
}
