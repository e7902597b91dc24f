namespace EposControl
{
    partial class CouponControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.rdBtn = new System.Windows.Forms.RadioButton();
            this.pnlBg = new System.Windows.Forms.Panel();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.pnlBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdBtn
            // 
            this.rdBtn.AutoSize = true;
            this.rdBtn.BackColor = System.Drawing.Color.Transparent;
            this.rdBtn.Location = new System.Drawing.Point(142, 1);
            this.rdBtn.Name = "rdBtn";
            this.rdBtn.Size = new System.Drawing.Size(14, 13);
            this.rdBtn.TabIndex = 1;
            this.rdBtn.TabStop = true;
            this.rdBtn.UseVisualStyleBackColor = false;
            this.rdBtn.Click += new System.EventHandler(this.rdBtn_Click);
            // 
            // pnlBg
            // 
            this.pnlBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlBg.Controls.Add(this.lblDiscount);
            this.pnlBg.Controls.Add(this.lblEndDate);
            this.pnlBg.Controls.Add(this.lblCode);
            this.pnlBg.Location = new System.Drawing.Point(0, 20);
            this.pnlBg.Name = "pnlBg";
            this.pnlBg.Size = new System.Drawing.Size(295, 140);
            this.pnlBg.TabIndex = 2;
            this.pnlBg.Click += new System.EventHandler(this.pnlBg_Click);
            // 
            // lblDiscount
            // 
            this.lblDiscount.BackColor = System.Drawing.Color.Transparent;
            this.lblDiscount.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblDiscount.ForeColor = System.Drawing.Color.White;
            this.lblDiscount.Location = new System.Drawing.Point(19, 24);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(201, 36);
            this.lblDiscount.TabIndex = 1;
            this.lblDiscount.Text = "€3.00 off";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiscount.Click += new System.EventHandler(this.lblDiscount_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Font = new System.Drawing.Font("Arial", 12F);
            this.lblEndDate.ForeColor = System.Drawing.Color.White;
            this.lblEndDate.Location = new System.Drawing.Point(25, 94);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(249, 24);
            this.lblEndDate.TabIndex = 0;
            this.lblEndDate.Text = "Expire date: 30/Oct/2015";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEndDate.Click += new System.EventHandler(this.lblEndDate_Click);
            // 
            // lblCode
            // 
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(25, 66);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(160, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "12345678";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCode.Click += new System.EventHandler(this.lblCode_Click);
            // 
            // CouponControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.pnlBg);
            this.Controls.Add(this.rdBtn);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "CouponControl";
            this.Size = new System.Drawing.Size(295, 160);
            this.pnlBg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdBtn;
        private System.Windows.Forms.Panel pnlBg;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblCode;
    }
}
