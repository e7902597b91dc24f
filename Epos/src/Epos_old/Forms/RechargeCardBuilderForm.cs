/*
 * A Windows Forms screen that looks up recharge cards by card number or phone, lists them, and
 * lets staff bind a phone to an unbound card or top up a bound one. A lookup runs through
 * btCheck_Click, which fills _list and the list view and then passes one row to CardSelected.
 * CardSelected stores the chosen card's code, display number and balance in fields and enables
 * either Bind or Topup. Bind and top-up read those fields and then re-run the lookup, so the list
 * and the log view show the new state. Typing a full-length number starts a lookup by itself, with
 * _isAutoCheck set so that errors show no dialogs.
 */
namespace Epos_old.Forms
{
    using System;
    using System.Windows.Forms;
    using Epos.DAL.Biz;
    using Epos.DAL.Bean;
    using Epos.DAL.Print;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;
    using Epos.DAL.Common;
    using EposControl;
    using System.ComponentModel;
    using System.Drawing;

    public class RechargeCardBuilderForm : Form
    {
        #region UI
        private IContainer components;
        private Button btnClose;
        private SoftKeyBoard softKeyBoard1;
        private Button btBind;
        private Button btRecharge;
        private STextBox txtPhone;
        private STextBox txtCode;
        private ListView listView1;
        private ColumnHeader CardName;
        private ColumnHeader CardBalance;
        private ColumnHeader isBind;
        private Label label2;
        private Button btFindCard;
        private Label label1;
        private Label lblSelectCard;
        private EWebBrowser eWebBrowser1;
        #endregion

        /// <summary>
        /// Cards from the latest lookup; cleared at the start of each lookup.
        /// </summary>
        private readonly List<CardModel> _list = new List<CardModel>();
        /// <summary>
        /// Balance of the selected card in currency units, parsed from the list's balance column
        /// (stored value divided by 100).
        /// </summary>
        private decimal _cardBalance;
        private string _cardCode;
        private string _nCode;
        /// <summary>
        /// True only for a lookup started from txtCode_TextChanged; it stops error message boxes
        /// and is reset after results or errors are handled.
        /// </summary>
        private bool _isAutoCheck;
        /// <summary>
        /// Hidden zero-width column holding the card's internal code, read back by CardSelected.
        /// </summary>
        private ColumnHeader Code;

        
        public RechargeCardBuilderForm(string cardNum = "")
        {
            this.InitializeComponent();

            // Assigning Text raises txtCode_TextChanged, so a 6-, 8- or 14-digit number is already
            // looked up silently before the explicit call below.
            txtCode.Text = cardNum;
            if (cardNum.Length > 0)
            {
                this.btCheck_Click(null, null);
            }
       
        }


