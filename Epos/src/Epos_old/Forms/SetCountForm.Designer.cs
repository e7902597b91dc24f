namespace Epos_old.Forms
{
    partial class SetCountForm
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btPrice = new System.Windows.Forms.Button();
            this.btDiscount = new System.Windows.Forms.Button();
            this.gbInput = new System.Windows.Forms.GroupBox();
            this.lbPre = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.tbPre = new EposControl.STextBox();
            this.tbPrice = new EposControl.STextBox();
            this.tbReason = new EposControl.AutoCompleteTextBox();
            this.btnPrime = new System.Windows.Forms.Button();
            this.btnFree = new System.Windows.Forms.Button();
            this.lbDisReason = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbQty = new System.Windows.Forms.Label();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSub = new System.Windows.Forms.Button();
            this.btnOne = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.groupBox1.SuspendLayout();
            this.gbInput.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btPrice);
            this.groupBox1.Controls.Add(this.btDiscount);
            this.groupBox1.Controls.Add(this.gbInput);
            this.groupBox1.Controls.Add(this.tbReason);
            this.groupBox1.Controls.Add(this.btnPrime);
            this.groupBox1.Controls.Add(this.btnFree);
            this.groupBox1.Controls.Add(this.lbDisReason);
            this.groupBox1.Controls.Add(this.btnReturn);
            this.groupBox1.Location = new System.Drawing.Point(173, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 509);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SetCount";
            // 
            // btPrice
            // 
            this.btPrice.BackColor = System.Drawing.Color.Red;
            this.btPrice.ForeColor = System.Drawing.Color.Gold;
            this.btPrice.Location = new System.Drawing.Point(308, 379);
            this.btPrice.Name = "btPrice";
            this.btPrice.Size = new System.Drawing.Size(120, 60);
            this.btPrice.TabIndex = 43;
            this.btPrice.Text = "By Price";
            this.btPrice.UseVisualStyleBackColor = false;
            this.btPrice.Click += new System.EventHandler(this.BtPriceClick);
            // 
            // btDiscount
            // 
            this.btDiscount.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btDiscount.ForeColor = System.Drawing.Color.Gold;
            this.btDiscount.Location = new System.Drawing.Point(434, 379);
            this.btDiscount.Name = "btDiscount";
            this.btDiscount.Size = new System.Drawing.Size(120, 60);
            this.btDiscount.TabIndex = 42;
            this.btDiscount.Text = "By Discount";
            this.btDiscount.UseVisualStyleBackColor = false;
            this.btDiscount.Click += new System.EventHandler(this.BtnDiscountClick);
            // 
            // gbInput
            // 
            this.gbInput.Controls.Add(this.lbPre);
            this.gbInput.Controls.Add(this.lbPrice);
            this.gbInput.Controls.Add(this.tbPre);
            this.gbInput.Controls.Add(this.tbPrice);
            this.gbInput.Location = new System.Drawing.Point(25, 216);
            this.gbInput.Name = "gbInput";
            this.gbInput.Size = new System.Drawing.Size(244, 223);
            this.gbInput.TabIndex = 41;
            this.gbInput.TabStop = false;
            this.gbInput.Text = "Price";
            // 
            // lbPre
            // 
            this.lbPre.AutoSize = true;
            this.lbPre.Location = new System.Drawing.Point(145, 112);
            this.lbPre.Name = "lbPre";
            this.lbPre.Size = new System.Drawing.Size(65, 12);
            this.lbPre.TabIndex = 3;
            this.lbPre.Text = "Precentage";
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Location = new System.Drawing.Point(145, 54);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(35, 12);
            this.lbPrice.TabIndex = 2;
            this.lbPrice.Text = "Value";
            // 
            // tbPre
            // 
            this.tbPre.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPre.Location = new System.Drawing.Point(25, 101);
            this.tbPre.Name = "tbPre";
            this.tbPre.Size = new System.Drawing.Size(100, 30);
            this.tbPre.TabIndex = 1;
            this.tbPre.TextChanged += new System.EventHandler(this.TbPreTextChanged);
            // 
            // tbPrice
            // 
            this.tbPrice.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPrice.Location = new System.Drawing.Point(25, 43);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(100, 30);
            this.tbPrice.TabIndex = 0;
            this.tbPrice.TextChanged += new System.EventHandler(this.TbPriceTextChanged);
            // 
            // tbReason
            // 
            this.tbReason.AutoCompleteType = EposControl.AutoTextBox.AutoCompleteType.Contains;
            this.tbReason.Location = new System.Drawing.Point(50, 80);
            this.tbReason.MaxLength = 150;
            this.tbReason.Multiline = true;
            this.tbReason.Name = "tbReason";
            this.tbReason.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbReason.PopupOffset = new System.Drawing.Point(0, 0);
            this.tbReason.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbReason.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbReason.PopupWidth = 400;
            this.tbReason.Size = new System.Drawing.Size(409, 81);
            this.tbReason.TabIndex = 40;
            this.tbReason.TriggersEnabled = true;
            this.tbReason.TextChanged += new System.EventHandler(this.TbReasonTextChanged);
            // 
            // btnPrime
            // 
            this.btnPrime.BackColor = System.Drawing.Color.Green;
            this.btnPrime.Location = new System.Drawing.Point(434, 229);
            this.btnPrime.Name = "btnPrime";
            this.btnPrime.Size = new System.Drawing.Size(120, 60);
            this.btnPrime.TabIndex = 38;
            this.btnPrime.Text = "Original Price";
            this.btnPrime.UseVisualStyleBackColor = false;
            this.btnPrime.Click += new System.EventHandler(this.BtnPrimeClick);
            // 
            // btnFree
            // 
            this.btnFree.BackColor = System.Drawing.Color.Red;
            this.btnFree.ForeColor = System.Drawing.Color.Gold;
            this.btnFree.Location = new System.Drawing.Point(308, 230);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(120, 60);
            this.btnFree.TabIndex = 37;
            this.btnFree.Text = "FREE";
            this.btnFree.UseVisualStyleBackColor = false;
            this.btnFree.Click += new System.EventHandler(this.BtnFreeClick);
            // 
            // lbDisReason
            // 
            this.lbDisReason.AutoSize = true;
            this.lbDisReason.Location = new System.Drawing.Point(48, 33);
            this.lbDisReason.Name = "lbDisReason";
            this.lbDisReason.Size = new System.Drawing.Size(101, 12);
            this.lbDisReason.TabIndex = 36;
            this.lbDisReason.Text = "Discount Reason:";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(434, 304);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(120, 60);
            this.btnReturn.TabIndex = 34;
            this.btnReturn.Text = "Return";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Visible = false;
            this.btnReturn.Click += new System.EventHandler(this.BtnReturnClick);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnConfirm.Location = new System.Drawing.Point(798, 12);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(120, 60);
            this.btnConfirm.TabIndex = 20;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirmClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Red;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCancel.Location = new System.Drawing.Point(931, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 45);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbQty);
            this.groupBox3.Controls.Add(this.btnAll);
            this.groupBox3.Controls.Add(this.btnAdd);
            this.groupBox3.Controls.Add(this.btnSub);
            this.groupBox3.Controls.Add(this.btnOne);
            this.groupBox3.Location = new System.Drawing.Point(12, 45);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(125, 329);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Set Quantity";
            // 
            // lbQty
            // 
            this.lbQty.AutoSize = true;
            this.lbQty.Font = new System.Drawing.Font("Arial", 18F);
            this.lbQty.Location = new System.Drawing.Point(38, 149);
            this.lbQty.Name = "lbQty";
            this.lbQty.Size = new System.Drawing.Size(25, 27);
            this.lbQty.TabIndex = 4;
            this.lbQty.Text = "1";
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(17, 20);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(75, 45);
            this.btnAll.TabIndex = 3;
            this.btnAll.Text = "All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(17, 83);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 45);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // btnSub
            // 
            this.btnSub.Location = new System.Drawing.Point(17, 195);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(75, 45);
            this.btnSub.TabIndex = 1;
            this.btnSub.Text = "-";
            this.btnSub.UseVisualStyleBackColor = true;
            this.btnSub.Click += new System.EventHandler(this.BtnSubClick);
            // 
            // btnOne
            // 
            this.btnOne.Location = new System.Drawing.Point(17, 267);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(75, 45);
            this.btnOne.TabIndex = 0;
            this.btnOne.Text = "1";
            this.btnOne.UseVisualStyleBackColor = true;
            this.btnOne.Click += new System.EventHandler(this.BtnOneClick);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 527);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
            this.softKeyBoard1.TabIndex = 26;
            // 
            // SetCountForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCountForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SetCountFormLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbInput.ResumeLayout(false);
            this.gbInput.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label lbDisReason;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Button btnOne;
        private System.Windows.Forms.Label lbQty;
        private System.Windows.Forms.Button btnPrime;
        private EposControl.SoftKeyBoard softKeyBoard1;
        private EposControl.AutoCompleteTextBox tbReason;
        private System.Windows.Forms.Button btPrice;
        private System.Windows.Forms.Button btDiscount;
        private System.Windows.Forms.GroupBox gbInput;
        private System.Windows.Forms.Label lbPre;
        private System.Windows.Forms.Label lbPrice;
        private EposControl.STextBox tbPre;
        private EposControl.STextBox tbPrice;
    }
}
