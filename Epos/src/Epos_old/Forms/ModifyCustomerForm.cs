/*
 * Edits one customer's name, phone numbers, delivery addresses, special-request comment and block
 * flag in a modal dialog, then saves them and passes the chosen phone and address to the shared
 * order or customer state. Phones and addresses sit in two DataTables whose rows carry an ID (0
 * until saved) and an OPType change mark. The list views are rebuilt from those tables, and each
 * item's hidden first column holds its table row index. Adding or editing goes through GetInput,
 * which opens an input dialog that returns its result in static TempInputBean fields; CheckInput
 * then writes that value into the table. Data is loaded only when the Load event runs Init, and
 * OkButtonClick saves through UpdateCustomer before it resolves the selected IDs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// Modal dialog; callers read DialogResult, which is OK after a save or a recalled order and No
    /// from the extra-information button in extra mode.
    /// </summary>
    public class ModifyCustomerForm : Form
    {
        /// <summary>
        /// Zero means the customer has not been saved yet. Init hides Recall and Block for it, the
        /// Extra and Block handlers return early, and UpdateCustomer replaces it with the ID that
        /// AddCustomer returns.
        /// </summary>
        private int _customerId;
        /// <summary>
        /// Name as passed in; UpdateCustomer compares the edited text box against it and renames
        /// the customer only when they differ.
        /// </summary>
        private readonly string _name = "";
        /// <summary>
        /// Starts as the phone passed in and decides which row BindPhone preselects; OkButtonClick
        /// clears it and refills it from the selected row.
        /// </summary>
        private string _phone = "";
        /// <summary>
        /// Order phone captured in Init before any edit; after saving, OkButtonClick compares it
        /// with the new phone to decide whether coupons move.
        /// </summary>
        private string _oldPhone = "";
        /// <summary>
        /// Starts as the address passed in and decides which row BindAddress preselects;
        /// OkButtonClick clears it and refills it from the selected row.
        /// </summary>
        private string _address = "";
        /// <summary>
        /// Map address and coordinates come from the constructor at first and then from the latest
        /// input dialog; CheckInput copies them into address rows.
        /// </summary>
        private string _googleMapAddress = "";
        private readonly bool _isModify;
        /// <summary>
        /// Parsed from the constructor's string argument, then overwritten by the selected address
        /// row's charge in GetAddressId; OkButtonClick sends it to UpdateOrder.
        /// </summary>
        private decimal _charge;
        /// <summary>
        /// Only the UK postcode dialog path updates this; an address edit writes it to the row only
        /// when it is above zero.
        /// </summary>
        private decimal _distance;
        private double _latitude;
        private double _longitude;
        /// <summary>
        /// Filtered text from the last input dialog. The bind methods select the row that matches
        /// it and then clear it, so it only steers the selection once.
        /// </summary>
        private string _temp = "";
        /// <summary>
        /// Address rows with ID, Address, GoogleMapAddress, Latitude, Longitude, Charge, AreaId,
        /// AreaName, Distance, Frequency and OPType; LoadAddressData replaces this instance with
        /// the DAO result.
        /// </summary>
        private DataTable _dtAddress = new DataTable();
        /// <summary>
        /// Phone rows with ID, PhoneNumber, Frequency and OPType; LoadPhoneData replaces this
        /// instance with the DAO result.
        /// </summary>
        private DataTable _dtPhone = new DataTable();
        /// <summary>
        /// IDs of the selected phone and address, resolved after saving and written to OrdersBean
        /// or CustomerBean.
        /// </summary>
        private int _phoneId;
        private int _addressId;
        /// <summary>
        /// Last dialog opened by GetInput or PostChage; the field is reassigned on every open.
        /// </summary>
        private GetInputForm _getInputForm;
        private UK_GetInputForm _ukGetInputForm;
        /// <summary>
        /// Block flag and reason read by LoadBlock and handed to OrderCommentForm so it opens with
        /// the current state.
        /// </summary>
        private bool _isBlock;
        /// <summary>
        /// Chooses the Extra button's behaviour: when true the button ends this dialog with No,
        /// otherwise it opens the complaint form.
        /// </summary>
        private readonly bool _isExtra;
        private string _blockReason;

        /// <summary>
        /// Write-only from outside; read only when LoadAddressData adds the passed-in address as a
        /// new row, so it must be set before the form loads.
        /// </summary>
        public int AreaId { private get; set; }
        public string AreaName { private get; set; }

        /// <summary>
        /// Opens without map data or distance; the charge string "0" parses to 0.
        /// </summary>
        public ModifyCustomerForm(int id, string name, string phone, string address, bool isModify, bool isModifyExtra)
            : this(id, name, phone, address, "", 0, 0, "0", 0, isModify, isModifyExtra)
        {
        }

        /// <summary>
        /// Opens with map data, charge and distance, and with extra mode off.
        /// </summary>
        public ModifyCustomerForm(int id, string name, string phone, string address,
            string googlemapAddress, double latitude, double longitude,
            string charge, decimal distance, bool isModify)
            : this(id, name, phone, address, googlemapAddress, latitude,
                longitude, charge, distance, isModify, false)
        {
        }

        /// <summary>
        /// Stores the arguments only; the tables and controls are filled later by Init on Load. An
        /// empty charge string gives 0, and any other string goes through decimal.Parse, so "3.50"
        /// becomes 3.50 and non-numeric text throws here.
        /// </summary>
        private ModifyCustomerForm(int id, string name, string phone, string address,
            string googlemapAddress, double latitude, double longitude,
            string charge, decimal distance, bool isModify, bool isModifyExtra)
        {
            InitializeComponent();
            _name = name;
            _phone = phone;
            _address = address;
            _isModify = isModify;
            _customerId = id;
            _googleMapAddress = googlemapAddress;
            _isExtra = isModifyExtra;
            _latitude = latitude;
            _longitude = longitude;
            _charge = charge.Length == 0 ? 0 : decimal.Parse(charge);
            _distance = distance;

            // The handler releases the input dialog and both tables when the form is disposed.
            Disposed += ModifyCustomerFormDisposed;

            // The SMS permission button is shown only when IsApache returns 1, the same test
            // UpdateCustomer uses before it sends SMS permission messages.
            if (CustomerDao.IsApache() == 1)
            {
                bt_sms.Visible = true;
            }
            else
            {
                bt_sms.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the GetInputForm instance and the two tables, skipping any that are null.
        /// </summary>
        private void ModifyCustomerFormDisposed(object sender, EventArgs e)
        {
            if (_getInputForm != null)
            {
                _getInputForm.Dispose();
            }
            if (_dtAddress != null)
            {
                _dtAddress.Dispose();
            }
            if (_dtPhone != null)
            {
                _dtPhone.Dispose();
            }
        }

            #region Method
        /// <summary>
        /// Runs once from the Load event. Captions are set first, the order phone is captured
        /// before any edit can change it, and the phone and address lists are loaded and bound.
        /// Block state is read only for a saved customer, and Recall is shown only while an order
        /// is open.
        /// </summary>
        private void Init()
        {
            Resources();
            // Captured here rather than in OkButtonClick because OkButtonClick rewrites
            // OrdersBean.CustomerPhone before the coupon check.
            _oldPhone = OrdersBean.CustomerPhone;
            tbname.Text = _name;
            tbname.Focus();

            LoadPhoneData();
            LoadAddressData();

            // A new customer has no block record and no paid orders, so both buttons are hidden.
            if (_customerId == 0)
            {
                btnRecall.Visible = false;
                btnBlock.Visible = false;
            }
            else
            {
                LoadBlock();
                btnRecall.Visible = OrdersBean.OrderId != 0;
            }

            // The Set Charge button stays enabled only when the LocalBean flag allows customer
            // delivery charges.
            if (!LocalBean.IsCustomerPayDc)
                btnDC.Enabled = false;

            // A status of 1 shows the ban text; any other value, including for an unsaved customer
            // with ID 0, shows the not-banned text.
            if (CustomerDao.SelectPhoneStatus(_customerId) == 1)
            {
                lb_phoneSta.Text = "This user is in a state bans!";
            }
            else
            {
                lb_phoneSta.Text = "This user is not in a state of bans!";
            }
        }

        /// <summary>
        /// Replaces the designer captions with localized text looked up by key.
        /// </summary>
        private void Resources()
        {
            del_button.Text = GetResource.GetNamebyKey("Del");
            edit_button.Text = GetResource.GetNamebyKey("Edit");
            new_button.Text = GetResource.GetNamebyKey("New");
            btnDC.Text = GetResource.GetNamebyKey("SetDC");
            btnNewA.Text = GetResource.GetNamebyKey("New");
            btnEditA.Text = GetResource.GetNamebyKey("Edit");
            btnDelA.Text = GetResource.GetNamebyKey("Del");
            btnClose.Text = GetResource.GetNamebyKey("CancelMessage");
            ok_button.Text = GetResource.GetNamebyKey("OK");
            groupBox3.Text = GetResource.GetNamebyKey("Name");
            btnExtra.Text = GetResource.GetNamebyKey("ExtraInfomation");
            btnRecall.Text = GetResource.GetNamebyKey("RecallPaidOrder");
            lbBlock.Text = GetResource.GetNamebyKey("BlockCustomer");
            btnBlock.Text = GetResource.GetNamebyKey("SetBlock");
            col_Phone.Text = GetResource.GetNamebyKey("Phone");
            gbComment.Text = GetResource.GetNamebyKey("SpecialRequest");
            btnBind.Text = GetResource.GetNamebyKey("GoogleMap");
            col_Address.Text = GetResource.GetNamebyKey("Address");
            col_GoogleAddress.Text = GetResource.GetNamebyKey("GoogleMapAddress");
            col_Charge.Text = GetResource.GetNamebyKey("Charge");
        }

        /// <summary>
        /// Reads the first row of the block query. With no rows the previous flag and reason stay,
        /// false and null for a new form. IsBlocked is compared with Equals(true), so DBNull or a
        /// non-boolean value counts as not blocked.
        /// </summary>
        private void LoadBlock()
        {
            using (DataTable table = CustomerDao.GetCustomerIsBlockedAndComment(_customerId))
            {
                if (table.Rows.Count > 0)
                {
                    _isBlock = table.Rows[0]["IsBlocked"].Equals(true);
                    _blockReason = table.Rows[0]["BlockReason"].ToString();
                    tbComment.Text = table.Rows[0]["Comment"].ToString();
                }
            }
            // Blocked customers get the red button and the warning panel; others get the default
            // colour and no panel.
            btnBlock.Visible = true;
            if (_isBlock)
            {
                pn_Block.Visible = true;
                btnBlock.BackColor = Color.Red;
            }
            else
            {
                pn_Block.Visible = false;
                btnBlock.BackColor = Color.DarkSlateBlue;
            }
        }

        /// <summary>
        /// typeNum selects the action: 1 edits the selected phone, 2 adds a phone, 3 edits the
        /// selected address and 4 adds an address. In UK postcode mode, phones use GetInputForm and
        /// addresses use UK_GetInputForm, which also returns a distance; otherwise every type uses
        /// GetInputForm.
        /// </summary>
        private void GetInput(int typeNum, string str)
        {
            if (Common.IsUseUkPostcode == 1)
            {
                if (Common.IsUseUkPostcode == 1)
                {
                    if (typeNum.Equals(2) || typeNum.Equals(1))
                    {
                        _getInputForm = new GetInputForm(typeNum, str);

                        // In UK mode the phone dialog result is used directly, with no
                        // PostVerChange check.
                        DialogResult result = _getInputForm.ShowDialog();
                        
                        if (result != DialogResult.OK)
                        {
                            return;
                        }
                        // A cancelled dialog or empty text leaves the tables unchanged.
                        if (string.IsNullOrEmpty(TempInputBean.TempInputStr))
                        {
                            return;
                        }
                        _temp = Common.Fliter(TempInputBean.TempInputStr);
                        _googleMapAddress = TempInputBean.TempGoogleAddress;
                        _latitude = TempInputBean.TempLatitude;
                        _longitude = TempInputBean.TempLongitude;
                        // The static hand-off fields are reset after reading so the next dialog
                        // cannot pick up stale text, coordinates or distance.
                        TempInputBean.TempInputStr = "";
                        TempInputBean.TempGoogleAddress = "";
                        TempInputBean.TempLatitude = 0;
                        TempInputBean.TempLongitude = 0;
                        TempInputBean.TempDistance = 0;
                        CheckInput(typeNum);
                    }
                    else
                    {
                        _ukGetInputForm = new UK_GetInputForm(typeNum, str);

                        DialogResult result = _ukGetInputForm.ShowDialog();
                        // When the dialog signals a postcode-version switch, PostChage reopens the
                        // matching dialog and this result is dropped.
                        if (Common.PostVerChange)
                        {
                            PostChage(typeNum, str);
                            return;
                        }

                        if (result != DialogResult.OK)
                        {
                            return;
                        }
                        if (string.IsNullOrEmpty(TempInputBean.TempInputStr))
                        {
                            return;
                        }
                        _temp = Common.Fliter(TempInputBean.TempInputStr);
                        // Only this dialog supplies a distance, so only this path updates
                        // _distance.
                        _distance = TempInputBean.TempDistance;
                        _googleMapAddress = TempInputBean.TempGoogleAddress;
                        _latitude = TempInputBean.TempLatitude;
                        _longitude = TempInputBean.TempLongitude;
                        TempInputBean.TempInputStr = "";
                        TempInputBean.TempGoogleAddress = "";
                        TempInputBean.TempLatitude = 0;
                        TempInputBean.TempLongitude = 0;
                        TempInputBean.TempDistance = 0;
                        CheckInput(typeNum);
                    }
                }
            }
            else
            {
                // Outside UK mode every input type, including addresses, goes through
                // GetInputForm, so _distance keeps its earlier value.
                _getInputForm = new GetInputForm(typeNum, str);

                DialogResult result = _getInputForm.ShowDialog();
                if (Common.PostVerChange)
                {
                    PostChage(typeNum, str);
                    return;
                }

                if (result != DialogResult.OK)
                {
                    return;
                }
                if (string.IsNullOrEmpty(TempInputBean.TempInputStr))
                {
                    return;
                }
                _temp = Common.Fliter(TempInputBean.TempInputStr);
                _googleMapAddress = TempInputBean.TempGoogleAddress;
                _latitude = TempInputBean.TempLatitude;
                _longitude = TempInputBean.TempLongitude;
                TempInputBean.TempInputStr = "";
                TempInputBean.TempGoogleAddress = "";
                TempInputBean.TempLatitude = 0;
                TempInputBean.TempLongitude = 0;
                TempInputBean.TempDistance = 0;
                CheckInput(typeNum);
            }
        }

        /// <summary>
        /// Reopens the input dialog chosen by Common.PostVer (0 for GetInputForm, 1 for
        /// UK_GetInputForm) and calls itself again while PostVerChange stays set. Any other PostVer
        /// value does nothing. Result handling matches GetInput.
        /// </summary>
        private void PostChage(int typeNum, string str)
        {
            if (Common.PostVerChange)
            {
                if (Common.PostVer == 0)
                {
                    _getInputForm = new GetInputForm(typeNum, str);

                    DialogResult result = _getInputForm.ShowDialog();
                    // This instance is disposed right after it closes; the values it returns are
                    // read from TempInputBean, not from the form.
                    _getInputForm.Dispose();
                    if (Common.PostVerChange)
                    {
                        PostChage(typeNum, str);
                        return;
                    }

                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(TempInputBean.TempInputStr))
                    {
                        return;
                    }
                    _temp = Common.Fliter(TempInputBean.TempInputStr);
                    _googleMapAddress = TempInputBean.TempGoogleAddress;
                    _latitude = TempInputBean.TempLatitude;
                    _longitude = TempInputBean.TempLongitude;
                    TempInputBean.TempInputStr = "";
                    TempInputBean.TempGoogleAddress = "";
                    TempInputBean.TempLatitude = 0;
                    TempInputBean.TempLongitude = 0;
                    TempInputBean.TempDistance = 0;
                    CheckInput(typeNum);
                    return;
                }
                if (Common.PostVer == 1)
                {
                    _ukGetInputForm = new UK_GetInputForm(typeNum, str);

                    DialogResult result = _ukGetInputForm.ShowDialog();
                    if (Common.PostVerChange)
                    {
                        PostChage(typeNum, str);
                        return;
                    }

                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(TempInputBean.TempInputStr))
                    {
                        return;
                    }
                    _temp = Common.Fliter(TempInputBean.TempInputStr);
                    _distance = TempInputBean.TempDistance;
                    _googleMapAddress = TempInputBean.TempGoogleAddress;
                    _latitude = TempInputBean.TempLatitude;
                    _longitude = TempInputBean.TempLongitude;
                    TempInputBean.TempInputStr = "";
                    TempInputBean.TempGoogleAddress = "";
                    TempInputBean.TempLatitude = 0;
                    TempInputBean.TempLongitude = 0;
                    TempInputBean.TempDistance = 0;
                    CheckInput(typeNum);
                }
            }
        }

        /// <summary>
        /// Applies _temp to the table for the given typeNum. Every case first searches for the same
        /// value and returns without any change if it already exists. In that case _temp is not
        /// cleared, so the next bind call selects the matching row.
        /// </summary>
        private void CheckInput(int typeNum)
        {
            switch (typeNum)
            {
                case 1:
                    DataRow[] drs = _dtPhone.Select("PhoneNumber = '" + _temp + "'");
                    if (drs.Length != 0) return;
                    // The hidden index column gives the table row, so for example item "2" edits
                    // _dtPhone.Rows[2] even when deleted rows before it are not shown.
                    int num1 = int.Parse(lvPhone.SelectedItems[0].Text);
                    _dtPhone.Rows[num1]["PhoneNumber"] = _temp;
                    // OPType 1 marks the row as changed so UpdateCustomer sends it, and GetPhoneId
                    // then looks its ID up again instead of trusting the stored one.
                    _dtPhone.Rows[num1]["OPType"] = 1;
                    BindPhone();
                    break;
                case 2:
                    DataRow[] drPhoneNew = _dtPhone.Select("PhoneNumber = '" + _temp + "'");
                    if (drPhoneNew.Length != 0) return;
                    // ID 0 marks an unsaved row; DelButtonClick removes such rows outright instead
                    // of marking them.
                    DataRow row = _dtPhone.NewRow();
                    row["ID"] = 0;
                    row["PhoneNumber"] = _temp;
                    row["OPType"] = 1;
                    row["Frequency"] = 0;
                    _dtPhone.Rows.Add(row);
                    BindPhone();
                    break;
                case 3:
                    // Address duplicates are matched on the filtered text, while the row stores
                    // _temp as returned by the dialog.
                    DataRow[] drAddressOld = _dtAddress.Select("Address = '" + Common.Fliter(_temp) + "'");
                    if (drAddressOld.Length != 0) return;
                    int num = int.Parse(lvAddress.SelectedItems[0].Text);
                    _dtAddress.Rows[num]["Address"] = _temp;
                    _dtAddress.Rows[num]["GoogleMapAddress"] = _googleMapAddress;
                    _dtAddress.Rows[num]["Latitude"] = _latitude;
                    _dtAddress.Rows[num]["Longitude"] = _longitude;
                    _dtAddress.Rows[num]["OPType"] = 1;
                    // A zero distance, which non-UK dialogs leave behind, keeps the row's stored
                    // distance.
                    if (_distance > 0)
                    {
                        _dtAddress.Rows[num]["Distance"] = _distance.ToString();
                    }
                    BindAddress();
                    break;
                case 4:
                    DataRow[] drAddressNew = _dtAddress.Select("Address = '" + Common.Fliter(_temp) + "'");
                    if (drAddressNew.Length != 0)
                        return;
                    DataRow newAddress = _dtAddress.NewRow();
                    newAddress["ID"] = 0;
                    newAddress["Address"] = _temp;
                    newAddress["GoogleMapAddress"] = _googleMapAddress;
                    newAddress["Latitude"] = _latitude;
                    newAddress["Longitude"] = _longitude;
                    newAddress["OPType"] = 1;
                    newAddress["Frequency"] = 0;
                    // A new address starts with the charge read from the LocalBean setting under
                    // the FloatFlag key, converted to decimal, and with area 0; Set Charge can
                    // change both later.
                    newAddress["Charge"] = Convert.ToDecimal(LocalBean.Gc((int)LocalBeanKey.FloatFlag, "FloatFlag"));
                    newAddress["AreaID"] = 0;
                    newAddress["Distance"] = _distance.ToString();
                    _dtAddress.Rows.Add(newAddress);
                    BindAddress();
                    break;
            }
        }

        /// <summary>
        /// Loads the saved phones. If a non-blank phone was passed in and is not among them, it is
        /// added as a new row (ID 0, OPType 1). For example, saved 0211 and passed-in 0222 show
        /// both, with 0222 selected and saved on OK.
        /// </summary>
        private void LoadPhoneData()
        {
            _dtPhone = CustomerDao.DsCustomerPhoneByCustomerId(_customerId);
            if (_phone.Trim().Length != 0)
            {
                DataRow[] drs = _dtPhone.Select(string.Format("PhoneNumber = '{0}'", _phone));
                if (drs.Length == 0)
                {
                    DataRow row = _dtPhone.NewRow();
                    row["ID"] = 0;
                    row["PhoneNumber"] = _phone;
                    row["OPType"] = 1;
                    row["Frequency"] = 0;
                    _dtPhone.Rows.Add(row);
                }
            }
            BindPhone();
        }

        /// <summary>
        /// Rebuilds the phone list from the table and skips rows marked 2 (deleted). Item text is
        /// the row index, so rows 0, 1 and 2 with row 1 deleted give items "0" and "2". The row
        /// matching _temp, or _phone when _temp is empty, is selected and shown in lbPhone.
        /// </summary>
        private void BindPhone()
        {
            lvPhone.Items.Clear();
            lbPhone.Text = "";
            for (int i = 0; i < _dtPhone.Rows.Count; i++)
            {
                if (Convert.ToInt16(_dtPhone.Rows[i]["OPType"]) == 2) continue;
                ListViewItem lvi = new ListViewItem(i.ToString());
                lvi.SubItems.Add(_dtPhone.Rows[i]["PhoneNumber"].ToString());
                if (string.IsNullOrEmpty(_temp))
                {
                    if (_dtPhone.Rows[i]["PhoneNumber"].ToString().Equals(_phone))
                        lvi.Selected = true;
                }
                else
                {
                    if (_dtPhone.Rows[i]["PhoneNumber"].ToString().Equals(_temp))
                        lvi.Selected = true;
                }
                if (lvi.Selected)
                    lbPhone.Text = string.Format("Select Phone: {0}", _dtPhone.Rows[i]["PhoneNumber"]);
                lvPhone.Items.Add(lvi);
            }
            // Clearing here makes the dialog value steer the selection for this rebuild only;
            // later rebuilds fall back to _phone.
            _temp = "";
        }

        /// <summary>
        /// Loads saved addresses and, as with phones, adds the passed-in address when it is
        /// missing. Map data is copied only when a map address was given, and the charge, area,
        /// area name and distance come from the constructor and the Area properties.
        /// </summary>
        private void LoadAddressData()
        {
            _dtAddress = CustomerDao.DsCustomerAddressByCustomerId(_customerId);
            if (_address.Trim().Length != 0)
            {
                // The lookup uses the filtered address, but the new row stores the raw _address,
                // which BindAddress later compares against.
                DataRow[] drs = _dtAddress.Select(string.Format("Address = '{0}'", Common.Fliter(_address)));
                if (drs.Length == 0)
                {
                    DataRow row = _dtAddress.NewRow();
                    row["ID"] = 0;
                    row["Address"] = _address;
                    if (_googleMapAddress.Length > 0)
                    {
                        row["GoogleMapAddress"] = _googleMapAddress;
                        row["Latitude"] = _latitude;
                        row["Longitude"] = _longitude;
                    }
                    row["Charge"] = _charge;
                    row["OPType"] = 1;
                    row["Frequency"] = 0;
                    row["AreaId"] = AreaId;
                    row["AreaName"] = AreaName;
                    row["Distance"] = _distance.ToString();
                    _dtAddress.Rows.Add(row);
                }
            }
            BindAddress();
        }

        /// <summary>
        /// Rebuilds the address list the same way as BindPhone. Charge is shown with two decimals,
        /// so 3.5 displays as "3.50" and DBNull as empty. Selection prefers _temp, then the
        /// passed-in _address.
        /// </summary>
        private void BindAddress()
        {
            lvAddress.Items.Clear();
            lbAddress.Text = "";
            for (int i = 0; i < _dtAddress.Rows.Count; i++)
            {
                if (Convert.ToInt16(_dtAddress.Rows[i]["OPType"]) == 2) continue;
                ListViewItem lvi = new ListViewItem(i.ToString());
                lvi.SubItems.Add(_dtAddress.Rows[i]["Address"].ToString());
                lvi.SubItems.Add(_dtAddress.Rows[i]["GoogleMapAddress"].ToString());
                lvi.SubItems.Add(string.Format("{0:F2}", _dtAddress.Rows[i]["Charge"]));
                lvi.SubItems.Add(_dtAddress.Rows[i]["AreaName"].ToString());
                if (string.IsNullOrEmpty(_temp))
                {
                    if (_dtAddress.Rows[i]["Address"].Equals(_address))
                        lvi.Selected = true;
                }
                else
                {
                    if (_dtAddress.Rows[i]["Address"].Equals(_temp))
                        lvi.Selected = true;
                }
                if (lvi.Selected)
                    lbAddress.Text = string.Format("Select Address: {0}", _dtAddress.Rows[i]["Address"]);
                lvAddress.Items.Add(lvi);
            }
            _temp = "";
        }

        /// <summary>
        /// Rejects only when name, phones and addresses are all empty; a name alone passes. Saving
        /// runs first so new rows and a new customer ID exist before the selected phone and address
        /// IDs are looked up.
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e)
        {
            if (tbname.Text.Trim().Length == 0 && lvAddress.Items.Count == 0 && lvPhone.Items.Count == 0)
            {
                ConfirmForm confirmForm1 = new ConfirmForm("CustomerInputErrorMessage", 1);
                confirmForm1.ShowDialog();
                confirmForm1.Dispose();
                return;
            }
            UpdateCustomer();

            _phoneId = 0;
            _addressId = 0;
            // Cleared so that with no selection the order or customer gets an empty phone or
            // address and ID 0.
            _phone = "";
            _address = "";

            if (lvPhone.SelectedItems.Count > 0)
            {
                GetPhoneId(int.Parse(lvPhone.SelectedItems[0].Text));
            }

            if (lvAddress.SelectedItems.Count > 0)
            {
                GetAddressId(int.Parse(lvAddress.SelectedItems[0].Text));
            }

            // With an open order, the selection goes to OrdersBean and the order row is updated;
            // otherwise it goes to CustomerBean, where the caller can pick it up.
            if (OrdersBean.OrderId != 0)
            {
                CustomerBean.CustomerName = tbname.Text.Trim();
                OrdersBean.CustomerPhone = _phone;
                OrdersBean.CustomerPhoneId = _phoneId;
                OrdersBean.CustomerAddress = _address;
                OrdersBean.CustomerAddressId = _addressId;

                // _charge is the selected address's charge from GetAddressId, or the constructor
                // value when no address is selected.
                OrdersDao.UpdateOrder(OrdersBean.OrderId, OrdersBean.CustomerId, _phoneId, _addressId, _charge);

                // The same value becomes both the order's delivery charge and its default charge.
                decimal charge = _charge;

                OrdersBean.DeliveryCharge = charge;
                OrdersBean.DefaultCharge = charge;
            }
            else
            {
                CustomerBean.CustomerId = Convert.ToInt32(_customerId);
                CustomerBean.CustomerName = tbname.Text.Trim();
                CustomerBean.CustomerAddress = _address;
                CustomerBean.CustomerAddressId = _addressId;
                CustomerBean.CustomerPhone = _phone;
                CustomerBean.CustomerPhoneId = _phoneId;
                CustomerBean.Charge = _charge;
            }

            // Coupons move only when both normalized numbers are non-empty and differ. The undo
            // uses the raw old phone and the reissue uses the normalized new one.
            string newPhone = Common.CheckCellPhone(_phone);
            string oldPhone = Common.CheckCellPhone(_oldPhone);
            if (newPhone.Length > 0 && oldPhone.Length > 0 && newPhone != oldPhone)
            {
                MarketingBiz.NcCouponIssueUndo(_oldPhone, OrdersBean.OrderId);
                MarketingBiz.NcCouponIssue(newPhone, OrdersBean.OrderId);
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Picks rows that are new (ID 0) or saved rows whose OPType is not 0, so edits (1),
        /// deletions (2) and charge changes (3) are sent and untouched rows are not. A saved
        /// customer gets its details and, if changed, its name updated; a new one is created and
        /// its ID is stored for the later ID lookups.
        /// </summary>
        private void UpdateCustomer()
        {
            
            DataRow[] drPhone = _dtPhone.Select("(ID = '0') OR ((ID <> '0') AND (OPType <>'0'))");
            DataRow[] drAddress = _dtAddress.Select("(ID = '0') OR ((ID <> '0') AND (OPType <>'0'))");
            if (_isModify)
            {
                CustomerDao.UpdateCustomerDetail(drPhone, drAddress, _customerId, tbComment.Text.Trim());

                if (!_name.Equals(tbname.Text.Trim()))
                    CustomerDao.UpdateCustomer(tbname.Text.Trim(), _customerId);
                int issApache = CustomerDao.IsApache();
                // The SMS-permission prompt runs only when IsApache is 1 and at least one phone
                // row has a mark other than 0.
                if (issApache == 1 && _dtPhone.Select("OPType <>'0'").Length > 0)
                {
                    // Recipients are every phone row not marked 2, including untouched saved
                    // numbers, unlike drPhone above.
                    DataRow[] drPhones = _dtPhone.Select("(ID = '0') OR ((ID <> '0') AND (OPType <>'2'))");
                    UpdateBlockStatu ubs = new UpdateBlockStatu();
                    ubs.ShowDialog();
                    ubs.Dispose();
                    // The block status update runs whatever the user chose; the choice only sets
                    // the suffix of each message.
                    CustomerDao.UpdateBlockStatu(_customerId, null);
                    if (ubs.DialogResult == DialogResult.No)
                    {

                        // Answering No sends each number with "&0"; any other result sends "&1".
                        // The number is the row's second column.
                        for (int i = 0; i < drPhones.Length; i++)
                        {
                            SendMessageBiz.Send(new SendMessageBiz.StMessage
                            {
                                Phone = drPhones[i].ItemArray[1] + "&0",
                                PlanId = -1,
                                StaffId = StaffBean.StaffId,
                                OrderId = 0,
                                Email = "",
                                EmailText = "",
                                MessagText = ""
                            });
                        }
                       
                    }
                    else
                    {
                        for (int i = 0; i < drPhones.Length; i++)
                        {
                            SendMessageBiz.Send(new SendMessageBiz.StMessage
                            {
                                Phone = drPhones[i].ItemArray[1] + "&1",
                                PlanId = -1,
                                StaffId = StaffBean.StaffId,
                                OrderId = 0,
                                Email = "",
                                EmailText = "",
                                MessagText = ""
                            });
                        }
                    }

                    
                }
            }
            else
            {
                // AddCustomer returns the new ID; storing it lets OkButtonClick look up the IDs of
                // the saved rows.
                _customerId = CustomerDao.AddCustomer(tbname.Text.Trim(), drPhone, drAddress, tbComment.Text.Trim());
                int issApache = CustomerDao.IsApache();
                // For a new customer the prompt goes to every row sent to AddCustomer, with no
                // check for changes.
                if (issApache == 1)
                {
                    UpdateBlockStatu ubs = new UpdateBlockStatu();
                    ubs.ShowDialog();
                    ubs.Dispose();
                    CustomerDao.UpdateBlockStatu(_customerId, null);
                    if (ubs.DialogResult == DialogResult.No)
                    {

                        for (int i = 0; i < drPhone.Length; i++)
                        {
                            SendMessageBiz.Send(new SendMessageBiz.StMessage
                            {
                                Phone = drPhone[i].ItemArray[1] + "&0",
                                PlanId = -1,
                                StaffId = StaffBean.StaffId,
                                OrderId = 0,
                                Email = "",
                                EmailText = "",
                                MessagText = ""
                            });
                        }

                    }
                    else
                    {
                        for (int i = 0; i < drPhone.Length; i++)
                        {
                            SendMessageBiz.Send(new SendMessageBiz.StMessage
                            {
                                Phone = drPhone[i].ItemArray[1] + "&1",
                                PlanId = -1,
                                StaffId = StaffBean.StaffId,
                                OrderId = 0,
                                Email = "",
                                EmailText = "",
                                MessagText = ""
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the row's own ID only when it is non-zero and the row is not marked 1; new or
        /// edited rows get their ID by looking up the number for this customer after the save.
        /// "OpType" still finds the OPType column because DataRow column lookup falls back to a
        /// case-insensitive match.
        /// </summary>
        private void GetPhoneId(int index)
        {
            _phoneId = !_dtPhone.Rows[index]["ID"].Equals(0) && !_dtPhone.Rows[index]["OpType"].Equals(1) ? Convert.ToInt32(_dtPhone.Rows[index]["ID"]) : CustomerDao.GetPhoneId(_customerId, _dtPhone.Rows[index]["PhoneNumber"].ToString());
            _phone = _dtPhone.Rows[index]["PhoneNumber"].ToString();
        }

        /// <summary>
        /// Resolves the address ID the same way as GetPhoneId and also takes the row's charge, with
        /// DBNull giving 0.
        /// </summary>
        private void GetAddressId(int index)
        {
            _addressId = !_dtAddress.Rows[index]["ID"].Equals(0) && !_dtAddress.Rows[index]["OpType"].Equals(1) ? Convert.ToInt32(_dtAddress.Rows[index]["ID"]) : CustomerDao.GetAddressId(_customerId, _dtAddress.Rows[index]["Address"].ToString());
            _address = _dtAddress.Rows[index]["Address"].ToString();
            _charge = _dtAddress.Rows[index]["Charge"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(_dtAddress.Rows[index]["Charge"]);
        }

        /// <summary>
        /// Closes without saving only after the cancel confirmation returns OK.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            ConfirmForm confirmForm = new ConfirmForm("CancelOperate", 2);
            DialogResult result = confirmForm.ShowDialog();
            confirmForm.Dispose();
            if (result == DialogResult.OK)
            {
                Close();
            }
        }
        #endregion Method

        #region UI_Events

        /// <summary>
        /// The selected row's charge (0 when empty or unparsable) and area are passed to
        /// DeliveryChargeForm, which returns its choice in CustomerBean. Nothing changes when
        /// charge and area come back the same; for example 2.00 in area 5 returning 3.00 in area 5
        /// updates the row.
        /// </summary>
        private void BtnDcClick(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count <= 0)
            {
                return;
            }
            int index = int.Parse(lvAddress.SelectedItems[0].Text);
            decimal charge;
            if (!decimal.TryParse(_dtAddress.Rows[index]["Charge"].ToString(), out charge))
                charge = 0;
            CustomerBean.Charge = charge;

            DeliveryChargeForm form = new DeliveryChargeForm
            {
                AreaId =
                    _dtAddress.Rows[index]["AreaId"].Equals(DBNull.Value)
                        ? 0
                        : Convert.ToInt32(_dtAddress.Rows[index]["AreaId"]),
            };
            DialogResult result = form.ShowDialog();
            form.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }
            if (CustomerBean.Charge == charge && _dtAddress.Rows[index]["AreaId"].Equals(CustomerBean.AreaId))
            {
                return;
            }
            _dtAddress.Rows[index]["Charge"] = CustomerBean.Charge;
            _dtAddress.Rows[index]["AreaId"] = CustomerBean.AreaId;
            _dtAddress.Rows[index]["AreaName"] = CustomerBean.AreaName;
            // Saved rows are marked 3 so UpdateCustomer sends them; unsaved rows keep their mark
            // 1.
            if (!_dtAddress.Rows[index]["ID"].Equals(0))
                _dtAddress.Rows[index]["OPType"] = 3;
            BindAddress();
        }

        /// <summary>
        /// typeNum 2 adds a phone; the dialog opens empty.
        /// </summary>
        private void NewButtonClick(object sender, EventArgs e)
        {
            GetInput(2, "");
        }

        /// <summary>
        /// typeNum 1 edits the selected phone, and the dialog opens with its current number.
        /// </summary>
        private void EditButtonClick(object sender, EventArgs e)
        {
            if (lvPhone.SelectedItems.Count <= 0)
            {
                return;
            }

            GetInput(1, _dtPhone.Rows[int.Parse(lvPhone.SelectedItems[0].Text)]["PhoneNumber"].ToString());
        }

        /// <summary>
        /// Saved phones are marked 2 and stay in the table so UpdateCustomer sends the deletion.
        /// Unsaved ones are removed, which shifts the indices of later rows; the rebind renumbers
        /// the items.
        /// </summary>
        private void DelButtonClick(object sender, EventArgs e)
        {
            if (lvPhone.SelectedItems.Count <= 0)
            {
                return;
            }
            int index = int.Parse(lvPhone.SelectedItems[0].Text);
            if (!_dtPhone.Rows[index]["ID"].Equals(0))
            {
                _dtPhone.Rows[index]["OPType"] = 2;
            }
            else
            {
                _dtPhone.Rows.RemoveAt(index);
            }
            BindPhone();
        }

        /// <summary>
        /// typeNum 4 adds an address; the dialog opens empty.
        /// </summary>
        private void BtnNewAClick(object sender, EventArgs e)
        {
            GetInput(4, "");
        }

        /// <summary>
        /// Uses the same deletion rule as DelButtonClick: saved rows are marked 2 and unsaved rows
        /// are removed.
        /// </summary>
        private void BtnDelAClick(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count <= 0)
            {
                return;
            }
            int index = int.Parse(lvAddress.SelectedItems[0].Text);
            if (!_dtAddress.Rows[index]["ID"].Equals(0))
            {
                _dtAddress.Rows[index]["OPType"] = 2;
            }
            else
            {
                _dtAddress.Rows.RemoveAt(index);
            }
            BindAddress();
        }

        /// <summary>
        /// typeNum 3 edits the selected address, and the dialog opens with its current text.
        /// </summary>
        private void BtnEditAClick(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count <= 0)
            {
                return;
            }

            GetInput(3, _dtAddress.Rows[int.Parse(lvAddress.SelectedItems[0].Text)]["Address"].ToString());
        }

        /// <summary>
        /// Hands the selected address to the map auto-fill. The stored map address is used unless
        /// it is shorter than two characters, in which case the plain address is used.
        /// </summary>
        private void BtnBindClick(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count > 0)
            {
                int index = int.Parse(lvAddress.SelectedItems[0].Text);
                string address = _dtAddress.Rows[index]["Address"].ToString();
                DelegateBiz.AutoFillAddressFunction(
                    _dtAddress.Rows[index]["GoogleMapAddress"].ToString().Length <= 1
                        ? address
                        : _dtAddress.Rows[index]["GoogleMapAddress"].ToString());
            }
            else
            {
                MessageBox.Show("please select item in address");
            }
        }

        /// <summary>
        /// Keeps the selection label in step with clicks; the item text is the table row index.
        /// </summary>
        private void LvPhoneSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPhone.SelectedItems.Count <= 0)
            {
                return;
            }
            lbPhone.Text = string.Format("Select Phone: {0}", _dtPhone.Rows[int.Parse(lvPhone.SelectedItems[0].Text)]["PhoneNumber"]);
        }

        private void LvAddressSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAddress.SelectedItems.Count <= 0)
            {
                return;
            }
            lbAddress.Text = string.Format("Select Address: {0}", _dtAddress.Rows[int.Parse(lvAddress.SelectedItems[0].Text)]["Address"]);
        }

        /// <summary>
        /// Needs a saved customer. In extra mode it ends this dialog with No and does not save;
        /// otherwise it opens the complaint form for this customer.
        /// </summary>
        private void BtnExtraClick(object sender, EventArgs e)
        {
            if (_customerId == 0)
            {
                return;
            }
            if (_isExtra)
            {
                DialogResult = DialogResult.No;
            }
            else
            {
                CustomerComplain customerComplain = new CustomerComplain(_name, _customerId, true);
                customerComplain.ShowDialog();
                customerComplain.Dispose();
            }
        }

        /// <summary>
        /// Uses the order's customer ID, not _customerId. When the reorder form returns OK, this
        /// dialog closes with OK without running UpdateCustomer.
        /// </summary>
        private void BtnRecallClick(object sender, EventArgs e)
        {
            if (OrdersBean.CustomerId == 0)
            {
                return;
            }
            using (ReOrderForm form = new ReOrderForm(OrdersBean.CustomerId))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Opens the block editor with the current flag and reason, and reloads block state only if
        /// it returns OK.
        /// </summary>
        private void BtnBlockClick(object sender, EventArgs e)
        {
            if (_customerId == 0)
            {
                return;
            }
            OrderCommentForm form = new OrderCommentForm(_customerId, _blockReason, _isBlock);
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadBlock();
            }
            form.Dispose();
        }

        /// <summary>
        /// Offers saved comments that match the typed text, when auto-complete is on and the text
        /// is not blank. The list is cleared first and shown only when the query returns rows.
        /// </summary>
        private void TbCommentTextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbComment.Text.Trim()) || !Common.UseAutoComplete)
            {
                return;
            }
            tbComment.TriggersEnabled = true;
            tbComment.Items.Clear();
            using (DataTable dt = CustomerDao.GetCustomerComment(tbComment.Text))
            {
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tbComment.Items.Add(new EposControl.AutoTextBox.AutoCompleteEntry(dt.Rows[i]["Comment"].ToString(), dt.Rows[i]["Comment"].ToString()));
                }
                tbComment.ShowList();
            }
        }

        /// <summary>
        /// Deferring Init to Load means the Area properties set after construction are used when
        /// the passed-in address is added.
        /// </summary>
        private void ModifyCustomerFormLoad(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Runs the same SMS-permission prompt as UpdateCustomer, but only for phone rows marked 0,
        /// the unchanged loaded rows, and without saving anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataRow[] drPhone = _dtPhone.Select("OPType ='0'");
            UpdateBlockStatu ubs = new UpdateBlockStatu();
            ubs.ShowDialog();
            ubs.Dispose();
            // The block status update runs whatever the user chose; the choice only sets the "&0"
            // or "&1" suffix.
            CustomerDao.UpdateBlockStatu(_customerId, null);
            if (ubs.DialogResult == DialogResult.No)
            {

                for (int i = 0; i < drPhone.Length; i++)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                    {
                        Phone = drPhone[i].ItemArray[1] + "&0",
                        PlanId = -1,
                        StaffId = StaffBean.StaffId,
                        OrderId = 0,
                        Email = "",
                        EmailText = "",
                        MessagText = ""
                    });
                }

            }
            else
            {
                for (int i = 0; i < drPhone.Length; i++)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage
                    {
                        Phone = drPhone[i].ItemArray[1] + "&1",
                        PlanId = -1,
                        StaffId = StaffBean.StaffId,
                        OrderId = 0,
                        Email = "",
                        EmailText = "",
                        MessagText = ""
                    });
                }
            }
        }

        #endregion UI_Events

        #region Designer

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private EposControl.STextBox tbname;
        private GroupBox groupBox4;
        private Button btnClose;
        private Button ok_button;
        private Button btnDC;
        private GroupBox groupBox5;
        private Button new_button;
        private Button edit_button;
        private Button del_button;
        private GroupBox groupBox6;
        private Button btnNewA;
        private Button btnEditA;
        private Button btnDelA;
        private Button btnBind;
        private EposControl.SoftKeyBoard softKeyBoard1;
        /// <summary>
        /// MultiSelect is off in both lists, so SelectedItems[0] is the only selection the handlers
        /// read.
        /// </summary>
        private ListView lvPhone;
        private ListView lvAddress;
        /// <summary>
        /// Zero-width column whose text is the table row index that the handlers parse back.
        /// </summary>
        private ColumnHeader col_PhoneIndex;
        private ColumnHeader col_Phone;
        private ColumnHeader col_AddressIndex;
        private ColumnHeader col_Address;
        private ColumnHeader col_GoogleAddress;
        private ColumnHeader col_Charge;
        private Label lbPhone;
        private Label lbAddress;
        private Button btnExtra;
        private Button btnBlock;
        private Label lbBlock;
        private Panel pn_Block;
        private GroupBox gbComment;
        private EposControl.AutoCompleteTextBox tbComment;
        private ColumnHeader col_Area;
        private Button btnRecall;
        private Label lb_phoneSta;
        private Button bt_sms;
        private PictureBox pictureBox1;

        /// <summary>
        /// Disposes the designer container; the Disposed handler releases the tables and the input
        /// dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the click, selection, text-change and Load
        /// handlers. The index columns are zero width, and the block panel and recall button start
        /// hidden until Init decides.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModifyCustomerForm));
            groupBox1 = new GroupBox();
            lvPhone = new ListView();
            col_PhoneIndex = new ColumnHeader();
            col_Phone = new ColumnHeader();
            groupBox3 = new GroupBox();
            tbname = new EposControl.STextBox();
            groupBox4 = new GroupBox();
            lvAddress = new ListView();
            col_AddressIndex = new ColumnHeader();
            col_Address = new ColumnHeader();
            col_GoogleAddress = new ColumnHeader();
            col_Charge = new ColumnHeader();
            col_Area = new ColumnHeader();
            btnClose = new Button();
            ok_button = new Button();
            btnDC = new Button();
            groupBox5 = new GroupBox();
            new_button = new Button();
            edit_button = new Button();
            del_button = new Button();
            groupBox6 = new GroupBox();
            btnNewA = new Button();
            btnEditA = new Button();
            btnDelA = new Button();
            btnBind = new Button();
            lbPhone = new Label();
            lbAddress = new Label();
            btnExtra = new Button();
            btnBlock = new Button();
            btnRecall = new Button();
            lbBlock = new Label();
            pn_Block = new Panel();
            gbComment = new GroupBox();
            tbComment = new EposControl.AutoCompleteTextBox();
            softKeyBoard1 = new EposControl.SoftKeyBoard();
            lb_phoneSta = new Label();
            bt_sms = new Button();
            pictureBox1 = new PictureBox();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            pn_Block.SuspendLayout();
            gbComment.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // groupBox1
            groupBox1.Controls.Add(lvPhone);
            groupBox1.Location = new Point(20, 92);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(354, 209);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // lvPhone
            lvPhone.BackColor = Color.LightGray;
            lvPhone.Columns.AddRange(new[] { col_PhoneIndex, col_Phone });
            lvPhone.Dock = DockStyle.Fill;
            lvPhone.Font = new Font("Arial", 12F);
            lvPhone.FullRowSelect = true;
            lvPhone.Location = new Point(3, 21);
            lvPhone.MultiSelect = false;
            lvPhone.Name = "lvPhone";
            lvPhone.Size = new Size(348, 185);
            lvPhone.TabIndex = 0;
            lvPhone.UseCompatibleStateImageBehavior = false;
            lvPhone.View = View.Details;
            lvPhone.SelectedIndexChanged += LvPhoneSelectedIndexChanged;
            // col_PhoneIndex
            col_PhoneIndex.Width = 0;
            // col_Phone
            col_Phone.Text = "Phone";
            col_Phone.Width = 300;
            // groupBox3
            groupBox3.Controls.Add(tbname);
            groupBox3.Location = new Point(20, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(473, 74);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "Name";
            // tbname
            tbname.Font = new Font("Arial", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tbname.Location = new Point(6, 20);
            tbname.Name = "tbname";
            tbname.Size = new Size(446, 49);
            tbname.TabIndex = 0;
            // groupBox4
            groupBox4.Controls.Add(lvAddress);
            groupBox4.Location = new Point(20, 304);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(861, 225);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            // lvAddress
            lvAddress.BackColor = Color.LightGray;
            lvAddress.Columns.AddRange(new[] { col_AddressIndex, col_Address, col_GoogleAddress, col_Charge, col_Area });
            lvAddress.Dock = DockStyle.Fill;
            lvAddress.Font = new Font("Arial", 12F);
            lvAddress.FullRowSelect = true;
            lvAddress.Location = new Point(3, 21);
            lvAddress.MultiSelect = false;
            lvAddress.Name = "lvAddress";
            lvAddress.Size = new Size(855, 201);
            lvAddress.TabIndex = 0;
            lvAddress.UseCompatibleStateImageBehavior = false;
            lvAddress.View = View.Details;
            lvAddress.SelectedIndexChanged += LvAddressSelectedIndexChanged;
            // col_AddressIndex
            col_AddressIndex.Width = 0;
            // col_Address
            col_Address.Text = "Address";
            col_Address.Width = 300;
            // col_GoogleAddress
            col_GoogleAddress.Text = "Google Map Address";
            col_GoogleAddress.Width = 300;
            // col_Charge
            col_Charge.Text = "Charge";
            col_Charge.TextAlign = HorizontalAlignment.Right;
            col_Charge.Width = 100;
            // col_Area
            col_Area.Text = "Area";
            col_Area.Width = 130;
            // btnClose
            btnClose.BackColor = Color.Red;
            btnClose.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            btnClose.ForeColor = SystemColors.ActiveCaptionText;
            btnClose.Location = new Point(925, 12);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 45);
            btnClose.TabIndex = 40;
            btnClose.Text = "Cancel";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += BtnCloseClick;
            // ok_button
            ok_button.BackColor = Color.FromArgb(0, 130, 0);
            ok_button.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            ok_button.ForeColor = SystemColors.ActiveCaptionText;
            ok_button.Location = new Point(773, 12);
            ok_button.Name = "ok_button";
            ok_button.Size = new Size(108, 61);
            ok_button.TabIndex = 42;
            ok_button.Text = "OK";
            ok_button.UseVisualStyleBackColor = false;
            ok_button.Click += OkButtonClick;
            // btnDC
            btnDC.Location = new Point(11, 227);
            btnDC.Name = "btnDC";
            btnDC.Size = new Size(90, 45);
            btnDC.TabIndex = 43;
            btnDC.Text = "Set Charge";
            btnDC.UseVisualStyleBackColor = true;
            btnDC.Click += BtnDcClick;
            // groupBox5
            groupBox5.Controls.Add(new_button);
            groupBox5.Controls.Add(edit_button);
            groupBox5.Controls.Add(del_button);
            groupBox5.Location = new Point(380, 92);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(113, 209);
            groupBox5.TabIndex = 45;
            groupBox5.TabStop = false;
            // new_button
            new_button.Location = new Point(20, 20);
            new_button.Name = "new_button";
            new_button.Size = new Size(75, 45);
            new_button.TabIndex = 56;
            new_button.Text = "NEW";
            new_button.UseVisualStyleBackColor = true;
            new_button.Click += NewButtonClick;
            // edit_button
            edit_button.Location = new Point(20, 145);
            edit_button.Name = "edit_button";
            edit_button.Size = new Size(75, 45);
            edit_button.TabIndex = 55;
            edit_button.Text = "EDIT";
            edit_button.UseVisualStyleBackColor = true;
            edit_button.Click += EditButtonClick;
            // del_button
            del_button.Location = new Point(20, 83);
            del_button.Name = "del_button";
            del_button.Size = new Size(75, 45);
            del_button.TabIndex = 54;
            del_button.Text = "DELETE";
            del_button.UseVisualStyleBackColor = true;
            del_button.Click += DelButtonClick;
            // groupBox6
            groupBox6.Controls.Add(btnNewA);
            groupBox6.Controls.Add(btnEditA);
            groupBox6.Controls.Add(btnDelA);
            groupBox6.Controls.Add(btnBind);
            groupBox6.Controls.Add(btnDC);
            groupBox6.Location = new Point(887, 230);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(113, 302);
            groupBox6.TabIndex = 46;
            groupBox6.TabStop = false;
            // btnNewA
            btnNewA.Location = new Point(11, 23);
            btnNewA.Name = "btnNewA";
            btnNewA.Size = new Size(90, 45);
            btnNewA.TabIndex = 56;
            btnNewA.Text = "NEW";
            btnNewA.UseVisualStyleBackColor = true;
            btnNewA.Click += BtnNewAClick;
            // btnEditA
            btnEditA.Location = new Point(11, 125);
            btnEditA.Name = "btnEditA";
            btnEditA.Size = new Size(90, 45);
            btnEditA.TabIndex = 55;
            btnEditA.Text = "EDIT";
            btnEditA.UseVisualStyleBackColor = true;
            btnEditA.Click += BtnEditAClick;
            // btnDelA
            btnDelA.Location = new Point(11, 74);
            btnDelA.Name = "btnDelA";
            btnDelA.Size = new Size(90, 45);
            btnDelA.TabIndex = 54;
            btnDelA.Text = "DELETE";
            btnDelA.UseVisualStyleBackColor = true;
            btnDelA.Click += BtnDelAClick;
            // btnBind
            btnBind.Location = new Point(11, 176);
            btnBind.Name = "btnBind";
            btnBind.Size = new Size(90, 45);
            btnBind.TabIndex = 56;
            btnBind.Text = "Google Map";
            btnBind.UseVisualStyleBackColor = true;
            btnBind.Click += BtnBindClick;
            // lbPhone
            lbPhone.AutoSize = true;
            lbPhone.Location = new Point(536, 140);
            lbPhone.Name = "lbPhone";
            lbPhone.Size = new Size(0, 15);
            lbPhone.TabIndex = 57;
            // lbAddress
            lbAddress.AutoSize = true;
            lbAddress.Location = new Point(536, 170);
            lbAddress.Name = "lbAddress";
            lbAddress.Size = new Size(0, 15);
            lbAddress.TabIndex = 58;
            // btnExtra
            btnExtra.Location = new Point(588, 12);
            btnExtra.Name = "btnExtra";
            btnExtra.Size = new Size(75, 45);
            btnExtra.TabIndex = 60;
            btnExtra.Text = "Extra Infomation";
            btnExtra.UseVisualStyleBackColor = true;
            btnExtra.Click += BtnExtraClick;
            // btnBlock
            btnBlock.BackColor = Color.DarkSlateBlue;
            btnBlock.ForeColor = Color.Gold;
            btnBlock.Location = new Point(913, 112);
            btnBlock.Name = "btnBlock";
            btnBlock.Size = new Size(75, 45);
            btnBlock.TabIndex = 61;
            btnBlock.Text = "Block Customer";
            btnBlock.UseVisualStyleBackColor = false;
            btnBlock.Click += BtnBlockClick;
            // btnRecall
            btnRecall.Location = new Point(669, 12);
            btnRecall.Name = "btnRecall";
            btnRecall.Size = new Size(75, 45);
            btnRecall.TabIndex = 62;
            btnRecall.Text = "Recall Paid Order";
            btnRecall.UseVisualStyleBackColor = true;
            btnRecall.Visible = false;
            btnRecall.Click += BtnRecallClick;
            // lbBlock
            lbBlock.AutoSize = true;
            lbBlock.Font = new Font("Arial", 15F);
            lbBlock.ForeColor = Color.Red;
            lbBlock.Location = new Point(47, 12);
            lbBlock.Name = "lbBlock";
            lbBlock.Size = new Size(200, 28);
            lbBlock.TabIndex = 64;
            lbBlock.Text = "Block Customer!";
            // pn_Block
            pn_Block.Controls.Add(pictureBox1);
            pn_Block.Controls.Add(lbBlock);
            pn_Block.Location = new Point(687, 112);
            pn_Block.Name = "pn_Block";
            pn_Block.Size = new Size(220, 45);
            pn_Block.TabIndex = 65;
            pn_Block.Visible = false;
            // gbComment
            gbComment.Controls.Add(tbComment);
            gbComment.Location = new Point(499, 200);
            gbComment.Name = "gbComment";
            gbComment.Size = new Size(350, 101);
            gbComment.TabIndex = 66;
            gbComment.TabStop = false;
            gbComment.Text = "Special Request";
            // tbComment
            tbComment.AutoCompleteType = 0;
            tbComment.Font = new Font("Arial", 15F);
            tbComment.Location = new Point(7, 21);
            tbComment.Multiline = true;
            tbComment.Name = "tbComment";
            tbComment.PopupBorderStyle = BorderStyle.None;
            tbComment.PopupOffset = new Point(12, 0);
            tbComment.PopupSelectionBackColor = SystemColors.Highlight;
            tbComment.PopupSelectionForeColor = SystemColors.HighlightText;
            tbComment.PopupWidth = 300;
            tbComment.Size = new Size(337, 74);
            tbComment.TabIndex = 0;
            tbComment.TriggersEnabled = true;
            tbComment.TextChanged += TbCommentTextChanged;
            // softKeyBoard1
            softKeyBoard1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            softKeyBoard1.Location = new Point(20, 538);
            softKeyBoard1.MinimumSize = new Size(700, 150);
            softKeyBoard1.Name = "softKeyBoard1";
            softKeyBoard1.Size = new Size(980, 210);
            softKeyBoard1.TabIndex = 48;
            // lb_phoneSta
            lb_phoneSta.AutoSize = true;
            lb_phoneSta.Location = new Point(504, 123);
            lb_phoneSta.Name = "lb_phoneSta";
            lb_phoneSta.Size = new Size(0, 15);
            lb_phoneSta.TabIndex = 68;
            // bt_sms
            bt_sms.Location = new Point(588, 64);
            bt_sms.Name = "bt_sms";
            bt_sms.Size = new Size(75, 45);
            bt_sms.TabIndex = 69;
            bt_sms.Text = "SMS Permission";
            bt_sms.UseVisualStyleBackColor = true;
            bt_sms.Click += button1_Click;
            // pictureBox1
            pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new Point(3, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(36, 36);
            pictureBox1.TabIndex = 65;
            pictureBox1.TabStop = false;
            // ModifyCustomerForm
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1016, 760);
            ControlBox = false;
            Controls.Add(bt_sms);
            Controls.Add(lb_phoneSta);
            Controls.Add(gbComment);
            Controls.Add(pn_Block);
            Controls.Add(btnRecall);
            Controls.Add(btnBlock);
            Controls.Add(btnExtra);
            Controls.Add(lbAddress);
            Controls.Add(lbPhone);
            Controls.Add(softKeyBoard1);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(ok_button);
            Controls.Add(btnClose);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ModifyCustomerForm";
            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Maximized;
            Load += ModifyCustomerFormLoad;
            groupBox1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            pn_Block.ResumeLayout(false);
            pn_Block.PerformLayout();
            gbComment.ResumeLayout(false);
            gbComment.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Designer
    }
}
