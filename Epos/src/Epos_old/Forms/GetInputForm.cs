/*
 * Modal input dialog whose first constructor picks a mode from its type argument: 1, 2 and 5 take
 * a phone number in textBox1, 3 and 4 take an address in tbStreet inside panel2, and 6 shows a
 * stop-SMS prompt and then runs as mode 2. The second constructor instead shows textBox2, with
 * reference numbers from a DataTable as suggestions. OK validates the input, writes it to
 * TempInputBean.TempInputStr and closes with DialogResult.OK. Close clears the TempInputBean
 * fields and cancels. Typing an address starts a worker thread that fetches suggestions through
 * GoogleApiDao, then marshals back to fill up to five buttons; clicking one copies its text and
 * stores its coordinates.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    public partial class GetInputForm : Form
    {
        private delegate void ShowAddressListSync();
        /// <summary>
        /// Mode set by the first constructor; stays 0 when the reference-number constructor is
        /// used.
        /// </summary>
        private readonly int _typeNum;//0:reference num 1:customer phone num
        /// <summary>
        /// Suggestion i is always shown on _btnAddressList[i], so the array order fixes the
        /// on-screen order.
        /// </summary>
        private Button[] _btnAddressList;
        /// <summary>
        /// Static, so it is shared by every instance; GetAddressList writes it on a worker thread
        /// and ShowAddressList reads it on the UI thread.
        /// </summary>
        private static List<AddressModel> AddressList;
        /// <summary>
        /// Records which box the last suggestions came from (1 tbStreet, 2 textBox1), so
        /// btnAddressList_Click knows where to put the chosen text.
        /// </summary>
        private static int _inputType;

        public GetInputForm(int type, string s)
        {
            InitializeComponent();
            _btnAddressList = new Button[] { btnAddressList1, btnAddressList2, btnAddressList3, btnAddressList4, btnAddressList5 };
            // Reset on open so the caller sees true only if btnPostVer was pressed in this dialog.
            Common.PostVerChange = false;
            if (Common.IsUseUkPostcode == 2)
            {
                if (type == 3 || type == 4)
                {
                    btnPostVer.Text = "Postcode";
                    btnPostVer.Visible = true;
                }
            }
            btnSubmit.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            lbStreetNo.Text = GetResource.GetNamebyKey("StreetNo");
            lbStreet.Text = "Address or Eircode:";
            lb_msg.Text = "";
            // textBox1 gets s in every mode, but in modes 3 and 4 panel1 is hidden, so only
            // tbStreet's copy in mode 3 is visible.
            textBox1.Text = s;
            _typeNum = type;
            switch (_typeNum)
            {
                case 1:
                case 2:
                    label1.Text = GetResource.GetNamebyKey("Inputphone");
                    break;
                case 3:
                    label1.Text = GetResource.GetNamebyKey("EditAddress");
                    panel1.Visible = false;
                    panel2.Visible = true;
                    tbStreet.Text = s;
                    break;
                case 4:
                    label1.Text = GetResource.GetNamebyKey("CreateAddress");
                    panel1.Visible = false;
                    panel2.Visible = true;
                    break;
                case 5:
                    label1.Text = GetResource.GetNamebyKey("Inputphone");
                    break;
                case 6:
                    label1.Text = "Enter the customer's phone number below and press OK, the system will stop sending SMS to this customer";
                    lbTitle.Text = "Stop SMS to Customer";
                    label2.Visible = true;
                    label2.Text = "Irish and UK mobile phone number only.";
                    // Rewritten to 2 so mode 6 goes through the same mobile-number checks in
                    // BtnSubmitClick.
                    _typeNum = 2;
                    break;
            }
            textBox1.Visible = true;
            // Places the caret after any prefilled text.
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox2.Visible = false;
            textBox1.Focus();
        }

        public GetInputForm(string referenceNum, DataTable dt)
        {
            InitializeComponent();
            label1.Text = GetResource.GetNamebyKey("JustEatReferenceInformation");
            btnSubmit.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            lbStreetNo.Text = GetResource.GetNamebyKey("StreetNo");
            lbStreet.Text = GetResource.GetNamebyKey("Street");

            panel1.Visible = true;
            textBox1.Visible = false;
            textBox2.Visible = true;
            textBox2.Text = referenceNum;
            AutoCompleteStringCollection autoCollections = new AutoCompleteStringCollection();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row needs a ReferenceNum column; its trimmed value becomes one suggestion.
                autoCollections.Add(dt.Rows[i]["ReferenceNum"].ToString().Trim());
            }
            textBox2.AutoCompleteCustomSource = autoCollections;
            textBox2.Focus();
            // Built here as well so _btnAddressList is not null in this mode.
            _btnAddressList = new Button[] { btnAddressList1, btnAddressList2, btnAddressList3, btnAddressList4, btnAddressList5 };
        }

        private void BtnSubmitClick(object sender, EventArgs e)
        {
            // Spaces are removed before every check, e.g. "087 123 4567" becomes "0871234567".
            string s = textBox1.Text.Replace(" ", "");
            // A mobile number passes if any one prefix and length pair matches: 3538/12,
            // 003538/14, 08/10, 447/12, 00447/14 or 07/11. "0871234567" passes at the 08/10 test;
            // anything else sets lb_msg and leaves the dialog open.
            if (_typeNum == 2)
            {
                if (
                    !s.StartsWith("3538") || s.Length != 12
                    )
                {
                    if (
                        !s.StartsWith("003538") || s.Length != 14
                        )
                    {
                        if (
                            !s.StartsWith("08") || s.Length != 10
                        )
                        {
                            if(
                            !s.StartsWith("447") || s.Length != 12
                            )
                            {
                                if(
                                !s.StartsWith("00447") || s.Length != 14
                                )
                                {
                                    if(
                                    !s.StartsWith("07") || s.Length != 11
                                    )
                                    {
                                        lb_msg.Text = "Please enter a valid mobile phone number";
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (_typeNum == 1 || _typeNum == 2)
            {
                // Needs digits only and 5 to 14 characters. "08abcdefgh" passes the prefix test
                // above but fails here, which clears textBox1.
                if (Regex.IsMatch(s, "[^0-9]") || s.Length > 14 || s.Length < 5)
                {
                    MessageBox.Show("Please input valid phone number");
                    textBox1.Text = "";
                    textBox1.Focus();
                    return;
                }
            }
            lb_msg.Text = "";
            // The result source is checked in order: mode 5 takes s without the digit check, a
            // visible panel2 takes tbStreet, a hidden textBox2 takes textBox1, and otherwise
            // textBox2 is used. Empty input leaves TempInputStr unchanged but still returns OK.
            if (_typeNum == 5)
            {
                TempInputBean.TempInputStr = s;
            }
            else if (panel2.Visible)
            {
                if (tbStreet.Text.Trim().Length != 0)
                {
                    TempInputBean.TempInputStr = tbStreet.Text;
                }
            }
            else if (textBox2.Visible == false && s.Length != 0)
            {
                if (_typeNum == 1 || _typeNum == 2)
                {
                    TempInputBean.TempInputStr = s;
                }
                else
                {
                    // Any other mode keeps textBox1's text as typed, spaces included.
                    TempInputBean.TempInputStr = textBox1.Text;
                }
            }
            else
            {
                if (textBox2.Text.Length != 0)
                {
                    TempInputBean.TempInputStr = textBox2.Text;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Every shared temporary value is cleared, so the caller sees no input or coordinates
            // left from earlier.
            textBox1.Text = "";
            TempInputBean.TempInputStr = "";
            TempInputBean.TempGoogleAddress = "";
            TempInputBean.TempLatitude = 0;
            TempInputBean.TempLongitude = 0;
            TempInputBean.TempDistance = 0;
            DialogResult = DialogResult.Cancel;
        }

        private void AutoCompleteTextBox1TextChanged(object sender, EventArgs e)
        {
            switch (_typeNum)
            {
                case 3:
                case 4:
                    // Hides all five suggestion buttons when the text is blank or autocomplete is
                    // turned off.
                    if (textBox1.Text.Trim().Length == 0 || !Common.UseAutoComplete)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            _btnAddressList[i].Visible = false;
                        }
                        return;
                    }
                    // The lookup runs off the UI thread, and argument 2 tells GetAddressList to
                    // read textBox1. Each text change starts its own thread, and each one
                    // overwrites AddressList when it finishes.
                    Thread t = new Thread(GetAddressList);
                    t.Start(2);
                    break;
            }
        }
        
        private void TbStreetTextChanged(object sender, EventArgs e)
        {
            if (tbStreet.Text.Trim().Length == 0 || !Common.UseAutoComplete)
            {
                for (int i = 0; i < 5; i++)
                {
                    _btnAddressList[i].Visible = false;
                }
                return;
            }
            Thread t = new Thread(GetAddressList);
            // Argument 1 makes GetAddressList read tbStreet.
            t.Start(1);
        }

        private void GetAddressList(object type)
        {
            GoogleApiDao api = new GoogleApiDao();
            switch (Convert.ToInt32(type))
            {
                case 1:
                    api.InputAdd = tbStreet.Text;
                    break;
                case 2:
                    api.InputAdd = textBox1.Text;
                    break;
            }
            AddressList = api.GetSuggestionAdd();
            _inputType = Convert.ToInt32(type);
            // Called on the worker thread; ShowAddressList moves itself onto the UI thread.
            ShowAddressList();
        }
        
        private void ShowAddressList()
        {
            // Any exception, such as a NullReferenceException when AddressList is null, is
            // swallowed and the buttons keep their earlier state.
            try
            {
                if (InvokeRequired)
                {
                    //需要安全的跨线程调用。
                    ShowAddressListSync d = ShowAddressList;
                    // Re-enters this method on the UI thread and blocks the worker thread until it
                    // returns.
                    Invoke(d, new object[] { });
                }
                else
                {
                    if (AddressList.Count > 0)
                    {
                    // With 3 results, buttons 1 to 3 are shown and 4 and 5 hidden. With more than
                    // five results, only the first five are shown.
                    for (int i = 0; i < 5; i++)
                    {
                        if (i <= AddressList.Count - 1)
                        {
                            _btnAddressList[i].Visible = true;
                            _btnAddressList[i].Text = AddressList[i].address;
                            // The button's Name is used to carry "latitude,longitude" for
                            // btnAddressList_Click.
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
            }
            catch (Exception)
            {
            }
        }

        private void btnAddressList_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Any other _inputType copies no text, but the coordinates below are still stored.
            switch (_inputType)
            {
                case 1:
                    tbStreet.Text = b.Text;
                    tbStreet.Focus();
                    break;
                case 2:
                    textBox1.Text = b.Text;
                    textBox1.Focus();
                    break;
            }
            TempInputBean.TempGoogleAddress = b.Name;
            try
            {
                // If Name has no comma, index 1 throws and is caught, leaving TempLatitude set and
                // TempLongitude unchanged.
                TempInputBean.TempLatitude = Convert.ToDouble(b.Name.Split(',')[0]);
                TempInputBean.TempLongitude = Convert.ToDouble(b.Name.Split(',')[1]);
            }
            catch
            {
                
            }
        }

        private void TbStreetNoKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                // Enter moves focus from the building number to the street box.
                tbStreet.Focus();
            }
        }

        private void TbStreetKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                // tbStreet is multiline, so Enter submits through the same path as OK.
                BtnSubmitClick(sender, e);
            }
        }

        private void btnPostVer_Click(object sender, EventArgs e)
        {
            // Tells the caller to switch to postcode entry; TempInputStr is not set on this path.
            Common.PostVerChange = true;
            Common.PostVer = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
