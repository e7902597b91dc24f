/*
 * Shows one voucher's value, days left and reference on a green tile that keeps its VoucherId.
 * Clicks on any label or the background button are re-raised as the control's MouseClick, and
 * pressing a label flattens the button as pressed feedback.
 */
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace EposControl
{
    //选择优惠券
    public partial class VoucherControl : UserControl
    {
        public int VoucherId { get; set; }

        public VoucherControl(decimal value, int days, string referenceId, int voucherId)
        {
            InitializeComponent();
            lbValue.Text = string.Format("{0:F2}", value);
            // 1 gives "1 Day Left"; 0 or 3 give "0 Days Left" or "3 Days Left".
            lbValidity.Text = days == 1 ? @"1 Day Left" : days + @" Days Left";
            lbReference.Text = referenceId;
            VoucherId = voucherId;
        }

        private void LbClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void LbMouseDown(object sender, MouseEventArgs e)
        {
            button1.FlatStyle = FlatStyle.Flat;
        }

        private void LbMouseUp(object sender, MouseEventArgs e)
        {
            button1.FlatStyle = FlatStyle.Standard;
        }
    }
}
