/*
 * Lists customer orders in pages of 16 from DriverDao, filtered by the name, address and phone
 * boxes, and shows each row as a DriverOrderButton in the flow panel, coloured by shipment state
 * and age. Every fetch replaces _dt and then calls BindDate, which recomputes the page count and
 * rebuilds the panel. Search and Enter start again at page 0, while Prev and Next step the page
 * using whatever the boxes hold at that moment. Clicking an order sends its address to
 * DelegateBiz.AutoFillAddressFunction. GetAddressList fills up to five suggestion buttons from
 * GoogleApiDao, and picking one copies its text into the address box.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;

using EposControl;
using AutoCompleteTextBox = EposControl.AutoCompleteTextBox;

#endregion

namespace Epos_DS.Forms
{
    public partial class GoogleAddressForm : Form
    {
        #region ##### Member Variable #####

        /// <summary>
        /// Rows per fetch, also the divisor for the page count in BindDate.
        /// </summary>
        private const int PageSize = 16;
        /// <summary>
        /// Table 0 holds the current page's order rows and table 1 row 0 holds the total match
        /// count in column "Num"; BindDate and the click handler both read this shape.
        /// </summary>
        private DataSet _dt;
        /// <summary>
        /// Static, but BindDate sets it afresh for each row before using it.
        /// </summary>
        private static Color _cl;
        private int _pageCount;
        /// <summary>
        /// Zero-based, so the label shows one more than this.
        /// </summary>
        private int _currentPage;
        private int dHeight;
        private int positionFlag;
        private int inputFlag;
        /// <summary>
        /// Suggestion buttons in screen order; slot i shows AddressList[i].
        /// </summary>
        private Button[] _btnAddressList;
        /// <summary>
        /// Static, so every instance of the form shares the latest suggestion list.
        /// </summary>
        private static List<AddressModel> AddressList;
        #endregion

        #region ##### Constructor Function #####
        
        /// <summary>
        /// Loads the first page with empty filters before the form is shown, so the grid is filled
        /// on open.
        /// </summary>
        public GoogleAddressForm() {
            InitializeComponent();
            _btnAddressList = new Button[] { btnAddressList1, btnAddressList2, btnAddressList3, btnAddressList4, btnAddressList5 };
            _currentPage = 0;
            _dt = DriverDao.GetOrderPageByCustomer("", "", "", _currentPage, PageSize);

            BindDate();
            // Disposes whichever DataSet is current when the form goes away.
            Disposed += GoogleAddressFormDisposed;
        }

        private void GoogleAddressFormDisposed(object sender, EventArgs e) {
            if (_dt != null)
            {
                _dt.Dispose();
            }
        }
        #endregion

        #region ##### Event Function #####

        /// <summary>
        /// Prev is hidden on page 0, so this always starts from a page of 1 or more.
        /// </summary>
        private void BtnPrevClick(object sender, EventArgs e)
        {
            _currentPage--;
            if (_currentPage == 0)
            {
                btnPrev.Visible = false;
            }
            btnNext.Visible = true;

            _dt = DriverDao.GetOrderPageByCustomer(tbName.Text.Trim(), tbAddress.Text.Trim(), tbPhone.Text.Trim(), _currentPage, PageSize);
            BindDate();
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            _currentPage++;
            // Example: 3 pages means Next hides on reaching index 2.
            if (_currentPage == _pageCount - 1)
            {
                btnNext.Visible = false;
            }
            btnPrev.Visible = true;

            _dt = DriverDao.GetOrderPageByCustomer(tbName.Text.Trim(), tbAddress.Text.Trim(), tbPhone.Text.Trim(), _currentPage, PageSize);
            BindDate();
        }

        /// <summary>
        /// Page count is the ceiling of Num/PageSize: Num 35 gives 35/16 = 2 with remainder 3, so 3
        /// pages, while Num 32 gives exactly 2. With Num 0 the count is 0, Next stays hidden
        /// because 0 &lt; -1 is false, and the total label shows 0.
        /// </summary>
        private void BindDate() {
            if (_currentPage == 0) {
                btnPrev.Visible = false;
            }

            lbNow.Text = (_currentPage + 1).ToString();

            _pageCount = Convert.ToInt16(_dt.Tables[1].Rows[0]["Num"]) / PageSize;
            if (Convert.ToInt64(_dt.Tables[1].Rows[0]["Num"]) % PageSize != 0)
                _pageCount++;
            btnNext.Visible = _currentPage < _pageCount - 1;

            lbAll.Text = _pageCount.ToString();

            // Clears the previous page's buttons so only the current rows remain.
            Common.ControlClear(flowLayoutPanel1.Controls, true);

            for (int index = 0; index < _dt.Tables[0].Rows.Count; index++)
            {
                // The driver amount comes from config entry 48 or 49, depending on
                // DriverBean.IsNowInArea for the order's creation time.
                decimal driverMoney = DriverBean.IsNowInArea(Convert.ToDateTime(_dt.Tables[0].Rows[index]["CreatedTime"])) ? Convert.ToDecimal(LocalBean.Gc(48, "FloatFlag")) : Convert.ToDecimal(LocalBean.Gc(49, "FloatFlag"));
                TimeSpan nowT = DateTime.Now - Convert.ToDateTime(_dt.Tables[0].Rows[index]["CreatedTime"]);
                // Shipped orders are dark blue. Unshipped ones start green, turn black past the
                // minutes in entry 46 and red past entry 47; the red check runs last, so it wins
                // when both limits are passed.
                if (_dt.Tables[0].Rows[index]["IsShipment"].Equals(true)) {
                    _cl = Color.FromArgb(0, 0, 192);
                }
                else
                {
                    _cl = Color.FromArgb(0, 192, 0);

                    if (nowT.TotalMinutes > Convert.ToDouble(LocalBean.Gc(46, "IntFlag")))
                    {
                        _cl = Color.Black;
                    }

                    if (nowT.TotalMinutes > Convert.ToDouble(LocalBean.Gc(47, "IntFlag")))
                    {
                        _cl = Color.Red;
                    }
                }

                // Name holds the row index so DrbOnDriverOrderClick can find the row again in the
                // current _dt.
                var drb = new DriverOrderButton(
                    _dt.Tables[0].Rows[index]["InDayNumber"].ToString(),
                    _dt.Tables[0].Rows[index]["Name"].ToString(),
                    _dt.Tables[0].Rows[index]["Address"].ToString(),
                    Convert.ToInt32(nowT.TotalMinutes),
                    Convert.ToDecimal(_dt.Tables[0].Rows[index]["DeliveryCharge"]),
                    driverMoney,
                    _dt.Tables[0].Rows[index]["Phone"].ToString(),
                    Convert.ToDecimal(_dt.Tables[0].Rows[index]["Cost"]))
                {
                    Name = index.ToString(),
                    StatuColor = _cl,
                    IsPay =
                        _dt.Tables[0].Rows[index]["IsPay"].Equals(1)
                };

                drb.OnDriverOrderClick += DrbOnDriverOrderClick;

                flowLayoutPanel1.Controls.Add(drb);
            }
        }

        private void DrbOnDriverOrderClick(object sender, EventArgs e)
        {
            // Buttons are rebuilt on every BindDate, so the index always refers to the page
            // currently shown.
            int index = int.Parse(((DriverOrderButton)sender).Name);
            if (_dt.Tables[0].Rows.Count < index) {
                return;
            }

            var sb = new StringBuilder();

            // Prefers the stored map address and falls back to the typed address when it is empty.
            if (_dt.Tables[0].Rows[index]["GoogleMapAddress"].ToString().Length != 0)
            {
                sb.Append(_dt.Tables[0].Rows[index]["GoogleMapAddress"].ToString());
            }
            else
            {
                sb.Append(_dt.Tables[0].Rows[index]["Address"].ToString());
            }

            DelegateBiz.AutoFillAddressFunction(sb.ToString());
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            LoadPanel();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps only digits, so "087-123 45" becomes "08712345". The handler detaches itself
        /// first, because setting Text would otherwise raise this event again.
        /// </summary>
        private void TbPhoneTextChanged(object sender, EventArgs e)
        {
            tbPhone.TextChanged -= TbPhoneTextChanged;
            var textPhone = Regex.Replace(tbPhone.Text.Trim(), "[^0-9]", "");
            if (!textPhone.Equals(tbPhone.Text))
                tbPhone.Text = textPhone;
            tbPhone.TextChanged += TbPhoneTextChanged;
        }

        private void TbAddressTextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region ##### Business Logic Function #####

        /// <summary>
        /// The suggestion request may finish off the UI thread, which is why ShowAddressList checks
        /// InvokeRequired.
        /// </summary>
        private void GetAddressList()
        {
            var dao = new GoogleApiDao();
            dao.InputAdd = tbAddress.Text;
            AddressList = dao.GetSuggestionAdd();
            ShowAddressList();
        }

        private delegate void ShowAddressListSync();

        /// <summary>
        /// Re-enters itself through Invoke when called off the UI thread. Any exception is caught
        /// and ignored, so the buttons keep their earlier state.
        /// </summary>
        private void ShowAddressList()
        {
            try
            {
                if (InvokeRequired)
                {
                    ShowAddressListSync showAsync = ShowAddressList;
                    Invoke(showAsync);
                }
                else
                {
                    if (AddressList.Count > 0)
                    {
                        // With 3 suggestions, slots 0–2 are shown and slots 3 and 4 are hidden.
                        // Each button's Name stores "latitude,longitude".
                        for (int i = 0; i < 5; i++)
                        {
                            if (i <= AddressList.Count - 1)
                            {
                                _btnAddressList[i].Visible = true;
                                _btnAddressList[i].Text = AddressList[i].address;
                                _btnAddressList[i].Name = AddressList[i].latitude + "," + AddressList[i].longitude;
                            }
                            else
                                _btnAddressList[i].Visible = false;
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

        /// <summary>
        /// Copies only the visible text into the address box; the coordinates kept in Name are not
        /// read here.
        /// </summary>
        void btnAddressList_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            tbAddress.Text = btn.Text;
            tbAddress.Focus();
        }

        /// <summary>
        /// If all three boxes are blank it returns without fetching, so the current list stays as
        /// it is; otherwise it restarts at page 0.
        /// </summary>
        private void LoadPanel()
        {
            if (tbName.Text.Trim().Length == 0 && tbPhone.Text.Trim().Length == 0 && tbAddress.Text.Trim().Length == 0)
            {
                return;
            }
            _currentPage = 0;
            _dt = DriverDao.GetOrderPageByCustomer(tbName.Text.Trim(), tbAddress.Text.Trim(), tbPhone.Text.Trim(), _currentPage, PageSize);
            BindDate();
        }

        /// <summary>
        /// Shared by the three text boxes, so Enter in any of them runs the search.
        /// </summary>
        private void GoogleAddressFormKeyPress(object sender, KeyPressEventArgs e)
        {

            if (!e.KeyChar.Equals('\r')) {
                return;
            }

            LoadPanel();
        }




        #endregion

        private void Input_Click(object sender, EventArgs e)
        {
            WBGrowSize();
            inputFlag = 1;
        }

        private void WBGrowSize()
        {
        }

        private void GoogleAddressForm_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void WBShrinkSize()
        {
        }


        private void GoogleAddressForm_Load(object sender, EventArgs e)
        {

        }


        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
    }
}
