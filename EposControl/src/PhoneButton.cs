/*
 * A user control that shows one phone line: a status picture, the caller's number, the customer
 * name and a line label. Init refreshes these from the call state, and a click anywhere on the
 * control raises OnPhoneClick.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Epos_Resource;

namespace EposControl
{
    /// <summary>
    /// Description of PhoneButton.
    /// </summary>
    public partial class PhoneButton : UserControl
    {
        /// <summary>
        /// 电话按钮点击事件

        /// </summary>
        public event EventHandler<EventArgs> OnPhoneClick;

        public PhoneButton()
        {
            InitializeComponent();
        }

        public PhoneButton(int id)
        {
            InitializeComponent();

            lbCallPhoneNumber.Text = "Line " + (id + 1);
        }

        public void Init(int status, string callPhoneNumber,string customer)
        {
            // Status -1 shows TelOff, 0 and 3 show TelOn, and 1 and 2 show TelOnline. Any other
            // value keeps the current picture, while the labels below still update.
            switch (status)
            {
                case -1:
                    //挂机
                    pictureBox1.Image = GetResource.GetPic("TelOff");
                    break;
                case 0:
                    //振铃
                    pictureBox1.Image = GetResource.GetPic("TelOn");
                    break;
                case 1:
                    //接通
                    pictureBox1.Image = GetResource.GetPic("TelOnline");
                    break;
                case 2:
                    //扣押
                    pictureBox1.Image = GetResource.GetPic("TelOnline");
                    break;
                case 3:
                    //服务中
                    pictureBox1.Image = GetResource.GetPic("TelOn");
                    break;
            }

            lbPhone.Text = callPhoneNumber;
            lbCustomer.Text = customer;
        }

                /// <summary>
        /// 电话按钮点击事件
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PhoneButtonClick(object sender, EventArgs e)
        {
            // Raised with this control as sender, not the clicked label or picture, so handlers
            // can read CallNumber from it.
            if (OnPhoneClick != null)
                OnPhoneClick(this, e);
        }
        
        public string CallNumber
        {
            get
            {
                // The number last passed to Init.
                return lbPhone.Text;
            }
        }
    }
}
