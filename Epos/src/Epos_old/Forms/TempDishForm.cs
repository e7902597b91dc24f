/*
 * Lets the operator add an ad-hoc dish to the current order by picking a class type and VAT rate
 * from generated buttons and typing names and a price. Each edit of a name or the price reruns a
 * lookup of matching temporary dishes and fills the list, and clicking a row copies that dish back
 * into the fields. OK validates the input and looks for an exact match in the last lookup result.
 * A match is reused, otherwise a new temporary dish is created; either way the dish is inserted,
 * DelegateBiz.SendDish is called and the dialog closes. The handlers share the selected IDs and
 * the last lookup table.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using EposControl;

#endregion

namespace Epos_old.Forms
{
    public class TempDishForm : Form
    {
        /// <summary>
        /// ID of the selected class-type button; 1 is preselected by SetType at start, and
        /// BtnOkClick maps 0 to 3 before creating a new dish.
        /// </summary>
        private int _typeId = 1;
        /// <summary>
        /// ID of the selected VAT button, parsed from the button's Name; BtnOkClick refuses 0.
        /// </summary>
        private int _vat = 1;
        /// <summary>
        /// DishType of the last exact match or picked row; when an existing dish is reused, 0 sends
        /// it through InsertDish and any other value through InsertTempDish.
        /// </summary>
        private int _dishType;
        private DataTable _dtColor;
        /// <summary>
        /// Latest lookup result. The list shows one item per row, with the row index as the item
        /// text, so ListView1Click and CheckDish both depend on this table still being the one the
        /// list was built from.
        /// </summary>
        private DataTable _dtDish = new DataTable();

        private IContainer components;
        private GroupBox gbDishClass;
        private Button btnClose;
        private STextBox tbName1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private STextBox tbName2;
        private GroupBox groupBox3;
        private Button btnOK;
        private GroupBox groupBox4;
        private Label label1;
        private SoftKeyBoard softKeyBoard1;
        private STextBox tbPrice;
        private ListView listView1;
        private ColumnHeader col_Index;
        private ColumnHeader col_DishName;
        private ColumnHeader col_Price;
        private GroupBox groupBox5;
        private STextBox tbCalorie;
        private FlowLayoutPanel fl_class;
        private FlowLayoutPanel fl_Vat;

        /// <summary>
        /// InitType needs the flow panels created by InitializeComponent. Resources sets the price
        /// to "0.00", which fires TbNameTextChanged, but BindSuggest returns at once because both
        /// names are still empty.
        /// </summary>
        public TempDishForm()
        {
            InitializeComponent();
            InitType();
            tbName1.Focus();
            Resources();
            Disposed += TempDishFormDisposed;
        }

        /// <summary>
        /// Only the table held at close is disposed here.
        /// </summary>
        private void TempDishFormDisposed(object sender, EventArgs e)
        {
            if (_dtDish != null)
            {
                _dtDish.Dispose();
            }
        }


        private void Resources()
        {
            btnClose.Text = Epos_Resource.GetResource.GetNamebyKey("Close");
            btnOK.Text = Epos_Resource.GetResource.GetNamebyKey("OK");
            gbDishClass.Text = Epos_Resource.GetResource.GetNamebyKey("DishType");
            groupBox1.Text = Epos_Resource.GetResource.GetNamebyKey("DishNameEnglish");
            groupBox2.Text = Epos_Resource.GetResource.GetNamebyKey("DishNameChinese");
            groupBox3.Text = Epos_Resource.GetResource.GetNamebyKey("Price");
            groupBox4.Text = Epos_Resource.GetResource.GetNamebyKey("Vat");
            tbPrice.Text = "0.00";
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Both panels must be filled before SetType, because it marks the default selection by
        /// scanning their buttons.
        /// </summary>
        private void InitType()
        {
            FillClassType();
            FillVatType();
            SetType();
        }

        /// <summary>
        /// One button per VAT row; passing 1 wires it to BtVatClick. The table can be disposed
        /// afterwards because each button has already copied its ID and name into strings.
        /// </summary>
        private void FillVatType()
        {
            using (DataTable dt = DishBiz.GetVat())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Button btVat = CreateSuiteButton(dt, i, 1);
                    fl_Vat.Controls.Add(btVat);
                }
            }
        }

        /// <summary>
        /// Uses the cached LocalBean.DtClassType when it has rows, otherwise fetches the class
        /// types; the table is not disposed here because it may be that shared cached table.
        /// </summary>
        private void FillClassType()
        {
            DataTable dt = LocalBean.DtClassType.Rows.Count == 0 ? DishBiz.GetClassType() : LocalBean.DtClassType;
            _dtColor = dt;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Button btClassType = CreateSuiteButton(dt, i);
                fl_class.Controls.Add(btClassType);
            }
        }

        /// <summary>
        /// Marks the button whose Name parses to the current ID as selected (disabled, red). It
        /// does not clear other buttons, so callers that change the selection re-enable the panels
        /// first.
        /// </summary>
        private void SetType()
        {
            foreach (var v in fl_class.Controls)
            {
                var btn = (Button) v;
                if (Convert.ToInt32(btn.Name) == _typeId)
                {
                    btn.Enabled = false;
                    btn.BackColor = Color.Red;
                }
            }
            foreach (var v in fl_Vat.Controls)
            {
                var btn = (Button) v;
                if (Convert.ToInt32(btn.Name) == _vat)
                {
                    btn.Enabled = false;
                    btn.BackColor = Color.Red;
                }
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            int isSpecial = 0;
            // At least one of the two names is required; the price may be 0, since only negatives
            // are refused.
            if (string.IsNullOrEmpty(tbName1.Text.Trim()) && string.IsNullOrEmpty(tbName2.Text.Trim()))
            {
                label1.Text = "Please input a name";
                return;
            }
            decimal price;
            if (!decimal.TryParse(tbPrice.Text, out price))
            {
                label1.Text = "Please input a price";
                return;
            }
            if (price < 0)
            {
                label1.Text = "Please input a greater than 0 price";
                return;
            }
            if (_vat == 0)
            {
                label1.Text = "Please select vat";
                return;
            }
            // The chosen class type is published on OrdersBean while the dish is being added, and
            // reset to 0 once the dish has been inserted.
            OrdersBean.DishClassType = _typeId;

            string name1 = tbName1.Text.Trim();
            string name2 = tbName2.Text.Trim();
            // A missing name copies the other, e.g. "Soup" and "" become "Soup" and "Soup", so
            // both language columns get a value and CheckDish compares both.
            if (name1.Length == 0)
            {
                name1 = name2;
            }
            if (name2.Length == 0)
            {
                name2 = name1;
            }
            // 0 means the last lookup holds no row with exactly these names and this price.
            // DisplayWrite runs before either branch, whatever the outcome.
            int dishId = CheckDish(Common.Fliter(name1), Common.Fliter(name2), price);
            DisplayControlBiz.DisplayWrite(1, price);
            if (dishId == 0)
            {
                if (_typeId == 0) // not define, insert other type
                {
                    _typeId = 3;
                }
                // A returned ID of 0 means nothing was created: the form stays open and no dish is
                // sent.
                int productId = DishBiz.NewTempDish(name1, name2, price, _vat, _typeId,isSpecial);
                if (productId != 0)
                {
                    DishBiz.InsertTempDish(productId, price);
                    OrdersBean.DishClassType = 0;
                    DelegateBiz.SendDish();
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (_dishType == 0)
                {
                    DishBiz.InsertDish(dishId, 0, false);
                }
                else
                {
                    DishBiz.InsertTempDish(dishId, price);
                }

                OrdersBean.DishClassType = 0;
                DelegateBiz.SendDish();
                DialogResult = DialogResult.OK;
            }
        }


        private void TbNameTextChanged(object sender, EventArgs e)
        {
            BindSuggest();
        }

        /// <summary>
        /// Builds the WHERE clause from whichever names are filled. When both are empty, the list
        /// stays cleared and _dtDish keeps its previous table.
        /// </summary>
        private void BindSuggest()
        {
            listView1.Items.Clear();
            string condition = "";
            if (!string.IsNullOrEmpty(tbName1.Text.Trim()) && !string.IsNullOrEmpty(tbName2.Text.Trim()))
            {
                condition = string.Format("WHERE NameLanguage1 Like '%{0}%' AND NameLanguage2 Like '%{1}%'",
                    Common.Fliter(tbName1.Text.Trim()), Common.Fliter(tbName2.Text.Trim()));
            }
            else if (!string.IsNullOrEmpty(tbName1.Text.Trim()) && string.IsNullOrEmpty(tbName2.Text.Trim()))
            {
                condition = string.Format("WHERE NameLanguage1 Like '%{0}%'", Common.Fliter(tbName1.Text.Trim()));
            }
            else if (string.IsNullOrEmpty(tbName1.Text.Trim()) && !string.IsNullOrEmpty(tbName2.Text.Trim()))
            {
                condition = string.Format("WHERE NameLanguage2 Like '%{0}%'", Common.Fliter(tbName2.Text.Trim()));
            }
            else
            {
                return;
            }
            // The price filter is added only when the price parses above 0, so the default "0.00"
            // adds nothing. Invariant formatting writes a point, e.g. 12.5 gives " AND price =12.5
            // ".
            if (!string.IsNullOrEmpty(tbPrice.Text.Trim()))
            {
                decimal price = 0;
                decimal.TryParse(tbPrice.Text.Trim(), out price);
                if (price > 0)
                {
                    condition += string.Format(System.Globalization.CultureInfo.InvariantCulture, " AND price ={0} ", price);
                }
            }
            // The list item text is the row index i, shown in the zero-width first column, so a
            // selected item can be mapped straight back to its row.
            _dtDish = DishBiz.GetTempDishByCondition(condition);
            for (int i = 0; i < _dtDish.Rows.Count; i++)
            {
                var lv = new ListViewItem(i.ToString());
                lv.SubItems.Add(_dtDish.Rows[i]["DishName"].ToString());
                lv.SubItems.Add(string.Format("{0:F2}", _dtDish.Rows[i]["Price"]));
                listView1.Items.Add(lv);
            }
        }

        /// <summary>
        /// Finds an exact match on both names and the price in the last lookup table, with any
        /// comma in the price turned into a point for the Select expression (4,50 becomes 4.50).
        /// The first match wins and also sets _dishType as a side effect.
        /// </summary>
        private int CheckDish(string name1, string name2, decimal price)
        {
            int dishId = 0;
            DataRow[] drArr = _dtDish.Select(string.Format("NameLanguage1 = '{0}' AND NameLanguage2 = '{1}' AND price = {2}", name1, name2, price.ToString().Replace(",", ".")));
            if (drArr.Length > 0)
            {
                dishId = Convert.ToInt32(drArr[0]["ID"]);
                _dishType = Convert.ToInt32(drArr[0]["DishType"]);
            }
            return dishId;
        }

        /// <summary>
        /// Re-enables every class and VAT button, then restores the selection from the clicked row
        /// through SetType.
        /// </summary>
        private void ListView1Click(object sender, EventArgs e)
        {
            foreach (var v in fl_class.Controls)
            {
                var btn = (Button) v;
                if (!btn.Enabled)
                {
                    btn.Enabled = true;
                    btn.BackColor = Color.RoyalBlue;
                }
            }
            foreach (var v in fl_Vat.Controls)
            {
                var btn = (Button) v;
                if (!btn.Enabled)
                {
                    btn.Enabled = true;
                    btn.BackColor = Color.RoyalBlue;
                }
            }
            if (listView1.SelectedItems.Count > 0)
            {
                // The handlers are detached so that filling the fields does not rerun BindSuggest,
                // which would replace _dtDish and the list while this row is being read.
                tbName1.TextChanged -= TbNameTextChanged;
                tbName2.TextChanged -= TbNameTextChanged;
                tbPrice.TextChanged -= TbNameTextChanged;
                int index = int.Parse(listView1.SelectedItems[0].Text);
                tbName1.Text = _dtDish.Rows[index]["NameLanguage1"].ToString();
                tbName2.Text = _dtDish.Rows[index]["NameLanguage2"].ToString();
                tbPrice.Text = string.Format("{0:F2}", _dtDish.Rows[index]["Price"]);
                _vat = Convert.ToInt32(_dtDish.Rows[index]["VatConfigID"].ToString());
                _typeId = Convert.ToInt16(_dtDish.Rows[index]["ClassTypeID"]);
                _dishType = Convert.ToInt16(_dtDish.Rows[index]["DishType"]);
                SetType();
                tbName1.TextChanged += TbNameTextChanged;
                tbName2.TextChanged += TbNameTextChanged;
                tbPrice.TextChanged += TbNameTextChanged;
            }
        }

        /// <summary>
        /// Passes the click's Y position and the list height to Common.LvPageChange.
        /// </summary>
        private void ListView1MouseClick(object sender, MouseEventArgs e)
        {
            Common.LvPageChange(e.Y, listView1.Handle, listView1.Height);
        }

        /// <summary>
        /// The button's Name holds the row ID, which SetType and the click handlers parse back with
        /// Convert.ToInt32. isvat 1 wires the VAT handler, and any other value wires the class
        /// handler.
        /// </summary>
        private Button CreateSuiteButton(DataTable dt, int i, int isvat = 0)
        {
            var btn = new Button
            {
                Name = dt.Rows[i]["ID"].ToString(),
                Text = dt.Rows[i]["Name"].ToString(),
                Width = 115,
                Height = 50,
                BackColor = Color.RoyalBlue,
                ForeColor = Color.Gold,
            };
            if (isvat == 1)
            {
                btn.MouseClick += BtVatClick;
            }
            else
            {
                btn.MouseClick += BtClassClick;
            }
            btn.Margin = new Padding(0);
            btn.Visible = true;

            return btn;
        }

        /// <summary>
        /// Works like a radio group: the disabled, red button marks the current choice, so the old
        /// one is re-enabled before the clicked one takes its place and sets _typeId.
        /// </summary>
        private void BtClassClick(object sender, EventArgs e)
        {
            foreach (object v in fl_class.Controls)
            {
                var btn = (Button) v;
                if (!btn.Enabled)
                {
                    btn.Enabled = true;
                    btn.BackColor = Color.RoyalBlue;
                }
            }
            var btnName = (Button) sender;
            _typeId = Convert.ToInt32(btnName.Name);
            btnName.Enabled = false;
            btnName.BackColor = Color.Red;
        }

        /// <summary>
        /// Same radio-style selection for the VAT panel, storing the clicked button's ID in _vat.
        /// </summary>
        private void BtVatClick(object sender, EventArgs e)
        {
            foreach (object v in fl_Vat.Controls)
            {
                var btn = (Button) v;
                if (!btn.Enabled)
                {
                    btn.Enabled = true;
                    btn.BackColor = Color.RoyalBlue;
                }
            }
            var btnvat = (Button) sender;
            _vat = Convert.ToInt32(btnvat.Name);
            btnvat.Enabled = false;
            btnvat.BackColor = Color.Red;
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
        /// Both name boxes and the price box share TbNameTextChanged, so any of the three refreshes
        /// the suggestions. col_Index has width 0, which hides the row index used by
        /// ListView1Click.
        /// </summary>
        private void InitializeComponent()
        {
            gbDishClass = new GroupBox();
            fl_class = new FlowLayoutPanel();
            btnClose = new Button();
            groupBox1 = new GroupBox();
            tbName1 = new STextBox();
            groupBox2 = new GroupBox();
            tbName2 = new STextBox();
            groupBox3 = new GroupBox();
            tbPrice = new STextBox();
            btnOK = new Button();
            groupBox4 = new GroupBox();
            fl_Vat = new FlowLayoutPanel();
            label1 = new Label();
            listView1 = new ListView();
            col_Index = new ColumnHeader();
            col_DishName = new ColumnHeader();
            col_Price = new ColumnHeader();
            softKeyBoard1 = new SoftKeyBoard();
            groupBox5 = new GroupBox();
            tbCalorie = new STextBox();
            gbDishClass.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            SuspendLayout();
            // 
            // gbDishClass
            // 
            gbDishClass.Controls.Add(fl_class);
            gbDishClass.Location = new Point(12, 1);
            gbDishClass.Name = "gbDishClass";
            gbDishClass.Size = new Size(477, 267);
            gbDishClass.TabIndex = 0;
            gbDishClass.TabStop = false;
            gbDishClass.Text = "Class Type";
            // 
            // fl_class
            // 
            fl_class.Location = new Point(6, 12);
            fl_class.Name = "fl_class";
            fl_class.Size = new Size(465, 250);
            fl_class.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.Red;
            btnClose.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnClose.ForeColor = SystemColors.ActiveCaptionText;
            btnClose.Location = new Point(905, 12);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 45);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += BtnCloseClick;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tbName1);
            groupBox1.Location = new Point(12, 276);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(324, 65);
            groupBox1.TabIndex = 25;
            groupBox1.TabStop = false;
            groupBox1.Text = "English Name";
            // 
            // tbName1
            // 
            tbName1.Font = new Font("Arial", 18F);
            tbName1.Location = new Point(6, 20);
            tbName1.MaxLength = 50;
            tbName1.Name = "tbName1";
            tbName1.Size = new Size(312, 35);
            tbName1.TabIndex = 24;
            tbName1.TextChanged += TbNameTextChanged;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tbName2);
            groupBox2.Location = new Point(12, 349);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(324, 65);
            groupBox2.TabIndex = 26;
            groupBox2.TabStop = false;
            groupBox2.Text = "Chinese Name";
            // 
            // tbName2
            // 
            tbName2.Font = new Font("Arial", 18F);
            tbName2.Location = new Point(6, 20);
            tbName2.MaxLength = 50;
            tbName2.Name = "tbName2";
            tbName2.Size = new Size(312, 35);
            tbName2.TabIndex = 24;
            tbName2.TextChanged += TbNameTextChanged;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(tbPrice);
            groupBox3.Location = new Point(364, 277);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(125, 64);
            groupBox3.TabIndex = 27;
            groupBox3.TabStop = false;
            groupBox3.Text = "Price";
            // 
            // tbPrice
            // 
            tbPrice.Font = new Font("Arial", 18F);
            tbPrice.Location = new Point(6, 19);
            tbPrice.Name = "tbPrice";
            tbPrice.Size = new Size(113, 35);
            tbPrice.TabIndex = 0;
            tbPrice.TextChanged += TbNameTextChanged;
            // 
            // btnOK
            // 
            btnOK.BackColor = Color.FromArgb(0, 130, 0);
            btnOK.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnOK.ForeColor = SystemColors.ActiveCaptionText;
            btnOK.Location = new Point(814, 12);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 45);
            btnOK.TabIndex = 28;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += BtnOkClick;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(fl_Vat);
            groupBox4.Location = new Point(13, 420);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(476, 114);
            groupBox4.TabIndex = 29;
            groupBox4.TabStop = false;
            groupBox4.Text = "Vat";
            // 
            // fl_Vat
            // 
            fl_Vat.Location = new Point(5, 10);
            fl_Vat.Name = "fl_Vat";
            fl_Vat.Size = new Size(465, 100);
            fl_Vat.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Red;
            label1.Location = new Point(22, 256);
            label1.Name = "label1";
            label1.Size = new Size(0, 12);
            label1.TabIndex = 30;
            // 
            // listView1
            // 
            listView1.BackColor = Color.LightGray;
            listView1.Columns.AddRange(new[] {col_Index, col_DishName, col_Price});
            listView1.Font = new Font("Arial", 20F);
            listView1.FullRowSelect = true;
            listView1.Location = new Point(527, 79);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new Size(470, 455);
            listView1.TabIndex = 37;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.Click += ListView1Click;
            listView1.MouseClick += ListView1MouseClick;
            // 
            // col_Index
            // 
            col_Index.Width = 0;
            // 
            // col_DishName
            // 
            col_DishName.Text = "Product Name";
            col_DishName.Width = 340;
            // 
            // col_Price
            // 
            col_Price.Text = "Price";
            col_Price.TextAlign = HorizontalAlignment.Right;
            col_Price.Width = 100;
            // 
            // softKeyBoard1
            // 
            softKeyBoard1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            softKeyBoard1.Location = new Point(50, 540);
            softKeyBoard1.MinimumSize = new Size(700, 150);
            softKeyBoard1.Name = "softKeyBoard1";
            softKeyBoard1.Size = new Size(980, 210);
            softKeyBoard1.TabIndex = 36;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(tbCalorie);
            groupBox5.Location = new Point(364, 349);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(125, 64);
            groupBox5.TabIndex = 28;
            groupBox5.TabStop = false;
            groupBox5.Text = "Calorie";
            // 
            // tbCalorie
            // 
            tbCalorie.Font = new Font("Arial", 18F);
            tbCalorie.Location = new Point(6, 19);
            tbCalorie.Name = "tbCalorie";
            tbCalorie.Size = new Size(113, 35);
            tbCalorie.TabIndex = 0;
            // 
            // TempDishForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1018, 762);
            ControlBox = false;
            Controls.Add(groupBox5);
            Controls.Add(listView1);
            Controls.Add(softKeyBoard1);
            Controls.Add(label1);
            Controls.Add(groupBox4);
            Controls.Add(btnOK);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btnClose);
            Controls.Add(gbDishClass);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "TempDishForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Maximized;
            gbDishClass.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