        private void btCheck_Click(object sender, EventArgs e)
        {
            btBind.Enabled = btRecharge.Enabled = false;
            string cardNum = txtCode.Text.Trim();
            string phoneNum = txtPhone.Text.Trim();
            this._list.Clear();
            this.listView1.Items.Clear();
            string resoults;
            List<CardModel> cards;

            // Length picks the query: 6–9 digits use mode 2 and 14 digits use mode 1. Any other
            // length falls back to the phone box, so a 10-digit entry in the card box searches by
            // phone instead.
            if (cardNum.Length >= 6 && cardNum.Length <= 9)
            {
                cards = RechargeCardBiz.GetCardByCode(cardNum, out resoults, 2);
            }
            else if (cardNum.Length == 14)
            {
                cards = RechargeCardBiz.GetCardByCode(cardNum, out resoults, 1);
            }
            else
            {
                // With no usable card length and a phone of 7 characters or fewer, the view is
                // cleared and nothing is queried.
                if (phoneNum.Length <= 7)
                {
                    eWebBrowser1.DocumentText = "";
                    return;
                }
                cards = RechargeCardBiz.GetCardByPhone(phoneNum, out resoults);
            }


            // A non-empty results string means the lookup failed.
            if (resoults.Length > 0)
            {
                if (!_isAutoCheck)
                {
                    MessageBox.Show(resoults,"Error");
                }
                eWebBrowser1.DocumentText = "";
                _isAutoCheck = false;
                return;
            }
            if (cards.Count == 0){
                if (!_isAutoCheck)
                {
                    MessageBox.Show("Can not find recharge card, Please check input", "Error");
                }
         
                eWebBrowser1.DocumentText = "";
                _isAutoCheck = false;

                return;
            }

            _list.AddRange(cards);
            ListViewItem selectItem  = null;

            // Column order is fixed because CardSelected reads by index: display number (NCode, or
            // Code if empty), balance, phone, internal code. A stored Value of 1250 shows as
            // "12.50".
            for (var j = 0; j < _list.Count; j++)
            {
                CardModel cardModel = _list[j];
                ListViewItem lvi = new ListViewItem(string.IsNullOrEmpty(cardModel.NCode)?cardModel.Code:cardModel.NCode);
                lvi.SubItems.Add(string.Format("{0:F2}", (cardModel.Value/100m)));
                lvi.SubItems.Add(cardModel.Phone);
                lvi.SubItems.Add(cardModel.Code);

                listView1.Items.Add(lvi);
                // After a refresh from bind or top-up, the same card stays selected; otherwise the
                // first row is used.
                if (cardModel.Code == this._cardCode)
                {
                    selectItem = lvi;
                }
            }

            if (selectItem == null)
            {
                selectItem = listView1.Items[0];
            }
            CardSelected(selectItem);
            _isAutoCheck = false;


        }

