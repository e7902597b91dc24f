/*
 * Lets staff enter a new delivery customer and store it. The form is opened with a name, phone and
 * address, which Init splits into the house-number and street boxes. A postcode search fills a
 * touch-scrolled address grid, and clicking a row copies its house number and street into those
 * boxes. The same search also starts a background distance lookup whose result can overwrite the
 * delivery charge. OK validates the input, saves the customer through CustomerDao, copies the new
 * ids and values into the static CustomerBean for the caller, and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using System.Text.RegularExpressions;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    public partial class UK_AddCustomerForm : Form
    {
        private readonly string _customerName;
        private readonly string _phone = "";
        private readonly string _address;
        private string _googleMapAddress;
        private double _latitude = 0.0;
        private double _longitude = 0.0;
        /// <summary>
        /// Area picked in DeliveryChargeForm; it is passed on to ModifyCustomerForm and saved with
        /// the customer.
        /// </summary>
        private int _areaId;
        private string _areaName;
        private string _charge = "0";
        /// <summary>
        /// Rows behind postcodeGrid; postcodeGrid_CellClick reads HouseNumber and Street from it by
        /// the clicked row index.
        /// </summary>
        private DataTable _postCode = null;
        /// <summary>
        /// Set only on the UI thread by GetDistanceComplete; it is saved with the customer and
        /// copied into CustomerBean.Distance.
        /// </summary>
        private decimal _distance = 0;
        private decimal _customerDeliveryCharge = 0;
        /// <summary>
        /// Drag-scroll state: _isClick is true while the left button is held on the grid, and _y is
        /// the pointer Y where the last scroll step started.
        /// </summary>
        private bool _isClick = false;
        private int _y = 0;

        /// <summary>
        /// InitializeComponent must run before Init because Init writes to the text boxes. Init
        /// calls Split on address, so address must not be null.
        /// </summary>
        public UK_AddCustomerForm(string name, string phone, string address)
        {
            InitializeComponent();
            _customerName = name;
            _phone = phone;
            _address = address;
            Init();
            Resourse();
        }

        private void Resourse()
        {
            label2.Text = GetResource.GetNamebyKey("StreetNo");
            LabStreet.Text =  GetResource.GetNamebyKey("Street");
            label2.Text = "House No or\nProperty Name:";
        }

        private void Init()
        {
            // Cleared on every open, so a true value seen by the caller can only come from
            // btnPostVer_Click in this instance.
            Common.PostVerChange = false;
            if (Common.IsUseUkPostcode == 2)
            {
                btnPostVer.Visible = true;
            }
            // An address with a comma or space is split at its first separator: "12 High Street"
            // gives house "12" and street "High Street". "12, High Street" removes "12," and
            // leaves " High Street" with a leading space. A single word goes whole into the
            // house-number box.
            if (_address.Split(',').Length > 1 || _address.Split(' ').Length > 1)
            {
                try
                {
                    tbstreetNo.Text = _address.Split(new char[] { ',', ' ' })[0];
                    tbstreet.Text = _address.Remove(0, tbstreetNo.Text.Length + 1);
                }
                catch (IndexOutOfRangeException)
                {
                    tbstreet.Text = _address;
                }
            }
            else
            {
                tbstreetNo.Text = _address;
            }
            tbPhone.Text = _phone;
            tbName.Text = _customerName;
            // When the customer does not pay delivery charges, the charge is fixed at 0 and both
            // the charge button and the charge box are locked.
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            // CheckInput lets an empty phone pass, so saving needs this separate check.
            if (tbPhone.Text.Trim() == "")
            {
                MessageBox.Show("Please input customer's phone number!");
                return;
            }
            // Joins with ", " only when both parts are present: "12" + "High Street" gives "12,
            // High Street". If one part is empty, the result is just the other part.
            var fullAddress = tbstreetNo.Text.Trim() != "" && tbstreet.Text.Trim() != ""
            ? tbstreetNo.Text.Trim() + ", " + tbstreet.Text.Trim()
            : tbstreetNo.Text.Trim() + tbstreet.Text.Trim();
            // decimal.Parse cannot fail here because CheckInput has already checked tbCharge with
            // TryParse. The returned array is read as customer id, phone id and address id, in
            // that order.
            var id = CustomerDao.AddCustomer(tbName.Text.Trim(), tbPhone.Text.Trim(), fullAddress,
                tbGoogleMapAddress.Text.Trim(), _latitude, _longitude, decimal.Parse(tbCharge.Text), tbComment.Text.Trim(), _areaId, tbPostcode.Text.Trim(), true, _distance.ToString());

            // When IsApache returns 1, the block-status dialog is shown. The phone is then sent
            // with "&0" appended if the user chose No, and with "&1" for any other result.
            int chk = CustomerDao.IsApache();
            if (chk == 1)
            {
                UpdateBlockStatu Updateform = new UpdateBlockStatu();
                Updateform.ShowDialog();
                Updateform.Dispose();
                CustomerDao.UpdateBlockStatu(id[0], null);
                if (Updateform.DialogResult == DialogResult.No)
                {
                    SendMessageBiz.Send(new SendMessageBiz.StMessage()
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
                    SendMessageBiz.Send(new SendMessageBiz.StMessage()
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
            
            // Callers read the saved customer from these static CustomerBean fields once this form
            // returns OK.
            CustomerBean.CustomerId = id[0];
            CustomerBean.CustomerName = tbName.Text.Trim();
            CustomerBean.CustomerPhoneId = id[1];
            CustomerBean.CustomerPhone = tbPhone.Text.Trim();
            CustomerBean.CustomerAddressId = id[2];
            CustomerBean.CustomerAddress = fullAddress;
            CustomerBean.Charge = decimal.Parse(tbCharge.Text);
            CustomerBean.UK_Postcode = tbPostcode.Text.Trim();
            CustomerBean.Distance = _distance;
            CustomerDao.InsertStreet(tbstreet.Text.Trim());
            // Setting DialogResult closes the modal form and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false and shows a message when the charge is not a decimal, resetting the box to
        /// the FloatFlag value from LocalBean.Gc. A phone that is not a long is cleared. An inner
        /// space, as in "07700 900123", fails, and so does a 20-digit number, which tbPhone's
        /// MaxLength of 20 allows but which overflows long.
        /// </summary>
        private bool CheckInput()
        {
            decimal _resut;

            if (!decimal.TryParse(tbCharge.Text, out _resut))
            {
                MessageBox.Show("Please input valid charge!");
                tbCharge.Text = LocalBean.Gc((int)LocalBeanKey.FloatFlag, "FloatFlag").ToString();
                return false;
            }
            if (tbPhone.Text.Length == 0)
                return true;
            long result;
            if (!long.TryParse(tbPhone.Text, out result))
            {
                MessageBox.Show("Please input valid phone");
                tbPhone.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hands the current entries to ModifyCustomerForm, joining house and street with a plain
        /// space. If that form returns OK, this form also closes with OK.
        /// </summary>
        private void btnPhone_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            ModifyCustomerForm customer = new ModifyCustomerForm(0, tbName.Text.Trim(), tbPhone.Text.Trim(), tbstreetNo.Text.Trim() + " " + tbstreet.Text.Trim(),
                tbGoogleMapAddress.Text.Trim(), _latitude, _longitude, tbCharge.Text.Trim(), _distance, false)
            {
                AreaId = _areaId,
                AreaName = _areaName
            };
            DialogResult result = customer.ShowDialog();
            customer.Dispose();
            if (result == DialogResult.OK)
                DialogResult = DialogResult.OK;
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            string address = tbstreet.Text.Trim();
            // Sends the Google map address if one is set, otherwise the street text.
            DelegateBiz.AutoFillAddressFunction(tbGoogleMapAddress.Text.Trim().Length > 0 ? tbGoogleMapAddress.Text.Trim() : address);
        }

        private void btnCharge_Click(object sender, EventArgs e)
        {
            decimal charge;
            // An unparseable charge leaves charge at 0, so DeliveryChargeForm starts from 0.
            decimal.TryParse(tbCharge.Text.Trim(), out charge);
            CustomerBean.Charge = charge;
            DeliveryChargeForm form = new DeliveryChargeForm
            {
                AreaId = 0
            };
            DialogResult result = form.ShowDialog();
            form.Dispose();
            if (result != DialogResult.OK)
                return;
            // Reads back the chosen charge with two decimals, so 3.5 becomes "3.50". It then
            // clears the area fields in the shared CustomerBean after copying them here.
            _charge = string.Format("{0:F2}", CustomerBean.Charge);
            _areaId = CustomerBean.AreaId;
            _areaName = CustomerBean.AreaName;
            CustomerBean.AreaId = 0;
            CustomerBean.AreaName = string.Empty;
            tbCharge.Text = _charge;
        }

        /// <summary>
        /// Enter moves focus through the fields in this order: name, phone, house number, street,
        /// charge. Enter in the charge box runs btnOK_Click.
        /// </summary>
        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r')) return;
            tbPhone.Focus();
            
        }

        private void tbPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r')) return;
            tbstreetNo.Focus();
        }

        private void tbstreetNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r')) return;
            tbstreet.Focus();
        }

        private void tbstreet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r')) return;
            tbCharge.Focus();
        }

        private void tbCharge_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r')) return;
            btnOK_Click(sender, e);
        }

        /// <summary>
        /// Each non-empty edit queries the stored streets matching the text when auto-complete is
        /// on. The suggestion list is rebuilt from the Address column and shown only when there are
        /// matches.
        /// </summary>
        private void tbstreet_TextChanged(object sender, EventArgs e)
        {
            if (tbstreet.Text.Trim().Length == 0|| !Common.UseAutoComplete) 
                return;
                using (DataTable dt = CustomerDao.GetStreet(tbstreet.Text))
                {
                    tbstreet.TriggersEnabled = true;
                    tbstreet.Items.Clear();
                    if (dt.Rows.Count != 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            tbstreet.Items.Add(new EposControl.AutoTextBox.AutoCompleteEntry(dt.Rows[i]["Address"].ToString(),
                            new string[] { dt.Rows[i]["Address"].ToString() }));
                        }
                        tbstreet.ShowList();
                    }
                }
        }

        private void tbComment_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbComment.Text.Trim())|| !Common.UseAutoComplete)
                return;
            tbComment.TriggersEnabled = true;
            tbComment.Items.Clear();
            using (DataTable dt = CustomerDao.GetCustomerComment(tbComment.Text))
            {
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        tbComment.Items.Add(new EposControl.AutoTextBox.AutoCompleteEntry(dt.Rows[i]["Comment"].ToString(),
                            new string[] { dt.Rows[i]["Comment"].ToString() }));
                    }
                    tbComment.ShowList();
                }
            }
        }



        /// <summary>
        /// Searches the local store for the postcode first and falls back to WaitForm's dtOut if
        /// nothing is found. Only the first grid column is shown.
        /// </summary>
        private void btnSearchPostcode_Click(object sender, EventArgs e)
        {
            var strPostcode = tbPostcode.Text.Trim();
            // Accepts a letter, then one of: a digit, two letters or digits, or a letter, digit
            // and letter-or-digit. An optional space, a digit and two letters follow, so "AB123CD"
            // matches.
            if (!Regex.IsMatch(strPostcode, @"^[a-zA-Z]([0-9]|([a-zA-Z0-9]){2}|([a-zA-Z][0-9]([a-zA-Z0-9])))\s?\d[a-zA-Z]{2}$"))
            {
                MessageBox.Show("Invalid format, Please try again!", "System Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Puts a space before the last three characters when missing: "AB123CD" has '2' at
            // index 3, so it becomes "AB12 3CD" and is written back to the box.
            if (strPostcode.Substring(strPostcode.Length - 4, 1) != " ")
            {
                strPostcode = strPostcode.Insert(strPostcode.Length - 3, " ");
                tbPostcode.Text = strPostcode;
            }

            var postDt = OrdersDao.GetStreetByLocal(strPostcode);
            if (postDt == null || postDt.Rows.Count == 0)
            {
                WaitForm waitForm = new WaitForm("Searching,please wait ...", strPostcode);
                waitForm.ShowDialog();
                postDt = waitForm.dtOut;
            }
            if (postDt == null || postDt.Rows.Count == 0)
            {
                postcodeGrid.DataSource = null;
                postcodeGrid.Visible = false;
                MessageBox.Show("Unfortunately we could not find this postcode. Please try again!", "System Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            _postCode = postDt;
            postcodeGrid.AllowUserToAddRows = false;
            postcodeGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            postcodeGrid.DataSource = postDt;
            postcodeGrid.Visible = true;
            postcodeGrid.Columns[0].HeaderText = "Address list";
            postcodeGrid.Columns[0].Width = 427;
            postcodeGrid.Columns[1].Visible = false;
            postcodeGrid.Columns[2].Visible = false;

            // Runs after the grid is filled; its result arrives later through GetDistanceComplete.
            GetDistanceValue();
        }

        private delegate void GetDistanceSync();

        private string _distancePostcode = "";
        private decimal _pendingDistance = 0;

        /// <summary>
        /// Runs on a worker thread and reads _distancePostcode rather than the control. Its result
        /// is left in _pendingDistance for the completion callback.
        /// </summary>
        private void GetDistanceMethod()
        {
            var epos = new GoogleApiDao();
            epos.InputAdd = _distancePostcode;
            _pendingDistance = epos.GetGooleDistanceValue();
        }
        private void GetDistanceValue()
        {
            // The postcode is copied on the UI thread before the worker starts.
            _distancePostcode = tbPostcode.Text;
            GetDistanceSync sy = new GetDistanceSync(GetDistanceMethod);
            AsyncCallback back = new AsyncCallback(this.GetDistanceComplete);
            // BeginInvoke on the delegate runs GetDistanceMethod asynchronously and calls
            // GetDistanceComplete when it finishes.
            sy.BeginInvoke(back, null);
        }

        private void GetDistanceComplete(IAsyncResult ar)
        {
            // The callback arrives off the UI thread, so it re-queues itself on the form's thread
            // before touching fields or controls.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => GetDistanceComplete(ar)));
                return;
            }
            _distance = _pendingDistance;
            if (_distance > 0)
            {
                // The charge is looked up by distance, with the FloatFlag value from LocalBean.Gc
                // as the last argument.
                _customerDeliveryCharge = OrdersDao.GetDeliveryChargeByDistance(_distance, 0, Convert.ToDecimal(LocalBean.Gc((int)LocalBeanKey.FloatFlag, "FloatFlag")));
            }
            // Only a positive charge overwrites the charge box; otherwise the user's value stays.
            if (_customerDeliveryCharge > 0)
            {
                tbCharge.Text = _customerDeliveryCharge.ToString();
            }
        }

        private void postcodeGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = e.RowIndex;
            // A negative row index is a header click and is ignored.
            if (index < 0)
                return;
            if (postcodeGrid.Rows.Count > 0)
            {
                // 在单元格被单击后选中该行
                if (e.RowIndex > 1)
                    postcodeGrid.Rows[index].Selected = true;
            }
            tbstreetNo.Text = _postCode.Rows[index]["HouseNumber"].ToString();
            tbstreet.Text = _postCode.Rows[index]["Street"].ToString();
        }

        private void tbPostcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.KeyChar.Equals('\r')) return;
            btnSearchPostcode_Click(null, null);
        }

        private void tbPostcode_LostFocus(object sender, EventArgs e)
        {
            var strPostcode = tbPostcode.Text.Trim();
            if (!Regex.IsMatch(strPostcode, @"[A-Z]([0-9]|([A-Z0-9]){2}|([A-Z][0-9]([A-Z0-9])))\s\d[A-Z]{2}$"))
            {
                MessageBox.Show("Invalid format， Please try again!", "System Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        private void tbPostcode_TextChanged(object sender, EventArgs e)
        {
            if(tbPostcode.Text.Trim().Length <= 7)
            {
                try
                {
                    if (!tbPostcode.Text.Trim().Equals(""))
                    {
                        string s="^[A-Za-z0-9]+$";
                        if(tbPostcode.Text.Length >= 4)
                        {
                            if (tbPostcode.Text.Substring(2, 1).Equals(" "))
                            { return; }
                            if (tbPostcode.Text.Substring(3, 1).Equals(" "))
                            { return; }
                            if (tbPostcode.Text.Substring(4, 1).Equals(" "))
                            { return; }
                        }
                        Boolean result = System.Text.RegularExpressions.Regex.Match(tbPostcode.Text.Trim(), s).Success;
                        if (!result)
                        {
                            MessageBox.Show("Incorrect Format", "System Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

            }
            

        }

        private void btnAddress_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            ModifyCustomerForm customform = new ModifyCustomerForm(0, tbName.Text.Trim(), tbPhone.Text.Trim(), tbstreetNo.Text.Trim() + " " + tbstreet.Text.Trim(),
                 tbGoogleMapAddress.Text.Trim(), _latitude, _longitude, tbCharge.Text.Trim(), _distance, false)
            {
                AreaId = _areaId,
                AreaName = _areaName
            };
            DialogResult result = customform.ShowDialog();
            customform.Dispose();
            if (result == DialogResult.OK)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves the typed name and phone in TempInputBean and sets PostVerChange with PostVer 0.
        /// It then closes with OK, so the caller must check Common.PostVerChange to tell this apart
        /// from a saved customer.
        /// </summary>
        private void btnPostVer_Click(object sender, EventArgs e)
        {
            TempInputBean.AddCustomerName = tbName.Text.Trim();
            TempInputBean.AddCustomerPhone = tbPhone.Text.Trim();
            Common.PostVerChange = true;
            Common.PostVer = 0;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The grid has no scroll bars, so dragging scrolls it. Each move of more than 20 px moves
        /// to the next visible row in the opposite direction and resets _y. A press at Y=100
        /// dragged to Y=125 gives a gap of -25, which shows the previous visible row and sets _y to
        /// 125.
        /// </summary>
        private void DragGridViewMouseMove(object sender, MouseEventArgs e)
        {
            if (_isClick)
            {
                var gap = _y - e.Y;
                int index = postcodeGrid.FirstDisplayedScrollingRowIndex;
                if (gap < -20 && postcodeGrid.FirstDisplayedScrollingRowIndex > 0)
                {
                    for (int i = index - 1; i >= 0; i--)
                    {
                        if (postcodeGrid.Rows[i].Visible)
                        {
                            postcodeGrid.FirstDisplayedScrollingRowIndex = i;
                            break;
                        }
                    }
                    _y = e.Y;
                }
                else if (gap > 20 && postcodeGrid.FirstDisplayedScrollingRowIndex < postcodeGrid.Rows.Count - 1)
                {
                    for (int i = index + 1; i < postcodeGrid.Rows.Count; i++)
                    {
                        if (postcodeGrid.Rows[i].Visible)
                        {
                            postcodeGrid.FirstDisplayedScrollingRowIndex = i;
                            break;
                        }
                    }
                    _y = e.Y;
                }
            }
        }
        private void DragGridViewMouseUp(object sender, MouseEventArgs e)
        {
            _isClick = false;
        }
        /// <summary>
        /// Only the left button starts a drag. The drag ends in DragGridViewMouseUp.
        /// </summary>
        private void DragGridViewMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isClick = true;
                _y = e.Y;
            }
        }
    }
}
