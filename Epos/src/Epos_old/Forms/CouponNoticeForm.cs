using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Model;
using EposControl;

namespace Epos_old.Forms
{
    /// <summary>
    /// 新订单时提示该顾客手机号可用的优惠券，可直接兑换到当前订单
    /// </summary>
    public partial class CouponNoticeForm : Form
    {
        private readonly List<CouponDownModel> _couponList;

        public CouponNoticeForm(List<CouponDownModel> couponList)
        {
            InitializeComponent();
            _couponList = couponList;
            lblTitle.Text = string.Format("{0} coupon(s) available for this customer", couponList.Count);
            for (int i = 0; i < couponList.Count; i++)
            {
                CouponDownModel coupon = couponList[i];
                var cpBar = new CouponInfoBar
                {
                    Number = (i + 1).ToString(),
                    Name = "cpBar" + i,
                    Code = coupon.Code.Replace("o", "0"),
                    CpEtyId = coupon.CpEtyId,
                    ClassId = coupon.ClassId
                };
                cpBar.Discount = coupon.ClassId == 1 ? coupon.Rate : (coupon.ClassId == 2 ? coupon.Value : 0);
                cpBar.IsAvailabel = true;
                cpBar.AvailableStr = "Available";
                cpBar.Period = String.Format("{0:dd/MMM/yyyy}", coupon.StartDate) + "-- " + String.Format("{0:dd/MMM/yyyy}", coupon.EndDate);
                ((LinkLabel)cpBar.Controls.Find("linkLblDetail", false)[0]).LinkClicked += LinkLblDetailLinkClicked;
                ((Button)cpBar.Controls.Find("btnApply", false)[0]).Click += BtnApplyClick;
                flowLayoutPanel1.Controls.Add(cpBar);
            }
        }

        private CouponDownModel MatchCoupon(object sender)
        {
            var cpBar = (CouponInfoBar)((Control)sender).Parent;
            return _couponList.Find(c => c.CpEtyId == cpBar.CpEtyId);
        }

        private void BtnApplyClick(object sender, EventArgs e)
        {
            CouponDownModel cpdM = MatchCoupon(sender);
            using (var loadingForm = new LoadingForm("Use Coupon", cpdM))
            {
                if (loadingForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (loadingForm.UseCouponResult)
                {
                    OrderBiz.UseCoupon(OrdersBean.OrderId, cpdM, 1);
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            using (var msgform = new MsgBoxForm(null, null, "Sorry", "Redeem failed"))
            {
                msgform.ShowDialog();
            }
        }

        private void LinkLblDetailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var tf = new CouponTermsForm(MatchCoupon(sender)))
            {
                tf.ShowDialog();
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
