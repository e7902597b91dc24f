using System;
using System.Text;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos.DAL.Model;

namespace Epos_old.Forms
{
    /// <summary>
    /// 优惠券使用条款
    /// </summary>
    public partial class CouponTermsForm : Form
    {
        public CouponTermsForm(CouponDownModel cpdM)
        {
            InitializeComponent();
            lblTitle.Text = string.IsNullOrEmpty(cpdM.Name) ? cpdM.TypeName : cpdM.Name;
            var sb = new StringBuilder();
            sb.AppendLine("Coupon Code: " + (cpdM.Code ?? "").Replace("o", "0"));
            if (cpdM.ClassId == 1)
            {
                sb.AppendLine(string.Format("Discount: {0:P} Off Per Purchase.", cpdM.Rate));
            }
            else if (cpdM.ClassId == 2)
            {
                sb.AppendLine(string.Format("Discount: €{0:N} Off Per Purchase.", cpdM.Value));
            }
            sb.AppendLine(string.Format("Valid: {0:dd/MMM/yyyy} -- {1:dd/MMM/yyyy}", cpdM.StartDate, cpdM.EndDate));
            if (cpdM.WeekDays != null && cpdM.WeekDays.Count > 0)
            {
                sb.AppendLine("Days: " + Common.GetWeekDaysStr(cpdM.WeekDays));
            }
            if (cpdM.OrderTypes != null && cpdM.OrderTypes.Count > 0)
            {
                sb.AppendLine("Order Types: " + Common.GetOrderTypesStr(cpdM.OrderTypes));
            }
            if (cpdM.MinOrderValue > 0)
            {
                sb.AppendLine(string.Format("Minimum Order: €{0:N}", cpdM.MinOrderValue));
            }
            if (cpdM.CusUseLimit > 0)
            {
                sb.AppendLine(string.Format("Uses per customer: {0} (used {1})", cpdM.CusUseLimit, cpdM.RealCusUseCount));
            }
            if (cpdM.TotalLimit > 0)
            {
                sb.AppendLine(string.Format("Total uses: {0} (used {1})", cpdM.TotalLimit, cpdM.RealTotalCount));
            }
            if (cpdM.Shops != null && cpdM.Shops.Count > 0)
            {
                sb.AppendLine("Shops:");
                foreach (ShopBaseModel shop in cpdM.Shops)
                {
                    sb.AppendLine("  " + shop.Name + (string.IsNullOrEmpty(shop.Address) ? "" : ", " + shop.Address));
                }
            }
            lblTerms.Text = sb.ToString();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
