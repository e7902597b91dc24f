using EposControl.AutoTextBox;

namespace Epos_old.Forms
{
    partial class AddCustomerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCustomerForm));
            this.btnAddressList5 = new System.Windows.Forms.Button();
            this.btnAddressList4 = new System.Windows.Forms.Button();
            this.btnAddressList3 = new System.Windows.Forms.Button();
            this.btnAddressList2 = new System.Windows.Forms.Button();
            this.btnAddressList1 = new System.Windows.Forms.Button();
            this.btnBind = new System.Windows.Forms.Button();
            this.timerSB = new System.Windows.Forms.Timer(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblGoogleMapAddress = new System.Windows.Forms.Label();
            this.lblDelivertyCharge = new System.Windows.Forms.Label();
            this.lblSpecialRequest = new System.Windows.Forms.Label();
            this.tbComment = new EposControl.AutoCompleteTextBox();
            this.tbCharge = new EposControl.STextBox();
            this.tbGoogleMapAddress = new EposControl.STextBox();
            this.tbPhone = new EposControl.STextBox();
            this.tbstreet = new EposControl.AutoCompleteTextBox();
            this.tbName = new EposControl.STextBox();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.btnPhone = new System.Windows.Forms.Button();
            this.line4 = new EposControl.Line();
            this.line3 = new EposControl.Line();
            this.line2 = new EposControl.Line();
            this.line1 = new EposControl.Line();
            this.btnClose = new EposControl.ButtonFork();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPostVer = new System.Windows.Forms.Button();
            this.btnAddress = new System.Windows.Forms.Button();
            this.btnGetCharge = new System.Windows.Forms.Button();
            this.btnCharge = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAddressList5
            // 
            this.btnAddressList5.BackColor = System.Drawing.Color.White;
            this.btnAddressList5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList5.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList5.Location = new System.Drawing.Point(218, 308);
            this.btnAddressList5.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList5.Name = "btnAddressList5";
            this.btnAddressList5.Size = new System.Drawing.Size(213, 40);
            this.btnAddressList5.TabIndex = 8;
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
            this.btnAddressList4.Location = new System.Drawing.Point(17, 309);
            this.btnAddressList4.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList4.Name = "btnAddressList4";
            this.btnAddressList4.Size = new System.Drawing.Size(201, 40);
            this.btnAddressList4.TabIndex = 7;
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
            this.btnAddressList3.Location = new System.Drawing.Point(431, 268);
            this.btnAddressList3.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList3.Name = "btnAddressList3";
            this.btnAddressList3.Size = new System.Drawing.Size(226, 40);
            this.btnAddressList3.TabIndex = 6;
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
            this.btnAddressList2.Location = new System.Drawing.Point(218, 268);
            this.btnAddressList2.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList2.Name = "btnAddressList2";
            this.btnAddressList2.Size = new System.Drawing.Size(213, 40);
            this.btnAddressList2.TabIndex = 5;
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
            this.btnAddressList1.Location = new System.Drawing.Point(17, 268);
            this.btnAddressList1.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList1.Name = "btnAddressList1";
            this.btnAddressList1.Size = new System.Drawing.Size(201, 40);
            this.btnAddressList1.TabIndex = 4;
            this.btnAddressList1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList1.UseVisualStyleBackColor = false;
            this.btnAddressList1.Visible = false;
            this.btnAddressList1.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // btnBind
            // 
            this.btnBind.Location = new System.Drawing.Point(410, 368);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(75, 45);
            this.btnBind.TabIndex = 57;
            this.btnBind.Text = "BIND ADDRESS";
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Visible = false;
            this.btnBind.Click += new System.EventHandler(this.BtnBindClick);
            // 
            // timerSB
            // 
            this.timerSB.Interval = 600;
            this.timerSB.Tick += new System.EventHandler(this.timerSB_Tick);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(18, 49);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 15);
            this.lblName.TabIndex = 64;
            this.lblName.Text = "Name";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(18, 100);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(47, 15);
            this.lblPhone.TabIndex = 64;
            this.lblPhone.Text = "Phone";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(18, 161);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(151, 15);
            this.lblAddress.TabIndex = 64;
            this.lblAddress.Text = "Address or Eircode";
            // 
            // lblGoogleMapAddress
            // 
            this.lblGoogleMapAddress.AutoSize = true;
            this.lblGoogleMapAddress.Location = new System.Drawing.Point(17, 352);
            this.lblGoogleMapAddress.Name = "lblGoogleMapAddress";
            this.lblGoogleMapAddress.Size = new System.Drawing.Size(151, 15);
            this.lblGoogleMapAddress.TabIndex = 64;
            this.lblGoogleMapAddress.Text = "Google Map Address";
            // 
            // lblDelivertyCharge
            // 
            this.lblDelivertyCharge.AutoSize = true;
            this.lblDelivertyCharge.Location = new System.Drawing.Point(16, 425);
            this.lblDelivertyCharge.Name = "lblDelivertyCharge";
            this.lblDelivertyCharge.Size = new System.Drawing.Size(135, 15);
            this.lblDelivertyCharge.TabIndex = 64;
            this.lblDelivertyCharge.Text = "Deliverty Charge";
            // 
            // lblSpecialRequest
            // 
            this.lblSpecialRequest.AutoSize = true;
            this.lblSpecialRequest.Location = new System.Drawing.Point(16, 489);
            this.lblSpecialRequest.Name = "lblSpecialRequest";
            this.lblSpecialRequest.Size = new System.Drawing.Size(127, 15);
            this.lblSpecialRequest.TabIndex = 64;
            this.lblSpecialRequest.Text = "Special Request";
            // 
            // tbComment
            // 
            this.tbComment.AutoCompleteType = AutoCompleteType.Comment;
            this.tbComment.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComment.Font = new System.Drawing.Font("Arial", 15F);
            this.tbComment.Location = new System.Drawing.Point(17, 509);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComment.PopupOffset = new System.Drawing.Point(12, 0);
            this.tbComment.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbComment.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbComment.PopupWidth = 300;
            this.tbComment.Size = new System.Drawing.Size(467, 34);
            this.tbComment.TabIndex = 0;
            this.tbComment.TriggersEnabled = true;
            this.tbComment.TextChanged += new System.EventHandler(this.TbCommentTextChanged);
            // 
            // tbCharge
            // 
            this.tbCharge.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCharge.Font = new System.Drawing.Font("Arial", 15F);
            this.tbCharge.Location = new System.Drawing.Point(18, 440);
            this.tbCharge.MaxLength = 6;
            this.tbCharge.Multiline = true;
            this.tbCharge.Name = "tbCharge";
            this.tbCharge.Size = new System.Drawing.Size(332, 39);
            this.tbCharge.TabIndex = 4;
            this.tbCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbChargeKeyPress);
            // 
            // tbGoogleMapAddress
            // 
            this.tbGoogleMapAddress.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbGoogleMapAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbGoogleMapAddress.Font = new System.Drawing.Font("Arial", 15F);
            this.tbGoogleMapAddress.Location = new System.Drawing.Point(17, 370);
            this.tbGoogleMapAddress.MaxLength = 100;
            this.tbGoogleMapAddress.Multiline = true;
            this.tbGoogleMapAddress.Name = "tbGoogleMapAddress";
            this.tbGoogleMapAddress.ReadOnly = true;
            this.tbGoogleMapAddress.Size = new System.Drawing.Size(332, 39);
            this.tbGoogleMapAddress.TabIndex = 10;
            // 
            // tbPhone
            // 
            this.tbPhone.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPhone.Font = new System.Drawing.Font("Arial", 15F);
            this.tbPhone.Location = new System.Drawing.Point(17, 112);
            this.tbPhone.MaxLength = 20;
            this.tbPhone.Multiline = true;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(332, 39);
            this.tbPhone.TabIndex = 1;
            this.tbPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbPhoneKeyPress);
            // 
            // tbstreet
            // 
            this.tbstreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbstreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbstreet.AutoCompleteType = AutoCompleteType.Address;
            this.tbstreet.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbstreet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbstreet.Font = new System.Drawing.Font("Arial", 15F);
            this.tbstreet.Location = new System.Drawing.Point(17, 183);
            this.tbstreet.Multiline = true;
            this.tbstreet.Name = "tbstreet";
            this.tbstreet.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbstreet.PopupOffset = new System.Drawing.Point(-10, 0);
            this.tbstreet.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbstreet.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbstreet.PopupWidth = 300;
            this.tbstreet.Size = new System.Drawing.Size(332, 82);
            this.tbstreet.TabIndex = 3;
            this.tbstreet.TriggersEnabled = true;
            this.tbstreet.TextChanged += new System.EventHandler(this.TbStreetTextChanged);
            this.tbstreet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbStreetKeyPress);
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Font = new System.Drawing.Font("Arial", 15F);
            this.tbName.Location = new System.Drawing.Point(17, 63);
            this.tbName.MaxLength = 30;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(467, 29);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNameKeyPress);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(19, 569);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(938, 197);
            this.softKeyBoard1.TabIndex = 7;
            // 
            // btnPhone
            // 
            this.btnPhone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPhone.BackgroundImage")));
            this.btnPhone.FlatAppearance.BorderSize = 0;
            this.btnPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPhone.Location = new System.Drawing.Point(353, 112);
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.Size = new System.Drawing.Size(131, 41);
            this.btnPhone.TabIndex = 69;
            this.btnPhone.UseVisualStyleBackColor = false;
            this.btnPhone.Click += new System.EventHandler(this.BtnAdvanceClick);
            // 
            // line4
            // 
            this.line4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line4.BackgroundImage")));
            this.line4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line4.Location = new System.Drawing.Point(17, 483);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(467, 2);
            this.line4.TabIndex = 68;
            // 
            // line3
            // 
            this.line3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line3.BackgroundImage")));
            this.line3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line3.Location = new System.Drawing.Point(17, 417);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(467, 2);
            this.line3.TabIndex = 67;
            // 
            // line2
            // 
            this.line2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line2.BackgroundImage")));
            this.line2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line2.Location = new System.Drawing.Point(17, 347);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(467, 2);
            this.line2.TabIndex = 66;
            // 
            // line1
            // 
            this.line1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line1.BackgroundImage")));
            this.line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line1.Location = new System.Drawing.Point(17, 93);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(467, 2);
            this.line1.TabIndex = 66;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(959, 8);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 40);
            this.btnClose.TabIndex = 65;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(784, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(150, 52);
            this.btnOK.TabIndex = 70;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnPostVer
            // 
            this.btnPostVer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPostVer.BackgroundImage")));
            this.btnPostVer.FlatAppearance.BorderSize = 0;
            this.btnPostVer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPostVer.Location = new System.Drawing.Point(584, 4);
            this.btnPostVer.Name = "btnPostVer";
            this.btnPostVer.Size = new System.Drawing.Size(179, 52);
            this.btnPostVer.TabIndex = 71;
            this.btnPostVer.UseVisualStyleBackColor = false;
            this.btnPostVer.Visible = false;
            this.btnPostVer.Click += new System.EventHandler(this.btnPostVer_Click);
            // 
            // btnAddress
            // 
            this.btnAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddress.BackgroundImage")));
            this.btnAddress.FlatAppearance.BorderSize = 0;
            this.btnAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddress.Location = new System.Drawing.Point(354, 180);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(131, 41);
            this.btnAddress.TabIndex = 72;
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.BtnAdvanceClick);
            // 
            // btnGetCharge
            // 
            this.btnGetCharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetCharge.BackgroundImage")));
            this.btnGetCharge.FlatAppearance.BorderSize = 0;
            this.btnGetCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetCharge.Location = new System.Drawing.Point(355, 224);
            this.btnGetCharge.Name = "btnGetCharge";
            this.btnGetCharge.Size = new System.Drawing.Size(131, 41);
            this.btnGetCharge.TabIndex = 73;
            this.btnGetCharge.UseVisualStyleBackColor = true;
            this.btnGetCharge.Click += new System.EventHandler(this.btnGetCharge_Click);
            // 
            // btnCharge
            // 
            this.btnCharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCharge.BackgroundImage")));
            this.btnCharge.FlatAppearance.BorderSize = 0;
            this.btnCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCharge.Location = new System.Drawing.Point(354, 436);
            this.btnCharge.Name = "btnCharge";
            this.btnCharge.Size = new System.Drawing.Size(131, 41);
            this.btnCharge.TabIndex = 74;
            this.btnCharge.UseVisualStyleBackColor = true;
            this.btnCharge.Click += new System.EventHandler(this.BtnChargeClick);
            // 
            // AddCustomerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnCharge);
            this.Controls.Add(this.btnGetCharge);
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.btnPostVer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPhone);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAddressList4);
            this.Controls.Add(this.btnAddressList3);
            this.Controls.Add(this.btnAddressList5);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.tbCharge);
            this.Controls.Add(this.tbGoogleMapAddress);
            this.Controls.Add(this.btnAddressList2);
            this.Controls.Add(this.btnAddressList1);
            this.Controls.Add(this.lblSpecialRequest);
            this.Controls.Add(this.lblDelivertyCharge);
            this.Controls.Add(this.lblGoogleMapAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.tbstreet);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btnBind);
            this.Controls.Add(this.softKeyBoard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddCustomerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AddCustomerForm_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AddCustomerForm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EposControl.STextBox tbPhone;
        private EposControl.STextBox tbGoogleMapAddress;
        private EposControl.SoftKeyBoard softKeyBoard1;
        private EposControl.STextBox tbCharge;
        private System.Windows.Forms.Button btnBind;
        private EposControl.AutoCompleteTextBox tbComment;
        private EposControl.AutoCompleteTextBox tbstreet;
        private System.Windows.Forms.Timer timerSB;
        private System.Windows.Forms.Button btnAddressList1;
        private System.Windows.Forms.Button btnAddressList2;
        private System.Windows.Forms.Button btnAddressList3;
        private System.Windows.Forms.Button btnAddressList4;
        private System.Windows.Forms.Button btnAddressList5;
        private EposControl.STextBox tbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblGoogleMapAddress;
        private System.Windows.Forms.Label lblDelivertyCharge;
        private System.Windows.Forms.Label lblSpecialRequest;
        private EposControl.ButtonFork btnClose;
        private EposControl.Line line1;
        private EposControl.Line line2;
        private EposControl.Line line3;
        private EposControl.Line line4;
        private System.Windows.Forms.Button btnPhone;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnPostVer;
        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.Button btnGetCharge;
        private System.Windows.Forms.Button btnCharge;
    }
}
