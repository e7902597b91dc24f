/*
 * A selectable coupon tile: a radio button over a panel holding the discount, code and expiry
 * labels. A click on any child is forwarded to this control's own Click event, so the tile acts as
 * one target. Selected ties the radio's check state to the panel's background image.
 */
using Epos_Resource;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class CouponControl : UserControl
    {
       
        public int Index { get; set; }

        /// <summary>
        /// The panel has no background image until this setter runs once; each set loads either the
        /// selected or the not-selected picture.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.rdBtn.Checked;
            }
            set
            {
                this.rdBtn.Checked = value;
                // Reads Checked back instead of using value, so the image always matches what the
                // radio actually holds.
                if (this.rdBtn.Checked == true)
                {
                    this.pnlBg.BackgroundImage
                       = (Image)GetResource.GetPic("CouponSelected");
                }
                else
                {
                    this.pnlBg.BackgroundImage
                      = (Image)GetResource.GetPic("CouponNotSelected");
                }
            }
        }

        public string Discount
        {
            set { this.lblDiscount.Text = value; }
        }

        public string Code
        {
            set { this.lblCode.Text = value; }
        }

        public string EndDate
        {
            set { this.lblEndDate.Text = value; }
        }


        public CouponControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index is a plain auto-property, so setting it before InitializeComponent is harmless.
        /// </summary>
        public CouponControl(int index)
        {
            this.Index =  index;
            InitializeComponent();
        }

        private void pnlBg_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// The radio's own click also surfaces as the tile's Click; callers decide what selection
        /// means.
        /// </summary>
        private void rdBtn_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void lblDiscount_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void lblCode_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void lblEndDate_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

 
    }
}