        private void ListView1MouseClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                return;
            }
            CardSelected(listView1.SelectedItems[0]);
        }

        /// <summary>
        /// An empty phone column means the card is unbound, so only Bind is enabled and the balance
        /// is 0. Otherwise the balance is parsed, Topup is enabled and the card's log HTML is
        /// shown.
        /// </summary>
        private void CardSelected(ListViewItem lvi)
        {
            btBind.Enabled = btRecharge.Enabled = false;
            _cardCode = lvi.SubItems[3].Text;
            _nCode = lvi.SubItems[0].Text;
            if(lvi.SubItems[2].Text.Length == 0)
            {
                eWebBrowser1.DocumentText = "";
                _cardBalance = 0;
                lblSelectCard.Text = "Select Card: "+_nCode+", Not Binding";
                btBind.Enabled = true;
                return;
            }
            // If parsing fails, TryParse leaves _cardBalance at 0.
            Decimal.TryParse(lvi.SubItems[1].Text, out _cardBalance);
            lblSelectCard.Text = "Select Card: " + _nCode + ", Bind for " + lvi.SubItems[2].Text;
            btRecharge.Enabled = true;
            string resoults;
            string log = RechargeCardBiz.GetCardLog(_cardCode, out resoults);
            eWebBrowser1.DocumentText = log;
        }



        private void btnBind_Click(object sender, EventArgs e)
        {
            // GetInputForm returns its entry through this shared static, so it is cleared before
            // the dialog opens.
            TempInputBean.TempInputStr = "";
            using (var g = new GetInputForm(1,""))
            {
                if(g.ShowDialog()!=DialogResult.OK)return;
            }

            string tel = TempInputBean.TempInputStr;
            if (MessageBox.Show(string.Format("You will bind this card for {0}, are you sure?", tel), "Message",
                                MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            string str;
            if (!RechargeCardBiz.BindCard(_cardCode, tel, out str))
            {
                MessageBox.Show(str, "Error");
                return;
            }
            // Re-lookup shows the new binding and keeps this card selected through _cardCode.
            btCheck_Click(null, null);
            return;
        }

        private void btnRecharge_Click(object sender, EventArgs e)
        {
            using (StaffForm staffForm = new StaffForm())
            {
                if (staffForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                using (PriceForm priceForm = new PriceForm(1000m, true))
                {
                    DialogResult dl = priceForm.ShowDialog();
                    if (dl != DialogResult.OK)
                    {
                        return;
                    }
                    // PriceForm reports the amount through TempInputBean; zero cancels.
                    decimal price = TempInputBean.TempInputNum;
                    if (price == 0)
                    {
                        return;
                    }
                    if (MessageBox.Show(string.Format("You will recharge {0:F2} to this card, are you sure?", price),
                                        "Message", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    // RechargeCard receives the new total in cents, not the amount added: 20.00
                    // topped onto 12.50 gives 3250.
                    int newValue = Convert.ToInt32((price + _cardBalance) * 100m);
                    DateTime now = DateTime.Now;
                    // Hour and minute, then "1", then milliseconds padded to four digits: 14:05
                    // and 37 ms gives "140510037". The same number goes to both service calls and
                    // the receipt.
                    string tradeNo = now.ToString("HHmm") + "1" + DateTime.Now.Millisecond.ToString("D4");
                    string strTitle;
                    if (!RechargeCardBiz.RechargeCard(_cardCode, newValue, out strTitle, 0, tradeNo))
                    {
                        MessageBox.Show(strTitle, "Error");
                        return;
                    }
                    string cardNo = string.IsNullOrEmpty(_nCode) ? _cardCode : _nCode;
                    // The top-up record and the receipt use the display number when there is one,
                    // and the internal code otherwise.
                    RechargeCardBiz.RechargeCardTopup(cardNo, price, tradeNo, StaffBean.StaffId, StaffBean.StaffName, LocalBean.ShiftId);
                    btCheck_Click(null, null);
                    
                    PrintRechargeTopup.PrintTopUpReceipt(Common.MonetaryUnit + string.Format("{0:F2}", price), tradeNo, cardNo);
                }
            }
        }

        /// <summary>
        /// Closing always returns OK to the caller.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Strips every non-digit and moves the caret to the end. It runs the lookup itself only at
        /// 6, 8 or 14 digits, though the Check button also accepts 7 or 9.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            txtCode.Text = Regex.Replace(txtCode.Text, @"[^\d]*", "");
            txtCode.Select(txtCode.Text.Length, 0);
            if (txtCode.Text.Length == 14 || txtCode.Text.Length == 6 || txtCode.Text.Length == 8)
            {
                _isAutoCheck = true;
                this.btCheck_Click(null, null);
            }
        }

        /// <summary>
        /// Selection changes in the list go through CardSelected, like the lookup's own default
        /// pick.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(listView1.SelectedIndices == null ||listView1.SelectedIndices.Count <= 0)
                return;
            ListView.SelectedIndexCollection collection = listView1.SelectedIndices;
       
            CardSelected(listView1.Items[collection[0]]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The isBind and Code columns have zero width, so each row carries the phone and internal
        /// code without showing them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.softKeyBoard1 = new SoftKeyBoard();
            this.btBind = new Button();
            this.btRecharge = new Button();
            this.txtPhone = new STextBox();
            this.txtCode = new STextBox();
            this.listView1 = new ListView();
            this.CardName = new ColumnHeader();
            this.CardBalance = new ColumnHeader();
            this.isBind = new ColumnHeader();
            this.Code = new ColumnHeader();
            this.label2 = new Label();
            this.btFindCard = new Button();
            this.label1 = new Label();
            this.lblSelectCard = new Label();
            this.eWebBrowser1 = new EWebBrowser();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Red;
            this.btnClose.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = SystemColors.ActiveCaptionText;
            this.btnClose.Location = new Point(915, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 45);
            this.btnClose.TabIndex = 54;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new Point(21, 536);
            this.softKeyBoard1.MinimumSize = new Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new Size(940, 195);
            this.softKeyBoard1.TabIndex = 60;
            this.softKeyBoard1.MouseClick += new MouseEventHandler(this.ListView1MouseClick);
            // 
            // btBind
            // 
            this.btBind.BackColor = Color.SeaGreen;
            this.btBind.Enabled = false;
            this.btBind.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btBind.ForeColor = Color.White;
            this.btBind.Location = new Point(537, 74);
            this.btBind.Name = "btBind";
            this.btBind.Size = new Size(130, 62);
            this.btBind.TabIndex = 63;
            this.btBind.Text = "Bind Tel";
            this.btBind.UseVisualStyleBackColor = false;
            this.btBind.Click += new EventHandler(this.btnBind_Click);
            // 
            // btRecharge
            // 
            this.btRecharge.BackColor = Color.SeaGreen;
            this.btRecharge.Enabled = false;
            this.btRecharge.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btRecharge.ForeColor = Color.White;
            this.btRecharge.Location = new Point(717, 74);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new Size(130, 62);
            this.btRecharge.TabIndex = 64;
            this.btRecharge.Text = "Topup";
            this.btRecharge.UseVisualStyleBackColor = false;
            this.btRecharge.Click += new EventHandler(this.btnRecharge_Click);
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new Font("Arial", 18F);
            this.txtPhone.Location = new Point(152, 184);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(243, 35);
            this.txtPhone.TabIndex = 70;
            // 
            // txtCode
            // 
            this.txtCode.Font = new Font("Arial", 18F);
            this.txtCode.Location = new Point(152, 121);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(243, 35);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextChanged += new EventHandler(this.txtCode_TextChanged);
            // 
            // listView1
            // 
            this.listView1.BackColor = Color.LightGray;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.CardName,
            this.CardBalance,
            this.isBind,
            this.Code});
            this.listView1.Font = new Font("Arial", 15F);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new Point(30, 259);
            this.listView1.Name = "listView1";
            this.listView1.Scrollable = false;
            this.listView1.Size = new Size(447, 236);
            this.listView1.TabIndex = 65;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // CardName
            // 
            this.CardName.Text = "Card Number";
            this.CardName.Width = 300;
            // 
            // CardBalance
            // 
            this.CardBalance.Text = "Balance";
            this.CardBalance.TextAlign = HorizontalAlignment.Right;
            this.CardBalance.Width = 120;
            // 
            // isBind
            // 
            this.isBind.Text = "isBind";
            this.isBind.Width = 0;
            // 
            // Code
            // 
            this.Code.Width = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(28, 191);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 12);
            this.label2.TabIndex = 68;
            this.label2.Text = "Get Card By Phone";
            // 
            // btFindCard
            // 
            this.btFindCard.BackColor = Color.SeaGreen;
            this.btFindCard.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btFindCard.ForeColor = Color.Gold;
            this.btFindCard.Location = new Point(408, 135);
            this.btFindCard.Margin = new Padding(1);
            this.btFindCard.Name = "btFindCard";
            this.btFindCard.Size = new Size(116, 55);
            this.btFindCard.TabIndex = 66;
            this.btFindCard.Text = "Check";
            this.btFindCard.UseVisualStyleBackColor = false;
            this.btFindCard.Click += new EventHandler(this.btCheck_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(28, 135);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "Card Number";
            // 
            // lblSelectCard
            // 
            this.lblSelectCard.Font = new Font("Arial", 12F);
            this.lblSelectCard.Location = new Point(26, 74);
            this.lblSelectCard.Name = "lblSelectCard";
            this.lblSelectCard.Size = new Size(498, 23);
            this.lblSelectCard.TabIndex = 72;
            this.lblSelectCard.Text = "Please click check";
            this.lblSelectCard.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // eWebBrowser1
            // 
            this.eWebBrowser1.Location = new Point(541, 162);
            this.eWebBrowser1.MinimumSize = new Size(20, 20);
            this.eWebBrowser1.Name = "eWebBrowser1";
            this.eWebBrowser1.ScriptErrorsSuppressed = true;
            this.eWebBrowser1.Size = new Size(430, 333);
            this.eWebBrowser1.TabIndex = 73;
            // 
            // RechargeCardBuilderForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.eWebBrowser1);
            this.Controls.Add(this.lblSelectCard);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btFindCard);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.btBind);
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RechargeCardBuilderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
