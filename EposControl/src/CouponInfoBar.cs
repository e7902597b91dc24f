/*
 * One row of a coupon list: number, code, discount, availability, validity period, a details link
 * and an Apply button. Discount text depends on ClassId, so ClassId must be set first; changing it
 * later does not reformat the stored discount. IsAvailabel recolors the row and shows or hides
 * Apply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class CouponInfoBar : UserControl
    {
        private Decimal _discount = 0;
        
        private Boolean _isAvailable = false;


        #region UI Property

        public string Number
        {
            get { return lblNumber.Text; }
            set { lblNumber.Text = value; }
        }

        public string Code
        {
            get { return lblCode.Text; }
            set { lblCode.Text = value; }
        }

        public int ClassId
        {
            get;
            set;
        }

        /// <summary>
        /// For example, ClassId 1 with 0.15 formats through P (multiplied by 100) to about "15.00 %
        /// Off", depending on culture. ClassId 2 with 3.5 gives "€3.50 Off". Any other ClassId
        /// clears the text but still stores the value.
        /// </summary>
        public Decimal Discount
        {
            get { return _discount; }
            set 
            {
                if (this.ClassId == 1)
                {
                    lblDiscount.Text = string.Format("{0:P} Off", value);
                }
                else if (ClassId == 2)
                {
                    lblDiscount.Text = string.Format("€{0:N} Off", value);
                }
                else
                {
                    lblDiscount.Text = "";
                }
                _discount = value; 
            }
        }

        public Boolean IsAvailabel
        {
            get { return _isAvailable; }
            set
            {
                _isAvailable = value;

                // Available rows get green status text, light text on a darker gray background,
                // and a visible Apply button.
                if (value)
                {
                    lblAvailable.ForeColor = Color.FromArgb(1, 245, 104);
                    
                    linkLblDetail.LinkColor = Color.WhiteSmoke;
                    btnApply.Show();
	                this.ForeColor = Color.WhiteSmoke;
                    this.BackColor = Color.FromArgb(131, 131, 131);

                }
                else
                {
                    // This branch only recolors the status red and hides Apply; it leaves the row
                    // colors as they are.
                    lblAvailable.ForeColor = Color.FromArgb(231, 76, 60);

                    btnApply.Hide();
                }
            }
        }

        public string AvailableStr
        {
            get { return lblAvailable.Text; }
            set { lblAvailable.Text = value; }
        }

        public string Period
        {
            set { lblPeriod.Text = value; }
        }

        /// <summary>
        /// Coupon Entity Id (PK)
        /// </summary>
        public long CpEtyId
        {
            get;
            set;
        }

        /// <summary>
        /// If is click on apply or view detail
        /// </summary>
        public string ClickButton
        {
            // Stored for the caller; nothing in this class sets or reads it.
            get;
            set;
        }
        #endregion

        public CouponInfoBar()
        {
            InitializeComponent();
        }
    }
}
