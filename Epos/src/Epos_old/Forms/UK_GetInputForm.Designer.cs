namespace Epos_old.Forms
{
	partial class UK_GetInputForm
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
			System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lbTitle = new System.Windows.Forms.Label();
			this.gbAddress = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbPostcode = new EposControl.STextBox();
			this.btnSearchPostcode = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbstreetNo = new EposControl.STextBox();
			this.tbstreet = new EposControl.AutoCompleteTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.LabStreet = new System.Windows.Forms.Label();
			this.postcodeGrid = new System.Windows.Forms.DataGridView();
			this.Addresslist = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnPostVer = new System.Windows.Forms.Button();
			this.softKeyBoard1 = new EposControl.SoftKeyBoard();
			this.gbAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.postcodeGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
			this.btnSubmit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSubmit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.btnSubmit.Location = new System.Drawing.Point(931, 75);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 45);
			this.btnSubmit.TabIndex = 10;
			this.btnSubmit.Text = "OK";
			this.btnSubmit.UseVisualStyleBackColor = false;
			this.btnSubmit.Click += new System.EventHandler(this.BtnSubmitClick);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Red;
			this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.btnClose.Location = new System.Drawing.Point(931, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 45);
			this.btnClose.TabIndex = 11;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(38, 363);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 12);
			this.label1.TabIndex = 13;
			// 
			// lbTitle
			// 
			this.lbTitle.AutoSize = true;
			this.lbTitle.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitle.Location = new System.Drawing.Point(38, 283);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(0, 33);
			this.lbTitle.TabIndex = 14;
			// 
			// gbAddress
			// 
			this.gbAddress.Controls.Add(this.label4);
			this.gbAddress.Controls.Add(this.tbPostcode);
			this.gbAddress.Controls.Add(this.btnSearchPostcode);
			this.gbAddress.Controls.Add(this.label2);
			this.gbAddress.Controls.Add(this.tbstreetNo);
			this.gbAddress.Controls.Add(this.tbstreet);
			this.gbAddress.Controls.Add(this.label3);
			this.gbAddress.Controls.Add(this.LabStreet);
			this.gbAddress.Location = new System.Drawing.Point(12, 12);
			this.gbAddress.Name = "gbAddress";
			this.gbAddress.Size = new System.Drawing.Size(404, 204);
			this.gbAddress.TabIndex = 75;
			this.gbAddress.TabStop = false;
			this.gbAddress.Text = "Address";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(15, 33);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 11);
			this.label4.TabIndex = 8;
			this.label4.Text = "e.g. KA27 8AA";
			// 
			// tbPostcode
			// 
			this.tbPostcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbPostcode.Font = new System.Drawing.Font("Arial", 15F);
			this.tbPostcode.Location = new System.Drawing.Point(118, 15);
			this.tbPostcode.MaxLength = 8;
			this.tbPostcode.Name = "tbPostcode";
			this.tbPostcode.Size = new System.Drawing.Size(170, 30);
			this.tbPostcode.TabIndex = 7;
			this.tbPostcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPostcode_KeyPress);
			// 
			// btnSearchPostcode
			// 
			this.btnSearchPostcode.Location = new System.Drawing.Point(305, 16);
			this.btnSearchPostcode.Name = "btnSearchPostcode";
			this.btnSearchPostcode.Size = new System.Drawing.Size(75, 30);
			this.btnSearchPostcode.TabIndex = 6;
			this.btnSearchPostcode.Text = "Search";
			this.btnSearchPostcode.UseVisualStyleBackColor = true;
			this.btnSearchPostcode.Click += new System.EventHandler(this.btnSearchPostcode_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(43, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "Postcode:";
			// 
			// tbstreetNo
			// 
			this.tbstreetNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.tbstreetNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tbstreetNo.Font = new System.Drawing.Font("Arial", 15F);
			this.tbstreetNo.Location = new System.Drawing.Point(118, 57);
			this.tbstreetNo.Multiline = true;
			this.tbstreetNo.Name = "tbstreetNo";
			this.tbstreetNo.Size = new System.Drawing.Size(262, 57);
			this.tbstreetNo.TabIndex = 2;
			this.tbstreetNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbstreetNo_KeyPress);
			// 
			// tbstreet
			// 
			this.tbstreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.tbstreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tbstreet.AutoCompleteType = EposControl.AutoCompleteTextBox.EntryMode.List;
			this.tbstreet.Font = new System.Drawing.Font("Arial", 15F);
			this.tbstreet.Location = new System.Drawing.Point(118, 120);
			this.tbstreet.Multiline = true;
			this.tbstreet.Name = "tbstreet";
			this.tbstreet.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbstreet.PopupOffset = new System.Drawing.Point(12, 0);
			this.tbstreet.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.tbstreet.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.tbstreet.PopupWidth = 300;
			this.tbstreet.Size = new System.Drawing.Size(262, 70);
			this.tbstreet.TabIndex = 3;
			this.tbstreet.TriggersEnabled = true;
			this.tbstreet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbstreet_KeyPress);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 30);
			this.label3.TabIndex = 3;
			this.label3.Text = "House No or Property Name:";
			// 
			// LabStreet
			// 
			this.LabStreet.AutoSize = true;
			this.LabStreet.Location = new System.Drawing.Point(16, 119);
			this.LabStreet.Name = "LabStreet";
			this.LabStreet.Size = new System.Drawing.Size(47, 12);
			this.LabStreet.TabIndex = 3;
			this.LabStreet.Text = "Street:";
			// 
			// postcodeGrid
			// 
			this.postcodeGrid.AllowUserToDeleteRows = false;
			this.postcodeGrid.AllowUserToResizeRows = false;
			this.postcodeGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
			headerCellStyle.Font = new System.Drawing.Font("Arial", 10F);
			headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.postcodeGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.postcodeGrid.ColumnHeadersHeight = 28;
			this.postcodeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.postcodeGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Addresslist});
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.postcodeGrid.DefaultCellStyle = defaultCellStyle;
			this.postcodeGrid.Location = new System.Drawing.Point(451, 12);
			this.postcodeGrid.MultiSelect = false;
			this.postcodeGrid.Name = "postcodeGrid";
			this.postcodeGrid.RowHeadersVisible = false;
			rowsCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			rowsCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			rowsCellStyle.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			rowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.postcodeGrid.RowsDefaultCellStyle = rowsCellStyle;
			this.postcodeGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.postcodeGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.postcodeGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(6);
			this.postcodeGrid.RowTemplate.Height = 35;
			this.postcodeGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.postcodeGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.postcodeGrid.Size = new System.Drawing.Size(428, 394);
			this.postcodeGrid.TabIndex = 76;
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
			// btnPostVer
			// 
			this.btnPostVer.BackColor = System.Drawing.Color.White;
			this.btnPostVer.Location = new System.Drawing.Point(931, 138);
			this.btnPostVer.Name = "btnPostVer";
			this.btnPostVer.Size = new System.Drawing.Size(75, 45);
			this.btnPostVer.TabIndex = 77;
			this.btnPostVer.Text = "Non-PostCode";
			this.btnPostVer.UseVisualStyleBackColor = false;
			this.btnPostVer.Visible = false;
			this.btnPostVer.Click += new System.EventHandler(this.btnPostVer_Click);
			// 
			// softKeyBoard1
			// 
			this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.softKeyBoard1.Location = new System.Drawing.Point(26, 433);
			this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
			this.softKeyBoard1.Name = "softKeyBoard1";
			this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
			this.softKeyBoard1.TabIndex = 12;
			// 
			// UK_GetInputForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1018, 762);
			this.ControlBox = false;
			this.Controls.Add(this.btnPostVer);
			this.Controls.Add(this.gbAddress);
			this.Controls.Add(this.postcodeGrid);
			this.Controls.Add(this.lbTitle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.softKeyBoard1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSubmit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "UK_GetInputForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.gbAddress.ResumeLayout(false);
			this.gbAddress.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.postcodeGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Button btnClose;
		private EposControl.SoftKeyBoard softKeyBoard1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.GroupBox gbAddress;
		private EposControl.STextBox tbPostcode;
		private System.Windows.Forms.Button btnSearchPostcode;
		private System.Windows.Forms.Label label2;
		private EposControl.STextBox tbstreetNo;
		private EposControl.AutoCompleteTextBox tbstreet;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label LabStreet;
		private System.Windows.Forms.DataGridView postcodeGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn Addresslist;
		private System.Windows.Forms.Button btnPostVer;
		private System.Windows.Forms.Label label4;
	}
}
