/*
 * Collects a new customer's name, phone, address, delivery charge and comment on a touch-screen
 * form, saves them through CustomerDao, copies the returned ids into the static CustomerBean and
 * closes with DialogResult.OK. The constructor seeds the text boxes, TempInputBean and the default
 * charge; Enter moves focus from name to phone, street and charge, and Enter in charge saves.
 * Typing in the street box starts a worker thread that fetches address suggestions, and up to five
 * of them are shown as buttons that carry their coordinates. The charge and advanced buttons open
 * DeliveryChargeForm or ModifyCustomerForm as modal dialogs, and values come back through
 * CustomerBean.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using EposControl;
using EposControl.AutoTextBox;

namespace Epos_old.Forms
{
    public partial class AddCustomerForm : Form
    {
        private readonly string _customerName;
        private readonly string _phone;
        private readonly string _address;
        private string _googleMapAddress;
        /// <summary>
        /// Set from the constructor and replaced when a suggestion button is clicked; passed
        /// unchanged to AddCustomer and ModifyCustomerForm.
        /// </summary>
        private double _latitude;
        private double _longitude;
        /// <summary>
        /// Only BtnChargeClick sets the area, so a customer saved without opening the charge dialog
        /// is stored with area 0.
        /// </summary>
        private int _areaId;
        private string _areaName;
        /// <summary>
        /// Slot 0 to 4 map to btnAddressList1 to btnAddressList5 in order, matching the index used
        /// for AddressList in ShowAddressList.
        /// </summary>
        private Button[] _btnAddressList;
        /// <summary>
        /// Static, so it is shared by every instance; it is written on the worker thread in
        /// GetAddressList and read on the UI thread in ShowAddressList.
        /// </summary>
        private static List<AddressModel> AddressList;

        private mshtml.IHTMLDocument2 currentDoc;
        /// <summary>
        /// Script host used by BindSoftBoard to run page functions; it is assigned in
        /// webBrowser2_DocumentCompleted from currentDoc.
        /// </summary>
        private mshtml.IHTMLWindow2 win;

        private void Resourse()
        {
        }

        /// <summary>
        /// Kept as text because it feeds tbCharge directly; the default "0" is kept when the
        /// customer does not pay delivery charges.
        /// </summary>
        private string _charge = "0";

        public AddCustomerForm(string name, string phone, string address, string googleMapAddress, double latitude,
            double longitude)
        {
            InitializeComponent();
            _customerName = name;
            _phone = phone;
            _address = address;
            _googleMapAddress = googleMapAddress;
            _latitude = latitude;
            _longitude = longitude;
            // Built after InitializeComponent because the designer creates the buttons there;
            // before that call the array would hold nulls.
            _btnAddressList = new[] {btnAddressList1, btnAddressList2, btnAddressList3, btnAddressList4, btnAddressList5};
            Init();
            Resourse();
        }

        private void Init()
        {

            // Reset on every construction so a true value can only come from btnPostVer_Click on
            // this form.
            Common.PostVerChange = false;
            // The postcode button is shown only for setting value 2; any other value leaves it
            // hidden as the designer set it.
            if (Common.IsUseUkPostcode == 2)
            {
                btnPostVer.Visible = true;
            }

            tbstreet.Text = _address;
            tbGoogleMapAddress.Text = _googleMapAddress;
            // TempInputBean gets the same map address and coordinates the form starts with.
            TempInputBean.TempGoogleAddress = _googleMapAddress;
            TempInputBean.TempLatitude = _latitude;
            TempInputBean.TempLongitude = _longitude;
            tbPhone.Text = _phone;
            tbName.Text = _customerName;
            // When the customer does not pay delivery, the charge is fixed at "0" and both the
            // charge button and the box are locked; otherwise the default comes from LocalBean.Gc.
            if (!LocalBean.IsCustomerPayDc)
            {
                _charge = "0";
                btnCharge.Enabled = false;
                tbCharge.ReadOnly = true;
            }
            else
            {
                _charge = LocalBean.Gc((int)LocalBeanKey.FloatFlag, "FloatFlag").ToString();
            }
            tbCharge.Text = _charge;
            tbPhone.Focus();
            Resourse();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 保存客户信息按钮事件
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            // CheckInput accepts an empty phone, so the empty check below is still needed; it also
            // runs first so a bad charge is reset before anything is saved.
            if (!CheckInput())
            {
                return;
            }
            if (tbPhone.Text.Trim() == "")
            {
               MessageBox.Show("Please input customer's phone number!");
               return;
            }
            // The returned array is read as customer id at [0], phone id at [1] and address id at
            // [2] when CustomerBean is filled below.
            int[] rutId = CustomerDao.AddCustomer(tbName.Text.Trim(), tbPhone.Text.Trim(), tbstreet.Text.Trim(), tbGoogleMapAddress.Text.Trim(), _latitude, _longitude, decimal.Parse(tbCharge.Text), tbComment.Text.Trim(), _areaId, "", false, "0");
           
            int isApache = CustomerDao.IsApache();
            // Only when IsApache returns 1 is the block-status dialog shown; the message sent
            // afterwards marks the phone with "&0" when the user answered No and "&1" for any
            // other answer.
            if (isApache == 1)
            {
                UpdateBlockStatu updateBlockStatu = new UpdateBlockStatu();

                updateBlockStatu.ShowDialog();
                updateBlockStatu.Dispose();
                CustomerDao.UpdateBlockStatu(rutId[0],null);
                if (updateBlockStatu.DialogResult == DialogResult.No)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                    {
                        Phone = tbPhone.Text.Trim() + "&0",
                        PlanId = -1,
                        StaffId = StaffBean.StaffId,
                        OrderId = 0,
                        Email = "",
                        EmailText = "",
                        MessagText = ""
                    });
                }
                else
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                   {
                       Phone = tbPhone.Text.Trim() + "&1",
                       PlanId = -1,
                       StaffId = StaffBean.StaffId,
                       OrderId = 0,
                       Email = "",
                       EmailText = "",
                       MessagText = ""
                   });
                }
            }

            CustomerBean.CustomerId = rutId[0];
            CustomerBean.CustomerName = tbName.Text.Trim();
            CustomerBean.CustomerPhoneId = rutId[1];
            CustomerBean.CustomerPhone = tbPhone.Text.Trim();
            CustomerBean.CustomerAddressId = rutId[2];
            CustomerBean.CustomerAddress = tbstreet.Text.Trim();
            CustomerBean.Charge = decimal.Parse(tbCharge.Text);
            // The street text is stored so it can show up again later as an address entry.
            CustomerDao.InsertStreet(tbstreet.Text.Trim());
            // Setting DialogResult on a modal form closes it and hands OK back to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 选择Area高级按钮事件
        /// </summary>
        private void BtnAdvanceClick(object sender, EventArgs e)
        {
            // Stops the soft-keyboard polling before another modal form takes over. Shared by
            // btnPhone and btnAddress.
            timerSB.Enabled = false;
            if (!CheckInput())
            {
                return;
            }
            ModifyCustomerForm advanceModifyForm = new ModifyCustomerForm(0, tbName.Text.Trim(), tbPhone.Text.Trim(), tbstreet.Text.Trim(), tbGoogleMapAddress.Text.Trim(), _latitude, _longitude, tbCharge.Text.Trim(), 0, false)
                                                   {
                                                       AreaId = _areaId,
                                                       AreaName = _areaName
                                                   };
            DialogResult dr = advanceModifyForm.ShowDialog();
            advanceModifyForm.Dispose();
            // An OK from the advanced form closes this form with OK as well; any other result
            // leaves the user here.
            if (dr == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 检查输入正确性
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            decimal d;
            // Example: a charge of "abc" fails here, shows a message, resets the box to the
            // LocalBean.Gc default and returns false.
            if (!decimal.TryParse(tbCharge.Text, out d))
            {
                MessageBox.Show("Please input valid charge!");
                tbCharge.Text = LocalBean.Gc((int)LocalBeanKey.FloatFlag, "FloatFlag").ToString();
                return false;
            }
            if (tbPhone.Text.Length == 0)
            {
                return true;
            }
            long l;
            // The phone must parse as a whole long, so "087 1234" with a space or "+353..." is
            // rejected and the box is cleared.
            if (!long.TryParse(tbPhone.Text, out l))
            {
                MessageBox.Show("Please input valid phone");
                tbPhone.Text = "";
                return false;
            }
            return true;
        }

        private void BtnBindClick(object sender, EventArgs e)
        {
            // Prefers the map address when it has any non-blank text and falls back to the street
            // text.
            string address = !string.IsNullOrEmpty(tbGoogleMapAddress.Text.Trim()) && tbGoogleMapAddress.Text.Trim().Length > 0 ? tbGoogleMapAddress.Text.Trim() : tbstreet.Text.Trim();
            DelegateBiz.AutoFillAddressFunction(address);
        }

        /// <summary>
        /// 获取配送费.
        /// </summary>
        private void BtnChargeClick(object sender, EventArgs e)
        {
            decimal charge;
            // A failed parse leaves charge at 0, so the dialog is seeded with 0 rather than an
            // error.
            decimal.TryParse(tbCharge.Text.Trim(), out charge);
            CustomerBean.Charge = charge;
            DeliveryChargeForm deliveryChargeFrom = new DeliveryChargeForm {AreaId = 0};
            DialogResult dialogResult = deliveryChargeFrom.ShowDialog();
            deliveryChargeFrom.Dispose();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            // Example: a returned charge of 3.5 becomes "3.50". Area id and name are then copied
            // out and cleared in CustomerBean so they do not carry over to a later dialog.
            _charge = string.Format("{0:F2}", CustomerBean.Charge);
            _areaId = CustomerBean.AreaId;
            _areaName = CustomerBean.AreaName;
            CustomerBean.AreaId = 0;
            CustomerBean.AreaName = string.Empty;
            tbCharge.Text = _charge;
        }

        private void TbCommentTextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbComment.Text.Trim()) || !Common.UseAutoComplete)
            {
                return;
            }
            // Items are cleared on every change so the popup only lists comments found for the
            // current text; the using block disposes the table afterwards.
            tbComment.TriggersEnabled = true;
            tbComment.Items.Clear();
            using (var dtb = CustomerDao.GetCustomerComment(tbComment.Text))
            {
                if (dtb.Rows.Count != 0)
                {
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        tbComment.Items.Add(new AutoCompleteEntry(dtb.Rows[i]["Comment"].ToString(), new[] {dtb.Rows[i]["Comment"].ToString()}));
                    }
                    tbComment.ShowList();
                }
            }
        }

        /// <summary>
        /// TextBox数据稳定查询
        /// </summary>
        private void TbStreetTextChanged(object sender, EventArgs e)
        {
            // Example: pasting 105 characters keeps the first 100 and puts the caret at 100. The
            // handler is detached while the text is rewritten so the assignment does not run this
            // method again.
            if (tbstreet.Text.Length > 100)
            {
                tbstreet.TextChanged -= TbStreetTextChanged;
                tbstreet.Text = tbstreet.Text.Substring(0, 100);
                tbstreet.SelectionStart = tbstreet.Text.Length;
                tbstreet.SelectionLength = 0;
                tbstreet.ScrollToCaret();
                tbstreet.TextChanged += TbStreetTextChanged;
                return;
            }
            // Blank text or autocomplete turned off hides every suggestion button instead of
            // querying.
            if (tbstreet.Text.Trim().Length == 0 || !Common.UseAutoComplete)
            {
                for (int i = 0; i < 5; i++)
                {
                    _btnAddressList[i].Visible = false;
                }
                return;
            }
            // The lookup runs off the UI thread so typing is not blocked; a new thread starts for
            // each change that passes the checks above.
            var thread = new Thread(GetAddressList);
            thread.Start();
        }

        private void GetAddressList()
        {
            AddressList =
                new GoogleApiDao { InputAdd = tbstreet.Text }.GetSuggestionAdd();
            // Called on the worker thread; ShowAddressList marshals itself back to the UI thread.
            ShowAddressList();
        }

        private delegate void ShowAddressListSync();
        private void ShowAddressList()
        {
            try
            {
                // When called from the worker thread, the method re-runs itself through Invoke on
                // the UI thread and returns.
                if (this.InvokeRequired)
                {
                    ShowAddressListSync sync = ShowAddressList;
                    this.Invoke(sync, null);
                    return;
                }
                if (AddressList.Count > 0)
                {
                    
                    // Example: with three suggestions, buttons 1 to 3 show them and buttons 4 and
                    // 5 are hidden. Extra suggestions past five are not shown.
                    for (int i = 0; i < 5; i++)
                    {
                        if (i <= AddressList.Count - 1)
                        {
                            _btnAddressList[i].Visible = true;
                            _btnAddressList[i].Text = AddressList[i].address;
                            // The button's Name holds "latitude,longitude" so the click handler
                            // can recover the coordinates without another lookup.
                            _btnAddressList[i].Name = AddressList[i].latitude + "," + AddressList[i].longitude;
                        }
                        else
                        {
                            _btnAddressList[i].Visible = false;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 5; i++)
                    {
                        _btnAddressList[i].Visible = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAddressList_Click(object sender, EventArgs e)
        {
            var button = (Button) sender;
            tbstreet.Text = button.Text;
            tbstreet.Focus();
            // The map address box receives the same "latitude,longitude" text stored in the button
            // name.
            tbGoogleMapAddress.Text = button.Name;
            // A name that does not split into two numbers leaves the previous coordinates in
            // place, because the exception is ignored.
            try
            {
                _latitude = Convert.ToDouble(button.Name.Split(',')[0]);
                _longitude = Convert.ToDouble(button.Name.Split(',')[1]);
            }
            catch
            {

            }
        }

        ///回车键 .
        private void TbNameKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r'))
            {
                return;
            }
            tbPhone.Focus();
        }

        /// <summary>
        /// 地址回车.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbPhoneKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r'))
            {
                return;
            }
            tbstreet.Focus();
        }

        private void TbStreetNoKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r'))
            {
                return;
            }
            tbstreet.Focus();
        }

        /// <summary>
        /// 街道回车.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbStreetKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r'))
            {
                return;
            }
            tbCharge.Focus();
        }

        private void TbChargeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r'))
            {
                return;
            }
            // Enter in the charge box saves the customer exactly as the OK button does.
            BtnOkClick(sender, e);
        }

        private void CountDelivery()
        {
        }

        private void AddCustomerForm_Load(object sender, EventArgs e)
        {
        }

        private void btnGetCharge_Click(object sender, EventArgs e)
        {
            CountDelivery();
        }

        private void GetCharge()
        {
        }

        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            win = currentDoc.parentWindow;
            SetInputSize();
        }

        private void Delivery_Changed(object sender, EventArgs e)
        {
            GetCharge();
        }

        private void Input_Click(object sender, EventArgs e)
        {
            WBGrowSize();
            EnableSoftBoard();
        }

        private void EnableSoftBoard()
        {
            SendMessageBean.Target = "web";
            timerSB.Enabled = true;
        }

        private void BindSoftBoard()
        {
            // Runs on each timerSB tick (600 ms in the designer). With no pending input it asks
            // the page for its cursor position; with pending input it clears the flag and pushes
            // the stored index to the page.
            if (SendMessageBean.Target == "web" && !SendMessageBean.Input)
            {
                win.execScript("getCursorPosition()", "javascript");
            }
            else if (SendMessageBean.Target == "web" && SendMessageBean.Input)
            {
                SendMessageBean.Input = false;
                int tranIndex = SendMessageBean.TranIndex;
                win.execScript("setCursorPosition(" + tranIndex + ")", "javascript");
            }
            // The polling timer stops itself once the target is cleared.
            if (SendMessageBean.Target == string.Empty)
            {
                timerSB.Enabled = false;
            }
        }

        private void Address_Changed(object sender, EventArgs e)
        {
            WBGrowSize();
            ConfirmAddress();
        }

        private void SetInputSize()
        {
        }

        private void WBGrowSize()
        {
        }

        private void AddCustomerForm_MouseMove(object sender, MouseEventArgs e)
        {
            WBShrinkSize();
        }

        private void ConfirmAddress()
        {
        }

        private void WBShrinkSize()
        {
        }

        private void webBrowser2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                WBShrinkSize();
                CountDelivery();
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void timerSB_Tick(object sender, EventArgs e)
        {
            BindSoftBoard();
        }

        private void btnPostVer_Click(object sender, EventArgs e)
        {
            TempInputBean.AddCustomerName = tbName.Text.Trim();
            TempInputBean.AddCustomerPhone = tbPhone.Text.Trim();
            // PostVerChange set to true is what separates this OK from the OK of a saved customer;
            // name and phone are kept in TempInputBean and no customer is saved.
            Common.PostVerChange = true;
            Common.PostVer = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
