/*
 * Lets the user find coupons for the current order by mobile phone, coupon code or email, page
 * through them, preview one coupon's discount and then redeem it. When the form is first shown,
 * InitOrderInfo fills the totals from OrdersBean. InitTabControl then either reuses a recent phone
 * search or starts a new one. Every search goes through SearchCoupon, which opens a modal
 * LoadingForm and passes its result to HandleSearchResult. HandleSearchResult fills _couponList,
 * the customer panel and the paged coupon bars. ApplyCoupon only previews a coupon and stores it
 * in _couponApplied; btnUseCoupon_Click redeems it through LoadingForm and OrderBiz.UseCoupon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using Epos;
using Epos.DAL.Bean;
using Epos.DAL.Dao;
using Epos.DAL.Common;
using Epos.DAL.Biz;
using Epos.DAL.Model;
using EposControl;


namespace Epos_old.Forms
{
    public class CouponForm : Form
    {

        /// <summary>
        /// Holds the modal progress dialog. A new one is created for each search and for each
        /// redemption.
        /// </summary>
        private LoadingForm _loadingForm;

        /// <summary>
        /// Coupon list from the last successful search; it stays null until one succeeds. Paging,
        /// LoadCoupons and MatchCoupon all read this list.
        /// </summary>
        private List<CouponDownModel> _couponList;
        /// <summary>
        /// Coupon that ApplyCoupon last previewed. btnUseCoupon_Click redeems it only when its
        /// CpEtyId is above zero, and InitOrderInfo checks it to decide whether the redeem button
        /// is shown.
        /// </summary>
        private CouponDownModel _couponApplied;

        /// <summary>
        /// Zero-based page index. btnPrevious_Click and btnNext_Click change it, and
        /// InitCouponsInfo resets it to 0 for each new list.
        /// </summary>
        private int _pIndex;
        /// <summary>
        /// Number of coupon bars per page. RemoveCoupons also clears exactly five bar names, so
        /// both values must change together.
        /// </summary>
        private int _pSize = 5;
        /// <summary>
        /// Page count, which BindCouponPage recomputes each time a page is bound.
        /// </summary>
        private Int32 _pCount;

        public CouponForm()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// InitOrderInfo must run first because it resets the discount labels. If it ran after
        /// InitTabControl, it would wipe the preview that an automatically applied coupon had just
        /// written.
        /// </summary>
        private void CouponForm_Shown(object sender, EventArgs e)      
        {
            InitOrderInfo();
            InitTabControl();
        }

        /// <summary>
        /// Builds an inquiry from the order values and the selected tab. The two checkboxes map to
        /// Filter as 1 when only the first is checked, 2 when only the second is, 3 when both are
        /// and 0 when neither is.
        /// </summary>
        private void btnSearchCoupon_Click(object sender, EventArgs e)
        {
            CouponInquireModel cpiM = new CouponInquireModel();
            cpiM.CusStr = OrdersBean.CustomerPhone;
            cpiM.OrderCost = OrdersBean.OrderCost;
            cpiM.OrderType = OrdersBean.OrderType;
            cpiM.ShopId = Common.ShopId;

            switch (tabControl.SelectedIndex)
            {
                case 0:                  //Mobile Phone
                    // An empty result from CheckCellPhone is treated as an invalid number.
                    cpiM.SearchStr = Common.CheckCellPhone(txtBoxPhone.Text.Trim());  
                    if (cpiM.SearchStr.Length == 0)
                    {
                        var msgform = new MsgBoxForm(null, null, "Sorry", "Invalid mobile phone number.");
                        msgform.ShowDialog();
                        msgform.Dispose();
                        return;
                    }
                    // The SearchType codes are 1 for phone, 2 for code and 3 for email;
                    // HandleSearchResult and InitTabControl branch on the same values.
                    cpiM.SearchType = 1;                    
                    if (cbx1Phone.Checked && !cbx2Phone.Checked)
                    {
                        cpiM.Filter = 1;
                    }
                    else if (!cbx1Phone.Checked && cbx2Phone.Checked)
                    {
                        cpiM.Filter = 2;
                    }
                    else if (cbx1Phone.Checked && cbx2Phone.Checked)
                    {
                        cpiM.Filter = 3;
                    }
                    else
                    {
                        cpiM.Filter = 0;
                    }
          
                    break;
                case 1:                   //Coupon Code (filter value meanless here)
                    // Every digit zero becomes a lowercase letter o before the search is sent, so
                    // "AB0C0" is searched as "ABoCo". LoadCoupons reverses this for display.
                    cpiM.SearchStr = txtBoxCode.Text.Trim().Replace("0","o");  //replace(previous error all contain "0")
                    cpiM.SearchType = 2;
                    // A code search always asks for both available and unavailable coupons.
                    cpiM.Filter = 3;
                    break;
                case 2:                   //Email
                    cpiM.SearchStr = txtBoxEmail.Text.Trim();
                    if (!Common.CheckEmailFormat(cpiM.SearchStr))
                    {
                        var msgform = new MsgBoxForm(null, null, "Sorry", "Invalid Email address");
                        msgform.ShowDialog();
                        msgform.Dispose();
                        return;
                    }
                    cpiM.SearchType = 3;
                    if (cbx1Email.Checked && !cbx2Email.Checked)
                    {
                        cpiM.Filter = 1;
                    }
                    else if (!cbx1Email.Checked && cbx2Email.Checked)
                    {
                        cpiM.Filter = 2;
                    }
                    else if (cbx1Email.Checked && cbx2Email.Checked)
                    {
                        cpiM.Filter = 3;
                    }
                    else
                    {
                        cpiM.Filter = 0;
                    }
                    break;
            }
            // With neither checkbox ticked, the search is dropped without showing a message.
            if (cpiM.Filter == 0)
            {
                return;
            }
            SearchCoupon(cpiM);
        }


        /// <summary>
        /// Runs one search through LoadingForm and handles its result only if the dialog closes
        /// with OK.
        /// </summary>
        private void SearchCoupon(CouponInquireModel cpiM)
        {
            _loadingForm = new LoadingForm("Download Coupons", cpiM);
            _loadingForm.ShowDialog();
            if (_loadingForm.DialogResult == DialogResult.OK)
            {
                CouponDownResultModel cprM = _loadingForm.CouponDownResultM;
                // A successful result is stamped with the current time and stored in
                // OrdersBean.CouponDownResult, which InitTabControl reuses for up to 60 seconds.
                if (cprM != null && cprM.Re == 1)
                {
                    cprM.DownloadTime = DateTime.Now;
                    OrdersBean.CouponDownResult = cprM;
                }
                // Failed results are passed on as well; HandleSearchResult acts only when Re is 1.
                HandleSearchResult(cprM);
                
            }
            _loadingForm.Dispose();
        }


        /// <summary>
        /// Replaces the coupon list and goes back to page one, then reacts according to the search
        /// type. A phone search shows a message when there are no coupons or no customer, and
        /// applies the coupon automatically when there is exactly one. A code search applies the
        /// first coupon or shows a message. An email search only reports a message when no customer
        /// was found.
        /// </summary>
        private void HandleSearchResult(CouponDownResultModel cprM)
        {
            if (cprM.Re == 1)
            {
                _couponList = cprM.CpList;

                InitCouponsInfo(); 
                if (cprM.Cpim.SearchType == 1)      //mobile phone
                {
                    // Sets the phone checkboxes to the filter the result was fetched with, so a
                    // cached result shows its own filter.
                    if (cprM.Cpim.Filter == 1) { cbx1Phone.Checked = true; cbx2Phone.Checked = false; }
                    else if (cprM.Cpim.Filter == 2) { cbx1Phone.Checked = false; cbx2Phone.Checked = true; }
                    else if (cprM.Cpim.Filter == 3) { cbx1Phone.Checked = true; cbx2Phone.Checked = true; }

                    if (cprM.CpList.Count == 0 || cprM.Cm.Id == 0)
                    {
                        var msgform = new MsgBoxForm(null, null, "Sorry", cprM.ResultStr);
                        msgform.ShowDialog();
                        msgform.Dispose();
                    }
                    else if (cprM.CpList.Count == 1)
                    {
                        ApplyCoupon(cprM.CpList[0]);
                    }
                }
                else if (cprM.Cpim.SearchType == 2) //coupon code
                {
                    if (cprM.CpList.Count > 0 )
                    {
                        ApplyCoupon(cprM.CpList[0]);
                    }
                    else
                    {
                        var msgform = new MsgBoxForm(null, null, "Sorry", cprM.ResultStr);
                        msgform.ShowDialog();
                        msgform.Dispose();
                    }
                }
                else if(cprM.Cpim.SearchType == 3)  //email
                {
                    // An email result with no customer but an empty ResultStr shows no message.
                    if (cprM.Cm.Id == 0 && cprM.ResultStr.Length > 0)
                    {
                        var msgform = new MsgBoxForm(null, null, "Sorry", cprM.ResultStr);
                        msgform.ShowDialog();
                        msgform.Dispose();
                    }
                }

                // A customer Id above zero means customer details came back; otherwise the panel
                // is hidden.
                if (cprM.Cm.Id > 0)  //contain customer info
                {
                    InitCustomerInfo(cprM.Cm);
                }
                else
                {
                    pnlCustomerIno.Hide();
                }
            }
        }


        //side effect-------
        //if mobile phone number already set. choose it and download coupons
        private void InitTabControl()
        {
            //first time
            txtBoxPhone.GotFocus += new EventHandler(txtBox_GotFocus);
            // The focus handlers manage the placeholder text for all three search boxes.
            txtBoxPhone.LostFocus += new EventHandler(txtBox_LostFocus);
            txtBoxCode.GotFocus += new EventHandler(txtBox_GotFocus);
            txtBoxCode.LostFocus += new EventHandler(txtBox_LostFocus);
            txtBoxEmail.GotFocus += new EventHandler(txtBox_GotFocus);
            txtBoxEmail.LostFocus += new EventHandler(txtBox_LostFocus);

            // If the order's phone number does not pass CheckCellPhone, the code tab is selected
            // and no automatic search runs.
            string cleanPhone = Common.CheckCellPhone(OrdersBean.CustomerPhone) ; 
            if(cleanPhone.Length == 0)
            {
                tabControl.SelectTab(1);
                tabControl.Focus(); 
                return;
            }
 
            // The box shows the phone number as entered on the order, while the search uses the
            // cleaned form.
            txtBoxPhone.Text = OrdersBean.CustomerPhone;

            CouponDownResultModel cprM = OrdersBean.CouponDownResult;
            if(cprM != null  && cprM.Re ==1)
            { 
                // A cached result is reused only if it was a phone search for the same cleaned
                // number and was downloaded less than 60 seconds ago. For example, a result
                // fetched 45 seconds earlier is reused, but one fetched 65 seconds earlier
                // triggers a new download.
                if(cprM.Cpim.SearchType == 1 && cprM.Cpim.SearchStr == cleanPhone)
                {
                    if (cprM.DownloadTime > DateTime.Now.AddSeconds(-60)) //in 60 seconds
                    {
                        HandleSearchResult(cprM); //no need to download twice.
                        return;
                    }
                }
            }
            // This automatic phone search leaves Filter unset, unlike the button-driven search.
            CouponInquireModel cpiM = new CouponInquireModel();
            cpiM.SearchType = 1; cpiM.SearchStr = cleanPhone; 
            cpiM.CusStr = OrdersBean.CustomerPhone;
            cpiM.OrderCost = OrdersBean.OrderCost;
            cpiM.OrderType = OrdersBean.OrderType;
            cpiM.ShopId = Common.ShopId;

            SearchCoupon(cpiM);
        }


        /// <summary>
        /// Fills the customer panel and hides it when there is no customer.
        /// </summary>
        private void InitCustomerInfo(CustomerModel cm)
        {
            if (cm == null || cm.Id == 0)
            {
                pnlCustomerIno.Hide();
                return;
            }
            pnlCustomerIno.Show();
            lblUserName.Text = cm.Name;
            lblEmail.Text = cm.Email;
            lblPhone.Text = cm.Phone;

            // The setting must hold a boxed short equal to 1 to enable masking; a boxed int 1 does
            // not compare equal under Equals.
            if (LocalBean.Gc(104, "IntFlag").Equals((short)1))     //short int flag
            {
                if (lblPhone.Text.Length > 0)
                {
                    // Replaces the last three characters with asterisks, so "0871234567" becomes
                    // "0871234***".
                    lblPhone.Text = lblPhone.Text.Substring(0, lblPhone.Text.Length - 3) + "***";
                }
                if (lblEmail.Text.Length > 0)
                {
                    int iAt = lblEmail.Text.IndexOf('@');
                    int iDot = lblEmail.Text.Substring(iAt + 1).IndexOf('.') + iAt;
                    lblEmail.Text = lblEmail.Text.Substring(0, iAt + 1) + "***" + lblEmail.Text.Substring(iDot + 1);
                }
            }
        }


        /// <summary>
        /// Resets the summary to the undiscounted order total. If OrdersBean.CpUsed shows that a
        /// coupon is already redeemed on the order, it redraws that discount and offers only the
        /// undo button.
        /// </summary>
        private void InitOrderInfo()
        {
            lblCouponInfo.Text = "";
            lblOrderTotal.Text = string.Format("€ {0:N}", OrdersBean.OrderCost);
            lblOrderDiscount.Text = string.Format("€ -{0:N}", 0);
            lblOrderFinal.Text = string.Format("€ {0:N}", OrdersBean.OrderCost);

            if (OrdersBean.CpUsed.CpEtyId > 0) {
                btnUseCoupon.Visible = false;
                btnUndoCouponUse.Visible = true;
                // A rate takes priority over a fixed value when both are positive. The rate is a
                // fraction: 0.1 shows as a 10% label, and on a 30.00 order the discount is 3.00
                // and the final total 27.00.
                if (OrdersBean.CpUsed.Rate > 0)
                {
                    lblCouponInfo.Text = String.Format("{0:P} Off Per Purchase", OrdersBean.CpUsed.Rate);
                    lblOrderDiscount.Text = string.Format("€ -{0:N}", (OrdersBean.CpUsed.Rate * OrdersBean.OrderCost));
                    lblOrderFinal.Text = string.Format("€ {0:N}", (OrdersBean.OrderCost - OrdersBean.CpUsed.Rate * OrdersBean.OrderCost));
                }
                else if (OrdersBean.CpUsed.Value > 0)
                {
                    lblCouponInfo.Text = String.Format("{0:N} Euro Off Per Purchase", OrdersBean.CpUsed.Value);
                    // A fixed discount is capped at the order cost. A value of 40 on a 30.00 order
                    // gives a discount of 30.00 and a final total of 0.00.
                    var discount = OrdersBean.CpUsed.Value > OrdersBean.OrderCost ? OrdersBean.OrderCost : OrdersBean.CpUsed.Value;
                    lblOrderDiscount.Text = string.Format("€ -{0:N}", discount);
                    lblOrderFinal.Text = string.Format("€ {0:N}", (OrdersBean.OrderCost - discount));
                }
            }
            else
            {
                btnUndoCouponUse.Visible = false;
                // With nothing redeemed, the redeem button is shown only if a coupon has been
                // previewed. This matters after an undo, which calls back into this method.
                if (_couponApplied != null && _couponApplied.CpEtyId > 0)
                {
                    btnUseCoupon.Visible = true;
                }
                else
                {
                    btnUseCoupon.Visible = false;
                }
            }

        }

        
        /// <summary>
        /// Shows the table header and paging controls only when there are coupons. BindCouponPage
        /// then hides whichever arrows do not apply.
        /// </summary>
        private void InitCouponsInfo()
        {
            if (_couponList != null && _couponList.Count > 0)
            {
                pnlCouponTitle.Visible = btnPrevious.Visible = btnNext.Visible = lblCurrentPage.Visible = true ;
                _pIndex = 0;  //Init Page No
                BindCouponPage();
            }
            else
            {
                pnlCouponTitle.Visible = btnPrevious.Visible = btnNext.Visible = lblCurrentPage.Visible = false ;
                RemoveCoupons();
            }
        }


        private void BindCouponPage()
        {                                 
            // Rounds the page count up. With 12 coupons and 5 per page, 12 / 5 = 2 and the
            // remainder 2 adds one page, giving 3 pages; with exactly 10 coupons there are 2.
            Int32 mod = _couponList.Count % _pSize;
            mod = mod > 0 ? 1 : 0;
            _pCount = _couponList.Count / _pSize + mod;

            // The page label is one-based, for example "1/3" on the first page.
            lblCurrentPage.Text = _pIndex + 1 + "/" + _pCount;
            btnNext.Visible = _pCount > _pIndex + 1;
            btnPrevious.Visible = _pIndex > 0;

            LoadCoupons();
        }


        /// <summary>
        /// Rebuilds the bars for the current page. It scans the whole list and collects items from
        /// _pIndex*_pSize through (_pIndex+1)*_pSize-1, so page index 1 of 12 coupons takes items 5
        /// to 9 and page index 2 takes items 10 and 11.
        /// </summary>
        private void LoadCoupons()
        {
            RemoveCoupons();
            List<CouponDownModel> couponsToShow = new List<CouponDownModel>();   //may less than _pSize
            int i;
            int beginIndex, endIndex;
            for (i = 0; i < _couponList.Count; i++)
            {
                beginIndex = _pIndex * _pSize;
                endIndex = (_pIndex + 1) * _pSize - 1;
                if (i >= beginIndex)
                {
                    couponsToShow.Add(_couponList[i]);
                    if (i == endIndex) break;
                }
            }
            i = 0;

            Int32 cpBarX = pnlCouponTitle.Location.X;
            Int32 cpBarY = pnlCouponTitle.Location.Y + pnlCouponTitle.Height + 1;
            foreach (CouponDownModel coupon in couponsToShow)
            {
                CouponInfoBar cpBar = new CouponInfoBar();
                // The No. column shows the coupon's one-based position in the full list, not its
                // row on the page.
                cpBar.Number = (_couponList.IndexOf(coupon) + 1).ToString();               
                // Bars are named cpBar0 to cpBar4 by row, which is how RemoveCoupons finds them.
                cpBar.Name = "cpBar" + i;
                // Turns the letter o back into the digit zero, undoing the replacement made for
                // code searches.
                cpBar.Code = coupon.Code.Replace("o", "0");
                cpBar.CpEtyId = coupon.CpEtyId;
                cpBar.ClassId = coupon.ClassId;
                // ClassId 1 means a percentage rate and 2 a fixed value; any other class shows a
                // discount of 0.
                cpBar.Discount = coupon.ClassId == 1 ? coupon.Rate : (coupon.ClassId == 2 ? coupon.Value : 0);

                string keyInfo = "";
                string detailInfo = "";
                // Availability is checked per bar. Only available bars get an Apply click handler,
                // so Apply on an unavailable bar does nothing here.
                var ok = CouponDao.CheckCouponAvailable(coupon, out keyInfo, out detailInfo); 
                cpBar.IsAvailabel = ok;
                cpBar.AvailableStr = detailInfo;
                 
     
                cpBar.Period = String.Format("{0:dd/MMM/yyyy}", coupon.StartDate) + "-- " + String.Format("{0:dd/MMM/yyyy}", coupon.EndDate); ;
                this.Controls.Add(cpBar);
                // Rows sit 46 pixels apart, starting one pixel below the header panel.
                cpBar.Location = new Point(cpBarX, cpBarY + i * (42+4));

                //event
                LinkLabel linkLblDetail = (LinkLabel)cpBar.Controls.Find("linkLblDetail", false)[0];
                linkLblDetail.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblDetail_LinkClicked);

                Button btnApply = (Button)cpBar.Controls.Find("btnApply", false)[0];
                if (ok)
                {
                    btnApply.Click += new EventHandler(btnApply_Click);
                }

                i++;
            }
        }


        //remove 
        private void RemoveCoupons()
        {
            // Removing a name that is absent does nothing, so this is safe to call when fewer than
            // five bars exist.
            for (int i = 0; i < 5; i++)
            {
                this.Controls.RemoveByKey("cpBar" + i);
            }
        }


        //click button  check() apply()
        private void ApplyCoupon(CouponDownModel cpdM)
        {
            // Only one coupon can be redeemed per order, so a preview is refused until the
            // existing one is undone.
            if (OrdersBean.CpUsed.CpEtyId > 0)   //another coupon already applied
            {
                
                var msgform = new MsgBoxForm(null, null, "Sorry", "Another coupon already redeemed to this order, undo that coupon redeeming first.");
                msgform.ShowDialog();
                msgform.Dispose();
                return;
            }

            string keyInfo = ""; string detailInfo = "";
            if (CouponDao.CheckCouponAvailable(cpdM, out keyInfo, out detailInfo))
            {
                // The check can pass with a key other than "Available"; that key is shown as a
                // notice, but the preview still goes ahead.
                if (keyInfo != "Available")    //When same coupon apply 2+ times in 1 orders
                {
                    var msgFormx = new MsgBoxForm(null, null, "Sorry", keyInfo);
                    msgFormx.ShowDialog();
                    msgFormx.Dispose();
                   
                }


                if (cpdM.ClassId == 1)
                {
                    lblCouponInfo.Text = String.Format("{0:P} Off Per Purchase.", cpdM.Rate);
                    // The discount is rounded to two places. A rate of 0.15 on 19.99 gives 2.9985,
                    // shown as 3.00, and a final total of 16.9915, shown as 16.99.
                    lblOrderDiscount.Text = String.Format("€ -{0:N}",Math.Round(cpdM.Rate * OrdersBean.OrderCost,2));
                    lblOrderFinal.Text = String.Format("€ {0:N}",Math.Round(OrdersBean.OrderCost - cpdM.Rate * OrdersBean.OrderCost,2));
                }
                else if (cpdM.ClassId == 2)
                {
                    // {0:C2} uses the current culture's currency symbol, while the other labels
                    // hard-code the euro sign.
                    lblCouponInfo.Text = String.Format("{0:C2} Off Per Purchase.", cpdM.Value);
                    Decimal discount = cpdM.Value > OrdersBean.OrderCost ? OrdersBean.OrderCost : cpdM.Value;
                    lblOrderDiscount.Text = String.Format("€ -{0:N}", Math.Round(discount,2));
                    lblOrderFinal.Text = String.Format("€ {0:N}", Math.Round(OrdersBean.OrderCost - discount, 2));
                }
                // This only previews the coupon. Nothing is written to the order until
                // btnUseCoupon_Click runs.
                _couponApplied = cpdM;
                btnUseCoupon.Visible = true;
                btnUndoCouponUse.Visible = false;
                return;
            }
            else
            {
                // An unavailable coupon gets a message with a terms link. TermsLink_Click sets the
                // message box's result to OK, and that result opens CouponTermsForm.
                Label lblBottom = new Label();
                lblBottom.Name = "lblBottom";
                lblBottom.Text = "Please check the";
                lblBottom.Font = new Font("Arial", 10, FontStyle.Regular);
                lblBottom.AutoSize = true;
                LinkLabel linkLblBottom = new LinkLabel();
                linkLblBottom.Name = "linkLblBottom";
                linkLblBottom.Text = "Terms & Condition";
                linkLblBottom.Font = new Font("Arial", 10, FontStyle.Underline);
                linkLblBottom.AutoSize = true;
                linkLblBottom.LinkClicked += new LinkLabelLinkClickedEventHandler(TermsLink_Click);
                var msgform = new MsgBoxForm(lblBottom, linkLblBottom, "Sorry", keyInfo);
                msgform.ShowDialog();
                if (msgform.DialogResult == DialogResult.OK)
                {
                    var tf = new CouponTermsForm(cpdM);
                    tf.ShowDialog();
                    tf.Dispose();
                }
                msgform.Dispose();
            }


        }


        /// <summary>
        /// Finds the first coupon in _couponList with the bar's CpEtyId and returns null when none
        /// matches.
        /// </summary>
        private CouponDownModel MatchCoupon(CouponInfoBar cpBar)
        {
            CouponDownModel cpM = null;
            foreach(CouponDownModel cpdM in _couponList){
                if(cpdM.CpEtyId == cpBar.CpEtyId)
                {
                    cpM = cpdM;
                    break;
                }
            }
            return cpM;
        }
        #region event

        #region 翻页按钮
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Back and next are hidden at the ends by BindCouponPage, which keeps _pIndex between
            // 0 and _pCount-1.
            _pIndex--;
            BindCouponPage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            _pIndex++;
            BindCouponPage();
        }


        #endregion

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The button's Parent is the bar itself, because LoadCoupons took the button from the
            // bar's direct children.
            CouponInfoBar cpBar = (CouponInfoBar)((Button)sender).Parent;
            CouponDownModel cpdM = MatchCoupon(cpBar);      //  ugly codes
            ApplyCoupon(cpdM);
        }


        private void TermsLink_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Expects the link to sit directly on the message form. Setting DialogResult on a
            // modal form closes it.
            var frm = (Form)((Control)sender).Parent;
            frm.DialogResult = DialogResult.OK;
        }

        private void linkLblDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CouponInfoBar cpBar = (CouponInfoBar)((LinkLabel)sender).Parent;
            CouponDownModel cpdM = MatchCoupon(cpBar);
            var tf = new CouponTermsForm(cpdM);
            tf.ShowDialog();
            tf.Dispose();
        }


        #region txtBox focus
        private void txtBox_GotFocus(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            // Placeholder text is cleared only when it is exactly the default. Clearing the phone
            // placeholder also ticks both phone filters.
            if (txtBox.Name == "txtBoxPhone" && txtBox.Text == "Enter Mobile Phone Number Here")
            {
                txtBox.Text = "";
                cbx1Phone.Checked = cbx2Phone.Checked = true;
            }
            if (txtBox.Name == "txtBoxCode" && txtBox.Text == "Enter Coupon Code Here")
            {
                txtBox.Text = "";
            }
            if (txtBox.Name == "txtBoxEmail" && txtBox.Text == "Enter Email Address Here")
            {
                txtBox.Text = "";
            }
            // A lighter background marks the focused box.
            txtBox.BackColor = Color.FromArgb(240, 240, 240);
        }
        private void txtBox_LostFocus(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            // Only a blank box gets its placeholder and darker background back; a box with typed
            // text keeps its lighter focus color.
            if (txtBox.Text.Trim() == "")
            {
                if (txtBox.Name == "txtBoxPhone")
                {
                    txtBox.Text = "Enter Mobile Phone Number Here";
                }
                if (txtBox.Name == "txtBoxCode")
                {
                    txtBox.Text = "Enter Coupon Code Here";
                }
                if (txtBox.Name == "txtBoxEmail")
                {
                    txtBox.Text = "Enter Email Address Here";
                }

                txtBox.BackColor = Color.FromArgb(218, 218, 218);
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// Redeems the previewed coupon. LoadingForm reports UseCouponResult, and on success
        /// OrderBiz.UseCoupon records the coupon on the order and this form closes with OK.
        /// </summary>
        private void btnUseCoupon_Click(object sender, EventArgs e)
        {
            if (_couponApplied != null && _couponApplied.CpEtyId > 0)
            {
                _loadingForm = new LoadingForm("Use Coupon", _couponApplied);
                _loadingForm.ShowDialog();
                if (_loadingForm.DialogResult == DialogResult.OK)
                {
                    if (_loadingForm.UseCouponResult == true)
                    {
                        OrderBiz.UseCoupon(OrdersBean.OrderId, _couponApplied, 1); 
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        var msgform = new MsgBoxForm(null, null, "Sorry", "Redeem failed");
                        msgform.ShowDialog();
                        msgform.Dispose();
                    }
                }
                else if (_loadingForm.DialogResult == DialogResult.Cancel)
                {
                    _loadingForm.Dispose();
                } 
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form as cancelled without touching the order.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnUndoCouponUse_Click(object sender, EventArgs e)
        {
            // After the undo, InitOrderInfo redraws the totals. The redeem button comes back if
            // _couponApplied still holds a preview.
            OrderBiz.UndoCouponUse(OrdersBean.OrderId, 1);
            InitOrderInfo();
        }



        #region Form Designer


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that have no parent control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CouponForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbx2Phone = new System.Windows.Forms.CheckBox();
            this.cbx1Phone = new System.Windows.Forms.CheckBox();
            this.btnSearchbyPhone = new EposControl.ButtonGreen();
            this.txtBoxPhone = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSearchByCode = new EposControl.ButtonGreen();
            this.txtBoxCode = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cbx2Email = new System.Windows.Forms.CheckBox();
            this.cbx1Email = new System.Windows.Forms.CheckBox();
            this.txtBoxEmail = new System.Windows.Forms.TextBox();
            this.btnSearchByEmail = new EposControl.ButtonGreen();
            this.pnlCustomerIno = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnUndoCouponUse = new EposControl.ButtonGray();
            this.btnUseCoupon = new EposControl.ButtonGreen();
            this.line1 = new EposControl.Line();
            this.lblCouponInfo = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblOrderFinal = new System.Windows.Forms.Label();
            this.lblOrderDiscount = new System.Windows.Forms.Label();
            this.lblOrderTotal = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.pnlCouponTitle = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnBack = new EposControl.ButtonBack();
            this.btnPrevious = new EposControl.ButtonGreen();
            this.btnNext = new EposControl.ButtonGreen();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlCustomerIno.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlCouponTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Font = new System.Drawing.Font("Arial", 14F);
            this.tabControl.Location = new System.Drawing.Point(26, 41);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(455, 142);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.tabPage1.Controls.Add(this.cbx2Phone);
            this.tabPage1.Controls.Add(this.cbx1Phone);
            this.tabPage1.Controls.Add(this.btnSearchbyPhone);
            this.tabPage1.Controls.Add(this.txtBoxPhone);
            this.tabPage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tabPage1.Location = new System.Drawing.Point(4, 31);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(447, 107);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Mobile Phone";
            // 
            // cbx2Phone
            // 

            this.cbx2Phone.AutoSize = true;
           
            this.cbx2Phone.Location = new System.Drawing.Point(135, 70);
            this.cbx2Phone.Name = "cbx2Phone";
            this.cbx2Phone.Size = new System.Drawing.Size(125, 26);
            this.cbx2Phone.TabIndex = 3;
            this.cbx2Phone.Text = "Unavailable";
            this.cbx2Phone.UseVisualStyleBackColor = true;
            // 
            // cbx1Phone
            // 

            this.cbx1Phone.AutoSize = true;
 
            this.cbx1Phone.Checked = true;
            this.cbx1Phone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx1Phone.Location = new System.Drawing.Point(12, 70);
            this.cbx1Phone.Name = "cbx1Phone";
            this.cbx1Phone.Size = new System.Drawing.Size(105, 26);
            this.cbx1Phone.TabIndex = 2;
            this.cbx1Phone.Text = "Available";
            this.cbx1Phone.UseVisualStyleBackColor = true;
            // 
            // btnSearchbyPhone
            // 
            this.btnSearchbyPhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(140)))), ((int)(((byte)(73)))));
            this.btnSearchbyPhone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchbyPhone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchbyPhone.FlatAppearance.BorderSize = 0;
            this.btnSearchbyPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchbyPhone.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnSearchbyPhone.ForeColor = System.Drawing.Color.White;
            this.btnSearchbyPhone.Location = new System.Drawing.Point(330, 14);
            this.btnSearchbyPhone.Name = "btnSearchbyPhone";
            this.btnSearchbyPhone.Size = new System.Drawing.Size(100, 50);
            this.btnSearchbyPhone.TabIndex = 1;
            this.btnSearchbyPhone.Text = "Search";
            this.btnSearchbyPhone.UseVisualStyleBackColor = false;
            this.btnSearchbyPhone.Click += new System.EventHandler(this.btnSearchCoupon_Click);
            // 
            // txtBoxPhone
            // 
            this.txtBoxPhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtBoxPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.txtBoxPhone.Location = new System.Drawing.Point(10, 14);
            this.txtBoxPhone.Multiline = true;
            this.txtBoxPhone.Name = "txtBoxPhone";
            this.txtBoxPhone.Size = new System.Drawing.Size(300, 50);
            this.txtBoxPhone.TabIndex = 0;
            this.txtBoxPhone.Text = "Enter Mobile Phone Number Here";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.tabPage2.Controls.Add(this.btnSearchByCode);
            this.tabPage2.Controls.Add(this.txtBoxCode);
            this.tabPage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tabPage2.Location = new System.Drawing.Point(4, 31);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(447, 107);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Coupon Code";
            // 
            // btnSearchByCode
            // 
            this.btnSearchByCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(140)))), ((int)(((byte)(73)))));
            this.btnSearchByCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchByCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchByCode.FlatAppearance.BorderSize = 0;
            this.btnSearchByCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchByCode.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnSearchByCode.ForeColor = System.Drawing.Color.White;
            this.btnSearchByCode.Location = new System.Drawing.Point(330, 14);
            this.btnSearchByCode.Name = "btnSearchByCode";
            this.btnSearchByCode.Size = new System.Drawing.Size(100, 50);
            this.btnSearchByCode.TabIndex = 3;
            this.btnSearchByCode.Text = "Search";
            this.btnSearchByCode.UseVisualStyleBackColor = false;
            this.btnSearchByCode.Click += new System.EventHandler(this.btnSearchCoupon_Click);
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.txtBoxCode.Location = new System.Drawing.Point(10, 14);
            this.txtBoxCode.Multiline = true;
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Size = new System.Drawing.Size(300, 50);
            this.txtBoxCode.TabIndex = 2;
            this.txtBoxCode.Text = "Enter Coupon Code Here";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.tabPage3.Controls.Add(this.cbx2Email);
            this.tabPage3.Controls.Add(this.cbx1Email);
            this.tabPage3.Controls.Add(this.txtBoxEmail);
            this.tabPage3.Controls.Add(this.btnSearchByEmail);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tabPage3.Location = new System.Drawing.Point(4, 31);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(447, 107);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "E-mail";
            // 
            // cbx2Email
            // 

            this.cbx2Email.AutoSize = true;
            this.cbx2Email.Checked = true;
            this.cbx2Email.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx2Email.Location = new System.Drawing.Point(135, 70);
            this.cbx2Email.Name = "cbx2Email";
            this.cbx2Email.Size = new System.Drawing.Size(125, 26);
            this.cbx2Email.TabIndex = 5;
            this.cbx2Email.Text = "Unavailable";
            this.cbx2Email.UseVisualStyleBackColor = true;
            // 
            // cbx1Email
            // 

            this.cbx1Email.AutoSize = true;
            this.cbx1Email.Checked = true;
            this.cbx1Email.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx1Email.Location = new System.Drawing.Point(12, 70);
            this.cbx1Email.Name = "cbx1Email";
            this.cbx1Email.Size = new System.Drawing.Size(105, 26);
            this.cbx1Email.TabIndex = 4;
            this.cbx1Email.Text = "Available";
            this.cbx1Email.UseVisualStyleBackColor = true;
            // 
            // txtBoxEmail
            // 
            this.txtBoxEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtBoxEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.txtBoxEmail.Location = new System.Drawing.Point(10, 14);
            this.txtBoxEmail.Multiline = true;
            this.txtBoxEmail.Name = "txtBoxEmail";
            this.txtBoxEmail.Size = new System.Drawing.Size(300, 50);
            this.txtBoxEmail.TabIndex = 2;
            this.txtBoxEmail.Text = "Enter Email Address Here";
            // 
            // btnSearchByEmail
            // 
            this.btnSearchByEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(140)))), ((int)(((byte)(73)))));
            this.btnSearchByEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchByEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchByEmail.FlatAppearance.BorderSize = 0;
            this.btnSearchByEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchByEmail.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnSearchByEmail.ForeColor = System.Drawing.Color.White;
            this.btnSearchByEmail.Location = new System.Drawing.Point(330, 14);
            this.btnSearchByEmail.Name = "btnSearchByEmail";
            this.btnSearchByEmail.Size = new System.Drawing.Size(100, 50);
            this.btnSearchByEmail.TabIndex = 3;
            this.btnSearchByEmail.Text = "Search";
            this.btnSearchByEmail.UseVisualStyleBackColor = false;
            this.btnSearchByEmail.Click += new System.EventHandler(this.btnSearchCoupon_Click);
            // 
            // pnlCustomerIno
            // 
            this.pnlCustomerIno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pnlCustomerIno.Controls.Add(this.label3);
            this.pnlCustomerIno.Controls.Add(this.label2);
            this.pnlCustomerIno.Controls.Add(this.lblPhone);
            this.pnlCustomerIno.Controls.Add(this.lblEmail);
            this.pnlCustomerIno.Controls.Add(this.lblUserName);
            this.pnlCustomerIno.Controls.Add(this.label1);
            this.pnlCustomerIno.Font = new System.Drawing.Font("Arial", 14F);
            this.pnlCustomerIno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.pnlCustomerIno.Location = new System.Drawing.Point(30, 211);
            this.pnlCustomerIno.Name = "pnlCustomerIno";
            this.pnlCustomerIno.Size = new System.Drawing.Size(451, 127);
            this.pnlCustomerIno.TabIndex = 1;
            this.pnlCustomerIno.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(32, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 22);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mobile:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(32, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "Email:";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(131, 88);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(152, 22);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "00000000000***";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(131, 49);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(137, 22);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "user@*****.com";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(131, 17);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(111, 22);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Sample Customer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(32, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.panel2.Controls.Add(this.btnUndoCouponUse);
            this.panel2.Controls.Add(this.btnUseCoupon);
            this.panel2.Controls.Add(this.line1);
            this.panel2.Controls.Add(this.lblCouponInfo);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblOrderFinal);
            this.panel2.Controls.Add(this.lblOrderDiscount);
            this.panel2.Controls.Add(this.lblOrderTotal);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Font = new System.Drawing.Font("Arial", 16F);
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel2.Location = new System.Drawing.Point(509, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 300);
            this.panel2.TabIndex = 2;
            // 
            // btnUndoCouponUse
            // 
            this.btnUndoCouponUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.btnUndoCouponUse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUndoCouponUse.FlatAppearance.BorderSize = 0;
            this.btnUndoCouponUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUndoCouponUse.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnUndoCouponUse.ForeColor = System.Drawing.Color.White;
            this.btnUndoCouponUse.Location = new System.Drawing.Point(59, 232);
            this.btnUndoCouponUse.Name = "btnUndoCouponUse";
            this.btnUndoCouponUse.Size = new System.Drawing.Size(360, 50);
            this.btnUndoCouponUse.TabIndex = 3;
            this.btnUndoCouponUse.Text = "Undo Coupon Redeeming";
            this.btnUndoCouponUse.UseVisualStyleBackColor = false;
            this.btnUndoCouponUse.Visible = false;
            this.btnUndoCouponUse.Click += new System.EventHandler(this.btnUndoCouponUse_Click);
            // 
            // btnUseCoupon
            // 
            this.btnUseCoupon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(140)))), ((int)(((byte)(73)))));
            this.btnUseCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUseCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUseCoupon.FlatAppearance.BorderSize = 0;
            this.btnUseCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUseCoupon.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnUseCoupon.ForeColor = System.Drawing.Color.White;
            this.btnUseCoupon.Location = new System.Drawing.Point(60, 232);
            this.btnUseCoupon.Name = "btnUseCoupon";
            this.btnUseCoupon.Size = new System.Drawing.Size(360, 50);
            this.btnUseCoupon.TabIndex = 2;
            this.btnUseCoupon.Text = "Redeem Coupon and Return";
            this.btnUseCoupon.UseVisualStyleBackColor = false;
            this.btnUseCoupon.Click += new System.EventHandler(this.btnUseCoupon_Click);
            // 
            // line1
            // 

            this.line1.BackColor = System.Drawing.Color.Black;
            this.line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line1.Location = new System.Drawing.Point(60, 160);
            this.line1.Margin = new System.Windows.Forms.Padding(12288);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(360, 2);
            this.line1.TabIndex = 1;
            // 
            // lblCouponInfo
            // 
            this.lblCouponInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(113)))), ((int)(((byte)(103)))));
            this.lblCouponInfo.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.lblCouponInfo.ForeColor = System.Drawing.Color.White;
            this.lblCouponInfo.Location = new System.Drawing.Point(1, 0);
            this.lblCouponInfo.Name = "lblCouponInfo";
            this.lblCouponInfo.Size = new System.Drawing.Size(478, 40);
            this.lblCouponInfo.TabIndex = 0;
            this.lblCouponInfo.Text = "2.00 Off Per Purchase";
            this.lblCouponInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(60, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(186, 25);
            this.label10.TabIndex = 0;
            this.label10.Text = "Final Total:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(60, 115);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(186, 25);
            this.label9.TabIndex = 0;
            this.label9.Text = "Coupon Discount:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrderFinal
            // 
            this.lblOrderFinal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(76)))), ((int)(((byte)(60)))));
            this.lblOrderFinal.Location = new System.Drawing.Point(250, 184);
            this.lblOrderFinal.Name = "lblOrderFinal";
            this.lblOrderFinal.Size = new System.Drawing.Size(170, 25);
            this.lblOrderFinal.TabIndex = 0;
            this.lblOrderFinal.Text = "€ 30.00";
            this.lblOrderFinal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrderDiscount
            // 
            this.lblOrderDiscount.Location = new System.Drawing.Point(250, 115);
            this.lblOrderDiscount.Name = "lblOrderDiscount";
            this.lblOrderDiscount.Size = new System.Drawing.Size(170, 25);
            this.lblOrderDiscount.TabIndex = 0;
            this.lblOrderDiscount.Text = "€ -5.00";
            this.lblOrderDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrderTotal
            // 
            this.lblOrderTotal.Location = new System.Drawing.Point(250, 67);
            this.lblOrderTotal.Name = "lblOrderTotal";
            this.lblOrderTotal.Size = new System.Drawing.Size(170, 25);
            this.lblOrderTotal.TabIndex = 0;
            this.lblOrderTotal.Text = "€ 30.00";
            this.lblOrderTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(60, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(186, 25);
            this.label8.TabIndex = 0;
            this.label8.Text = "Order Total:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
            this.lblCurrentPage.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCurrentPage.ForeColor = System.Drawing.Color.White;
            this.lblCurrentPage.Location = new System.Drawing.Point(865, 691);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(40, 40);
            this.lblCurrentPage.TabIndex = 4;
            this.lblCurrentPage.Text = "1/2";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCurrentPage.Visible = false;
            // 
            // pnlCouponTitle
            // 
            this.pnlCouponTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.pnlCouponTitle.Controls.Add(this.label20);
            this.pnlCouponTitle.Controls.Add(this.label19);
            this.pnlCouponTitle.Controls.Add(this.label18);
            this.pnlCouponTitle.Controls.Add(this.label17);
            this.pnlCouponTitle.Controls.Add(this.label16);
            this.pnlCouponTitle.Controls.Add(this.label15);
            this.pnlCouponTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.pnlCouponTitle.Location = new System.Drawing.Point(29, 373);
            this.pnlCouponTitle.Name = "pnlCouponTitle";
            this.pnlCouponTitle.Size = new System.Drawing.Size(960, 45);
            this.pnlCouponTitle.TabIndex = 5;
            this.pnlCouponTitle.Visible = false;
            // 
            // label20
            // 
            this.label20.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label20.Location = new System.Drawing.Point(664, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(190, 45);
            this.label20.TabIndex = 0;
            this.label20.Text = "Terms and Conditions";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label19.Location = new System.Drawing.Point(455, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(169, 45);
            this.label19.TabIndex = 0;
            this.label19.Text = "Valid Date";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label18.Location = new System.Drawing.Point(351, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 45);
            this.label18.TabIndex = 0;
            this.label18.Text = "Status";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label17.Location = new System.Drawing.Point(241, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 45);
            this.label17.TabIndex = 0;
            this.label17.Text = "Discount";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label16.Location = new System.Drawing.Point(64, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(132, 45);
            this.label16.TabIndex = 0;
            this.label16.Text = "Coupon Code";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label15.Location = new System.Drawing.Point(12, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 45);
            this.label15.TabIndex = 0;
            this.label15.Text = "No.";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Location = new System.Drawing.Point(980, 1);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(37, 34);
            this.btnBack.TabIndex = 7;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(140)))), ((int)(((byte)(73)))));
            this.btnPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious.FlatAppearance.BorderSize = 0;
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnPrevious.ForeColor = System.Drawing.Color.White;
            this.btnPrevious.Location = new System.Drawing.Point(809, 691);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(40, 40);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "<";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(140)))), ((int)(((byte)(73)))));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(921, 691);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(40, 40);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // CouponForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pnlCouponTitle);
            this.Controls.Add(this.lblCurrentPage);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlCustomerIno);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CouponForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.CouponForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.pnlCustomerIno.ResumeLayout(false);
            this.pnlCustomerIno.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlCouponTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txtBoxPhone;
        private System.Windows.Forms.TextBox txtBoxCode;
        private System.Windows.Forms.TextBox txtBoxEmail;
        private System.Windows.Forms.Panel pnlCustomerIno;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCouponInfo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblOrderFinal;
        private System.Windows.Forms.Label lblOrderDiscount;
        private System.Windows.Forms.Label lblOrderTotal;
        private System.Windows.Forms.Label label8;
        private EposControl.ButtonGreen btnUseCoupon;
        private EposControl.Line line1;
        private EposControl.ButtonGreen btnSearchbyPhone;
        private EposControl.ButtonGreen btnSearchByCode;
        private EposControl.ButtonGreen btnSearchByEmail;
        private EposControl.ButtonGreen btnNext;
        private EposControl.ButtonGreen btnPrevious;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.Panel pnlCouponTitle;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private EposControl.ButtonBack btnBack;
        private EposControl.ButtonGray btnUndoCouponUse;
        /// <summary>
        /// On each tab, the checkbox labelled Available is the cbx1 one and the one labelled
        /// Unavailable is the cbx2 one; together they form the Filter value.
        /// </summary>
        private System.Windows.Forms.CheckBox cbx2Phone;
        private System.Windows.Forms.CheckBox cbx1Phone;
        private System.Windows.Forms.CheckBox cbx2Email;
        private System.Windows.Forms.CheckBox cbx1Email;

        #endregion
    }
}
