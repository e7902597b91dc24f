namespace Epos_old.Forms
{
    partial class UK_AddCustomerForm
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UK_AddCustomerForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LabStreet = new System.Windows.Forms.Label();
            this.postcodeGrid = new System.Windows.Forms.DataGridView();
            this.Addresslist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblGoogleMapAddress = new System.Windows.Forms.Label();
            this.lblDeliveryCharge = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCharge = new EposControl.STextBox();
            this.tbGoogleMapAddress = new EposControl.STextBox();
            this.tbPostcode = new EposControl.STextBox();
            this.tbPhone = new EposControl.STextBox();
            this.tbstreetNo = new EposControl.STextBox();
            this.tbstreet = new EposControl.AutoCompleteTextBox();
            this.tbName = new EposControl.STextBox();
            this.tbComment = new EposControl.AutoCompleteTextBox();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.btnSearchPostcode = new System.Windows.Forms.Button();
            this.btnPostVer = new System.Windows.Forms.Button();
            this.btnCharge = new System.Windows.Forms.Button();
            this.btnAddress = new System.Windows.Forms.Button();
            this.btnBind = new System.Windows.Forms.Button();
            this.btnPhone = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.line6 = new EposControl.Line();
            this.line5 = new EposControl.Line();
            this.line4 = new EposControl.Line();
            this.line3 = new EposControl.Line();
            this.line2 = new EposControl.Line();
            this.line1 = new EposControl.Line();
            this.btnClose = new EposControl.ButtonFork();
            ((System.ComponentModel.ISupportInitialize)(this.postcodeGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Postcode:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 247);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 30);
            this.label2.TabIndex = 3;
            this.label2.Text = "House No or Property Name:";
            // 
            // LabStreet
            // 
            this.LabStreet.AutoSize = true;
            this.LabStreet.Location = new System.Drawing.Point(51, 308);
            this.LabStreet.Name = "LabStreet";
            this.LabStreet.Size = new System.Drawing.Size(63, 15);
            this.LabStreet.TabIndex = 3;
            this.LabStreet.Text = "Street:";
            // 
            // postcodeGrid
            // 
            this.postcodeGrid.AllowUserToAddRows = false;
            this.postcodeGrid.AllowUserToDeleteRows = false;
            this.postcodeGrid.AllowUserToResizeRows = false;
            this.postcodeGrid.BackgroundColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.postcodeGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Arial", 10F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.postcodeGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.postcodeGrid.ColumnHeadersHeight = 28;
            this.postcodeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.postcodeGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Addresslist});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.postcodeGrid.DefaultCellStyle = cellStyle;
            this.postcodeGrid.Location = new System.Drawing.Point(522, 72);
            this.postcodeGrid.MultiSelect = false;
            this.postcodeGrid.Name = "postcodeGrid";
            this.postcodeGrid.RowHeadersVisible = false;
            rowsStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.postcodeGrid.RowsDefaultCellStyle = rowsStyle;
            this.postcodeGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.postcodeGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.postcodeGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(6);
            this.postcodeGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.postcodeGrid.RowTemplate.Height = 35;
            this.postcodeGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.postcodeGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.postcodeGrid.Size = new System.Drawing.Size(428, 393);
            this.postcodeGrid.TabIndex = 74;
            this.postcodeGrid.Visible = false;
            this.postcodeGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.postcodeGrid_CellClick);
            this.postcodeGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragGridViewMouseDown);
            this.postcodeGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DragGridViewMouseMove);
            this.postcodeGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DragGridViewMouseUp);
            // 
            // Addresslist
            // 
            this.Addresslist.DataPropertyName = "Addresslist";
            this.Addresslist.HeaderText = "Address list";
            this.Addresslist.Name = "Addresslist";
            this.Addresslist.ReadOnly = true;
            this.Addresslist.Width = 427;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(524, 472);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 15);
            this.label3.TabIndex = 76;
            this.label3.Text = "Note:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(9, 49);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 15);
            this.lblName.TabIndex = 79;
            this.lblName.Text = "Name";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(9, 115);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(47, 15);
            this.lblPhone.TabIndex = 79;
            this.lblPhone.Text = "Phone";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(9, 181);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(63, 15);
            this.lblAddress.TabIndex = 79;
            this.lblAddress.Text = "Address";
            // 
            // lblGoogleMapAddress
            // 
            this.lblGoogleMapAddress.AutoSize = true;
            this.lblGoogleMapAddress.Location = new System.Drawing.Point(9, 380);
            this.lblGoogleMapAddress.Name = "lblGoogleMapAddress";
            this.lblGoogleMapAddress.Size = new System.Drawing.Size(151, 15);
            this.lblGoogleMapAddress.TabIndex = 79;
            this.lblGoogleMapAddress.Text = "Google Map Address";
            // 
            // lblDeliveryCharge
            // 
            this.lblDeliveryCharge.AutoSize = true;
            this.lblDeliveryCharge.Location = new System.Drawing.Point(9, 467);
            this.lblDeliveryCharge.Name = "lblDeliveryCharge";
            this.lblDeliveryCharge.Size = new System.Drawing.Size(119, 15);
            this.lblDeliveryCharge.TabIndex = 79;
            this.lblDeliveryCharge.Text = "DeliveryCharge";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(14, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 81;
            this.label4.Text = "e.g. AB12 3CD ";
            // 
            // tbCharge
            // 
            this.tbCharge.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCharge.Font = new System.Drawing.Font("Arial", 15F);
            this.tbCharge.Location = new System.Drawing.Point(10, 486);
            this.tbCharge.MaxLength = 6;
            this.tbCharge.Multiline = true;
            this.tbCharge.Name = "tbCharge";
            this.tbCharge.Size = new System.Drawing.Size(353, 39);
            this.tbCharge.TabIndex = 4;
            this.tbCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCharge_KeyPress);
            // 
            // tbGoogleMapAddress
            // 
            this.tbGoogleMapAddress.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbGoogleMapAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbGoogleMapAddress.Font = new System.Drawing.Font("Arial", 15F);
            this.tbGoogleMapAddress.Location = new System.Drawing.Point(10, 398);
            this.tbGoogleMapAddress.MaxLength = 100;
            this.tbGoogleMapAddress.Multiline = true;
            this.tbGoogleMapAddress.Name = "tbGoogleMapAddress";
            this.tbGoogleMapAddress.ReadOnly = true;
            this.tbGoogleMapAddress.Size = new System.Drawing.Size(354, 60);
            this.tbGoogleMapAddress.TabIndex = 10;
            // 
            // tbPostcode
            // 
            this.tbPostcode.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbPostcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPostcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbPostcode.Font = new System.Drawing.Font("Arial", 15F);
            this.tbPostcode.Location = new System.Drawing.Point(104, 199);
            this.tbPostcode.MaxLength = 8;
            this.tbPostcode.Name = "tbPostcode";
            this.tbPostcode.Size = new System.Drawing.Size(259, 29);
            this.tbPostcode.TabIndex = 7;
            this.tbPostcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPostcode_KeyPress);
            // 
            // tbPhone
            // 
            this.tbPhone.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPhone.Font = new System.Drawing.Font("Arial", 15F);
            this.tbPhone.Location = new System.Drawing.Point(10, 128);
            this.tbPhone.MaxLength = 20;
            this.tbPhone.Multiline = true;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(353, 39);
            this.tbPhone.TabIndex = 1;
            this.tbPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPhone_KeyPress);
            // 
            // tbstreetNo
            // 
            this.tbstreetNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbstreetNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbstreetNo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbstreetNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbstreetNo.Font = new System.Drawing.Font("Arial", 15F);
            this.tbstreetNo.Location = new System.Drawing.Point(104, 247);
            this.tbstreetNo.Multiline = true;
            this.tbstreetNo.Name = "tbstreetNo";
            this.tbstreetNo.Size = new System.Drawing.Size(259, 56);
            this.tbstreetNo.TabIndex = 2;
            this.tbstreetNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbstreetNo_KeyPress);
            // 
            // tbstreet
            // 
            this.tbstreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbstreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbstreet.AutoCompleteType = 1;
            this.tbstreet.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbstreet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbstreet.Font = new System.Drawing.Font("Arial", 15F);
            this.tbstreet.Location = new System.Drawing.Point(104, 309);
            this.tbstreet.Multiline = true;
            this.tbstreet.Name = "tbstreet";
            this.tbstreet.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbstreet.PopupOffset = new System.Drawing.Point(12, 0);
            this.tbstreet.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbstreet.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbstreet.PopupWidth = 300;
            this.tbstreet.Size = new System.Drawing.Size(259, 55);
            this.tbstreet.TabIndex = 3;
            this.tbstreet.TriggersEnabled = true;
            this.tbstreet.TextChanged += new System.EventHandler(this.tbstreet_TextChanged);
            this.tbstreet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbstreet_KeyPress);
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Font = new System.Drawing.Font("Arial", 15F);
            this.tbName.Location = new System.Drawing.Point(9, 72);
            this.tbName.MaxLength = 30;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(490, 29);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // tbComment
            // 
            this.tbComment.AutoCompleteType = 0;
            this.tbComment.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComment.Font = new System.Drawing.Font("Arial", 15F);
            this.tbComment.Location = new System.Drawing.Point(524, 486);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComment.PopupOffset = new System.Drawing.Point(12, 0);
            this.tbComment.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbComment.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbComment.PopupWidth = 300;
            this.tbComment.Size = new System.Drawing.Size(426, 39);
            this.tbComment.TabIndex = 75;
            this.tbComment.TriggersEnabled = true;
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 542);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(938, 197);
            this.softKeyBoard1.TabIndex = 68;
            // 
            // btnSearchPostcode
            // 
            this.btnSearchPostcode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchPostcode.BackgroundImage")));
            this.btnSearchPostcode.FlatAppearance.BorderSize = 0;
            this.btnSearchPostcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchPostcode.Location = new System.Drawing.Point(376, 198);
            this.btnSearchPostcode.Name = "btnSearchPostcode";
            this.btnSearchPostcode.Size = new System.Drawing.Size(131, 41);
            this.btnSearchPostcode.TabIndex = 82;
            this.btnSearchPostcode.UseVisualStyleBackColor = true;
            this.btnSearchPostcode.Click += new System.EventHandler(this.btnSearchPostcode_Click);
            // 
            // btnPostVer
            // 
            this.btnPostVer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPostVer.BackgroundImage")));
            this.btnPostVer.FlatAppearance.BorderSize = 0;
            this.btnPostVer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPostVer.Location = new System.Drawing.Point(530, 7);
            this.btnPostVer.Name = "btnPostVer";
            this.btnPostVer.Size = new System.Drawing.Size(179, 52);
            this.btnPostVer.TabIndex = 88;
            this.btnPostVer.UseVisualStyleBackColor = true;
            this.btnPostVer.Visible = false;
            this.btnPostVer.Click += new System.EventHandler(this.btnPostVer_Click);
            // 
            // btnCharge
            // 
            this.btnCharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCharge.BackgroundImage")));
            this.btnCharge.FlatAppearance.BorderSize = 0;
            this.btnCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCharge.Location = new System.Drawing.Point(376, 486);
            this.btnCharge.Name = "btnCharge";
            this.btnCharge.Size = new System.Drawing.Size(131, 41);
            this.btnCharge.TabIndex = 87;
            this.btnCharge.UseVisualStyleBackColor = true;
            this.btnCharge.Click += new System.EventHandler(this.btnCharge_Click);
            // 
            // btnAddress
            // 
            this.btnAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddress.BackgroundImage")));
            this.btnAddress.FlatAppearance.BorderSize = 0;
            this.btnAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddress.Location = new System.Drawing.Point(376, 309);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(131, 41);
            this.btnAddress.TabIndex = 86;
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // btnBind
            // 
            this.btnBind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBind.BackgroundImage")));
            this.btnBind.FlatAppearance.BorderSize = 0;
            this.btnBind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBind.Location = new System.Drawing.Point(376, 398);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(131, 41);
            this.btnBind.TabIndex = 85;
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Click += new System.EventHandler(this.btnBind_Click);
            // 
            // btnPhone
            // 
            this.btnPhone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPhone.BackgroundImage")));
            this.btnPhone.FlatAppearance.BorderSize = 0;
            this.btnPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPhone.Location = new System.Drawing.Point(376, 127);
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.Size = new System.Drawing.Size(131, 41);
            this.btnPhone.TabIndex = 83;
            this.btnPhone.UseVisualStyleBackColor = true;
            this.btnPhone.Click += new System.EventHandler(this.btnPhone_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(733, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(150, 52);
            this.btnOK.TabIndex = 84;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // line6
            // 
            this.line6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line6.BackgroundImage")));
            this.line6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line6.Location = new System.Drawing.Point(522, 530);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(426, 2);
            this.line6.TabIndex = 80;
            // 
            // line5
            // 
            this.line5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line5.BackgroundImage")));
            this.line5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line5.Location = new System.Drawing.Point(10, 530);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(490, 2);
            this.line5.TabIndex = 80;
            // 
            // line4
            // 
            this.line4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line4.BackgroundImage")));
            this.line4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line4.Location = new System.Drawing.Point(10, 464);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(490, 2);
            this.line4.TabIndex = 80;
            // 
            // line3
            // 
            this.line3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line3.BackgroundImage")));
            this.line3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line3.Location = new System.Drawing.Point(10, 370);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(490, 2);
            this.line3.TabIndex = 80;
            // 
            // line2
            // 
            this.line2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line2.BackgroundImage")));
            this.line2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line2.Location = new System.Drawing.Point(10, 174);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(490, 2);
            this.line2.TabIndex = 80;
            // 
            // line1
            // 
            this.line1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("line1.BackgroundImage")));
            this.line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.line1.Location = new System.Drawing.Point(10, 102);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(490, 2);
            this.line1.TabIndex = 80;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(910, 15);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 40);
            this.btnClose.TabIndex = 78;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // UK_AddCustomerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.ClientSize = new System.Drawing.Size(1008, 752);
            this.ControlBox = false;
            this.Controls.Add(this.btnSearchPostcode);
            this.Controls.Add(this.btnPostVer);
            this.Controls.Add(this.btnCharge);
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.btnBind);
            this.Controls.Add(this.btnPhone);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.line6);
            this.Controls.Add(this.line5);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.tbCharge);
            this.Controls.Add(this.tbGoogleMapAddress);
            this.Controls.Add(this.tbPostcode);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbstreetNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.tbstreet);
            this.Controls.Add(this.lblDeliveryCharge);
            this.Controls.Add(this.lblGoogleMapAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.LabStreet);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.postcodeGrid);
            this.Controls.Add(this.softKeyBoard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UK_AddCustomerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.postcodeGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EposControl.STextBox tbCharge;
        private EposControl.SoftKeyBoard softKeyBoard1;
        private EposControl.STextBox tbPhone;
        private EposControl.STextBox tbGoogleMapAddress;
        private System.Windows.Forms.Label label1;
        private EposControl.STextBox tbstreetNo;
        private EposControl.AutoCompleteTextBox tbstreet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LabStreet;
        private EposControl.STextBox tbName;
        private System.Windows.Forms.DataGridView postcodeGrid;
        private EposControl.AutoCompleteTextBox tbComment;
        private System.Windows.Forms.Label label3;
        private EposControl.STextBox tbPostcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresslist;
        private EposControl.ButtonFork btnClose;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblGoogleMapAddress;
        private System.Windows.Forms.Label lblDeliveryCharge;
        private EposControl.Line line1;
        private EposControl.Line line2;
        private EposControl.Line line3;
        private EposControl.Line line4;
        private EposControl.Line line5;
        private EposControl.Line line6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSearchPostcode;
        private System.Windows.Forms.Button btnPostVer;
        private System.Windows.Forms.Button btnCharge;
        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.Button btnBind;
        private System.Windows.Forms.Button btnPhone;
        private System.Windows.Forms.Button btnOK;
    }
}
