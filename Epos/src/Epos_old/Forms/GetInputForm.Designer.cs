namespace Epos_old.Forms
{
    partial class GetInputForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_msg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new EposControl.AutoCompleteTextBox();
            this.textBox2 = new EposControl.STextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbStreet = new EposControl.AutoCompleteTextBox();
            this.tbStreetNo = new EposControl.STextBox();
            this.lbStreet = new System.Windows.Forms.Label();
            this.lbStreetNo = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.btnAddressList5 = new System.Windows.Forms.Button();
            this.btnAddressList4 = new System.Windows.Forms.Button();
            this.btnAddressList3 = new System.Windows.Forms.Button();
            this.btnAddressList2 = new System.Windows.Forms.Button();
            this.btnAddressList1 = new System.Windows.Forms.Button();
            this.btnPostVer = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnSubmit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSubmit.Location = new System.Drawing.Point(305, 197);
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
            this.btnClose.Location = new System.Drawing.Point(463, 197);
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
            this.label1.Location = new System.Drawing.Point(274, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_msg);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Location = new System.Drawing.Point(57, 314);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(907, 121);
            this.panel1.TabIndex = 7;
            // 
            // lb_msg
            // 
            this.lb_msg.AutoSize = true;
            this.lb_msg.ForeColor = System.Drawing.Color.Red;
            this.lb_msg.Location = new System.Drawing.Point(514, 44);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.Size = new System.Drawing.Size(0, 12);
            this.lb_msg.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 1;
            this.label2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBox1.AutoCompleteType = EposControl.AutoCompleteStringType.Normal;
            this.textBox1.Font = new System.Drawing.Font("Arial", 15F);
            this.textBox1.Location = new System.Drawing.Point(67, 37);
            this.textBox1.MaxLength = 100;
            this.textBox1.Name = "textBox1";
            this.textBox1.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.PopupOffset = new System.Drawing.Point(0, 0);
            this.textBox1.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.textBox1.PopupWidth = 287;
            this.textBox1.Size = new System.Drawing.Size(421, 30);
            this.textBox1.TabIndex = 0;
            this.textBox1.TriggersEnabled = true;
            this.textBox1.TextChanged += new System.EventHandler(this.AutoCompleteTextBox1TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBox2.Font = new System.Drawing.Font("Arial", 15F);
            this.textBox2.Location = new System.Drawing.Point(67, 41);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(421, 30);
            this.textBox2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbStreet);
            this.panel2.Controls.Add(this.tbStreetNo);
            this.panel2.Controls.Add(this.lbStreet);
            this.panel2.Controls.Add(this.lbStreetNo);
            this.panel2.Location = new System.Drawing.Point(80, 283);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(592, 183);
            this.panel2.TabIndex = 8;
            this.panel2.Visible = false;
            // 
            // tbStreet
            // 
            this.tbStreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbStreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbStreet.AutoCompleteType = EposControl.AutoCompleteStringType.Address;
            this.tbStreet.Font = new System.Drawing.Font("Arial", 15F);
            this.tbStreet.Location = new System.Drawing.Point(194, 84);
            this.tbStreet.Multiline = true;
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbStreet.PopupOffset = new System.Drawing.Point(0, 0);
            this.tbStreet.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbStreet.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbStreet.PopupWidth = 381;
            this.tbStreet.Size = new System.Drawing.Size(381, 68);
            this.tbStreet.TabIndex = 1;
            this.tbStreet.TriggersEnabled = true;
            this.tbStreet.TextChanged += new System.EventHandler(this.TbStreetTextChanged);
            this.tbStreet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbStreetKeyPress);
            // 
            // tbStreetNo
            // 
            this.tbStreetNo.Font = new System.Drawing.Font("Arial", 15F);
            this.tbStreetNo.Location = new System.Drawing.Point(194, 21);
            this.tbStreetNo.MaxLength = 5;
            this.tbStreetNo.Name = "tbStreetNo";
            this.tbStreetNo.Size = new System.Drawing.Size(150, 30);
            this.tbStreetNo.TabIndex = 0;
            this.tbStreetNo.Visible = false;
            this.tbStreetNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbStreetNoKeyPress);
            // 
            // lbStreet
            // 
            this.lbStreet.AutoSize = true;
            this.lbStreet.Location = new System.Drawing.Point(28, 107);
            this.lbStreet.Name = "lbStreet";
            this.lbStreet.Size = new System.Drawing.Size(77, 12);
            this.lbStreet.TabIndex = 14;
            this.lbStreet.Text = "Street Name:";
            // 
            // lbStreetNo
            // 
            this.lbStreetNo.AutoSize = true;
            this.lbStreetNo.Location = new System.Drawing.Point(28, 34);
            this.lbStreetNo.Name = "lbStreetNo";
            this.lbStreetNo.Size = new System.Drawing.Size(149, 12);
            this.lbStreetNo.TabIndex = 13;
            this.lbStreetNo.Text = "Building name or number:";
            this.lbStreetNo.Visible = false;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.Location = new System.Drawing.Point(311, 35);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(0, 33);
            this.lbTitle.TabIndex = 14;
            // 
            // btnAddressList5
            // 
            this.btnAddressList5.BackColor = System.Drawing.Color.White;
            this.btnAddressList5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddressList5.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddressList5.Location = new System.Drawing.Point(685, 436);
            this.btnAddressList5.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList5.Name = "btnAddressList5";
            this.btnAddressList5.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList5.TabIndex = 19;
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
            this.btnAddressList4.Location = new System.Drawing.Point(685, 395);
            this.btnAddressList4.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList4.Name = "btnAddressList4";
            this.btnAddressList4.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList4.TabIndex = 18;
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
            this.btnAddressList3.Location = new System.Drawing.Point(685, 354);
            this.btnAddressList3.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList3.Name = "btnAddressList3";
            this.btnAddressList3.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList3.TabIndex = 17;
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
            this.btnAddressList2.Location = new System.Drawing.Point(685, 313);
            this.btnAddressList2.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList2.Name = "btnAddressList2";
            this.btnAddressList2.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList2.TabIndex = 16;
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
            this.btnAddressList1.Location = new System.Drawing.Point(685, 271);
            this.btnAddressList1.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddressList1.Name = "btnAddressList1";
            this.btnAddressList1.Size = new System.Drawing.Size(310, 40);
            this.btnAddressList1.TabIndex = 15;
            this.btnAddressList1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddressList1.UseVisualStyleBackColor = false;
            this.btnAddressList1.Visible = false;
            this.btnAddressList1.Click += new System.EventHandler(this.btnAddressList_Click);
            // 
            // btnPostVer
            // 
            this.btnPostVer.BackColor = System.Drawing.Color.White;
            this.btnPostVer.Location = new System.Drawing.Point(611, 197);
            this.btnPostVer.Name = "btnPostVer";
            this.btnPostVer.Size = new System.Drawing.Size(75, 45);
            this.btnPostVer.TabIndex = 20;
            this.btnPostVer.Text = "PostCode";
            this.btnPostVer.UseVisualStyleBackColor = false;
            this.btnPostVer.Visible = false;
            this.btnPostVer.Click += new System.EventHandler(this.btnPostVer_Click);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(26, 485);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
            this.softKeyBoard1.TabIndex = 12;
            // 
            // GetInputForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnPostVer);
            this.Controls.Add(this.btnAddressList5);
            this.Controls.Add(this.btnAddressList4);
            this.Controls.Add(this.btnAddressList3);
            this.Controls.Add(this.btnAddressList2);
            this.Controls.Add(this.btnAddressList1);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GetInputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClose;
        private EposControl.SoftKeyBoard softKeyBoard1;
        private EposControl.AutoCompleteTextBox textBox1;
        private System.Windows.Forms.Label label1;
        private EposControl.STextBox textBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbStreet;
        private System.Windows.Forms.Label lbStreetNo;
        private EposControl.STextBox tbStreetNo;
        private EposControl.AutoCompleteTextBox tbStreet;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAddressList5;
        private System.Windows.Forms.Button btnAddressList4;
        private System.Windows.Forms.Button btnAddressList3;
        private System.Windows.Forms.Button btnAddressList2;
        private System.Windows.Forms.Button btnAddressList1;
        private System.Windows.Forms.Button btnPostVer;
        private System.Windows.Forms.Label lb_msg;
    }
}
