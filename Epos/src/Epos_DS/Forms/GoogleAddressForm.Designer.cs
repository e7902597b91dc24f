using System.Windows.Forms;
using EposControl;

namespace Epos_DS.Forms
{
    partial class GoogleAddressForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.tbAddress = new EposControl.AutoCompleteTextBox();
            this.gbPhone = new System.Windows.Forms.GroupBox();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbPay = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lbPage = new System.Windows.Forms.Label();
            this.lbNow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbAll = new System.Windows.Forms.Label();
            this.btnAddressList5 = new System.Windows.Forms.Button();
            this.btnAddressList4 = new System.Windows.Forms.Button();
            this.btnAddressList3 = new System.Windows.Forms.Button();
            this.btnAddressList2 = new System.Windows.Forms.Button();
            this.btnAddressList1 = new System.Windows.Forms.Button();
            this.gbAddress.SuspendLayout();
            this.gbPhone.SuspendLayout();
            this.gbName.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.tbAddress);
            this.gbAddress.Location = new System.Drawing.Point(419, 2);
            this.gbAddress.Margin = new System.Windows.Forms.Padding(1);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Padding = new System.Windows.Forms.Padding(1);
            this.gbAddress.Size = new System.Drawing.Size(328, 55);
            this.gbAddress.TabIndex = 8;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address or Eircode";
            // 
            // tbAddress
            // 
            this.tbAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbAddress.AutoCompleteType = EposControl.AutoCompleteStringType.Contains;
            this.tbAddress.Font = new System.Drawing.Font("Arial", 18F);
            this.tbAddress.Location = new System.Drawing.Point(4, 16);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAddress.PopupOffset = new System.Drawing.Point(0, 0);
            this.tbAddress.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbAddress.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbAddress.PopupWidth = 313;
            this.tbAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAddress.Size = new System.Drawing.Size(313, 35);
            this.tbAddress.TabIndex = 2;
            this.tbAddress.TriggersEnabled = true;
            this.tbAddress.TextChanged += new System.EventHandler(this.TbAddressTextChanged);
            this.tbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GoogleAddressFormKeyPress);
            // 
            // gbPhone
            // 
            this.gbPhone.Controls.Add(this.tbPhone);
            this.gbPhone.Location = new System.Drawing.Point(209, 2);
            this.gbPhone.Margin = new System.Windows.Forms.Padding(1);
            this.gbPhone.Name = "gbPhone";
            this.gbPhone.Padding = new System.Windows.Forms.Padding(1);
            this.gbPhone.Size = new System.Drawing.Size(204, 55);
            this.gbPhone.TabIndex = 6;
            this.gbPhone.TabStop = false;
            this.gbPhone.Text = "Phone";
            // 
            // tbPhone
            // 
            this.tbPhone.Font = new System.Drawing.Font("Arial", 18F);
            this.tbPhone.Location = new System.Drawing.Point(4, 16);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(191, 35);
            this.tbPhone.TabIndex = 0;
            this.tbPhone.TextChanged += new System.EventHandler(this.TbPhoneTextChanged);
            this.tbPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GoogleAddressFormKeyPress);
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.tbName);
            this.gbName.Location = new System.Drawing.Point(12, 2);
            this.gbName.Margin = new System.Windows.Forms.Padding(1);
            this.gbName.Name = "gbName";
            this.gbName.Padding = new System.Windows.Forms.Padding(1);
            this.gbName.Size = new System.Drawing.Size(191, 55);
            this.gbName.TabIndex = 7;
            this.gbName.TabStop = false;
            this.gbName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Arial", 18F);
            this.tbName.Location = new System.Drawing.Point(4, 16);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(178, 35);
            this.tbName.TabIndex = 1;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GoogleAddressFormKeyPress);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(16, 570);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(940, 195);
            this.softKeyBoard1.TabIndex = 57;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(753, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 33);
            this.btnSearch.TabIndex = 58;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // btnClose
            // 
            this.btnClose.AutoEllipsis = true;
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(866, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 52);
            this.btnClose.TabIndex = 60;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(19, 145);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(920, 419);
            this.flowLayoutPanel1.TabIndex = 62;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(965, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 16);
            this.label5.TabIndex = 67;
            this.label5.Text = "Paid";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(965, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 16);
            this.label4.TabIndex = 66;
            this.label4.Text = "Unpaid";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LimeGreen;
            this.label2.Location = new System.Drawing.Point(949, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 23);
            this.label2.TabIndex = 65;
            // 
            // lbPay
            // 
            this.lbPay.BackColor = System.Drawing.Color.Red;
            this.lbPay.Location = new System.Drawing.Point(949, 64);
            this.lbPay.Name = "lbPay";
            this.lbPay.Size = new System.Drawing.Size(10, 23);
            this.lbPay.TabIndex = 64;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(945, 131);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(64, 41);
            this.btnPrev.TabIndex = 68;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(945, 188);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 41);
            this.btnNext.TabIndex = 69;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // lbPage
            // 
            this.lbPage.AutoSize = true;
            this.lbPage.Location = new System.Drawing.Point(953, 242);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new System.Drawing.Size(45, 16);
            this.lbPage.TabIndex = 70;
            this.lbPage.Text = "Page:";
            // 
            // lbNow
            // 
            this.lbNow.AutoSize = true;
            this.lbNow.Location = new System.Drawing.Point(949, 271);
            this.lbNow.Name = "lbNow";
            this.lbNow.Size = new System.Drawing.Size(48, 16);
            this.lbNow.TabIndex = 71;
            this.lbNow.Text = "10000";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(965, 287);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "/";
            // 
            // lbAll
            // 
            this.lbAll.AutoSize = true;
            this.lbAll.Location = new System.Drawing.Point(949, 303);
            this.lbAll.Name = "lbAll";
            this.lbAll.Size = new System.Drawing.Size(48, 16);
            this.lbAll.TabIndex = 73;
            this.lbAll.Text = "10000";
            // 
            // btnAddressList5
            // 
            this.btnAddressList5.BackColor = System.Drawing.Color.White;
            this.btnAddressList5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList5.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList5.Location = new System.Drawing.Point(320, 100);
            this.btnAddressList5.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList5.Name = "btnAddressList5";
            this.btnAddressList5.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList5.TabIndex = 78;
            this.btnAddressList5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList5.UseVisualStyleBackColor = false;
            this.btnAddressList5.Visible = false;
            this.btnAddressList5.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // btnAddressList4
            // 
            this.btnAddressList4.BackColor = System.Drawing.Color.White;
            this.btnAddressList4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList4.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList4.Location = new System.Drawing.Point(9, 100);
            this.btnAddressList4.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList4.Name = "btnAddressList4";
            this.btnAddressList4.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList4.TabIndex = 77;
            this.btnAddressList4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList4.UseVisualStyleBackColor = false;
            this.btnAddressList4.Visible = false;
            this.btnAddressList4.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // btnAddressList3
            // 
            this.btnAddressList3.BackColor = System.Drawing.Color.White;
            this.btnAddressList3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList3.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList3.Location = new System.Drawing.Point(631, 59);
            this.btnAddressList3.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList3.Name = "btnAddressList3";
            this.btnAddressList3.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList3.TabIndex = 76;
            this.btnAddressList3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList3.UseVisualStyleBackColor = false;
            this.btnAddressList3.Visible = false;
            this.btnAddressList3.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // btnAddressList2
            // 
            this.btnAddressList2.BackColor = System.Drawing.Color.White;
            this.btnAddressList2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList2.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList2.Location = new System.Drawing.Point(320, 59);
            this.btnAddressList2.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList2.Name = "btnAddressList2";
            this.btnAddressList2.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList2.TabIndex = 75;
            this.btnAddressList2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList2.UseVisualStyleBackColor = false;
            this.btnAddressList2.Visible = false;
            this.btnAddressList2.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // btnAddressList1
            // 
            this.btnAddressList1.BackColor = System.Drawing.Color.White;
            this.btnAddressList1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList1.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList1.Location = new System.Drawing.Point(9, 59);
            this.btnAddressList1.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList1.Name = "btnAddressList1";
            this.btnAddressList1.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList1.TabIndex = 74;
            this.btnAddressList1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList1.UseVisualStyleBackColor = false;
            this.btnAddressList1.Visible = false;
            this.btnAddressList1.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // GoogleAddressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnAddressList5);
            this.Controls.Add(this.btnAddressList4);
            this.Controls.Add(this.btnAddressList3);
            this.Controls.Add(this.btnAddressList2);
            this.Controls.Add(this.btnAddressList1);
            this.Controls.Add(this.lbAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbNow);
            this.Controls.Add(this.lbPage);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbPay);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.gbAddress);
            this.Controls.Add(this.gbPhone);
            this.Controls.Add(this.gbName);
            this.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GoogleAddressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GoogleAddressForm_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GoogleAddressForm_MouseMove);
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.gbPhone.ResumeLayout(false);
            this.gbPhone.PerformLayout();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GroupBox gbAddress;
        private GroupBox gbPhone;
        private TextBox tbPhone;
        private GroupBox gbName;
        private TextBox tbName;
        private SoftKeyBoard softKeyBoard1;
        private Button btnSearch;
        private Button btnClose;
        private AutoCompleteTextBox tbAddress;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label lbPay;
        private Button btnPrev;
        private Button btnNext;
        private Label lbPage;
        private Label lbNow;
        private Label label1;
        private Label lbAll;
        private Button btnAddressList5;
        private Button btnAddressList4;
        private Button btnAddressList3;
        private Button btnAddressList2;
        private Button btnAddressList1;
    }
}
