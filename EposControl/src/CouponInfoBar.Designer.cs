namespace EposControl
{
    partial class CouponInfoBar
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
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.linkLblDetail = new System.Windows.Forms.LinkLabel();
            this.btnApply = new EposControl.ButtonGreen();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(3, 0);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(48, 45);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "1";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(57, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(142, 45);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Test Code 123";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(208, 0);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(111, 45);
            this.lblDiscount.TabIndex = 0;
            this.lblDiscount.Text = "€ 2.00 Off";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvailable
            // 
            this.lblAvailable.Location = new System.Drawing.Point(335, 0);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(110, 45);
            this.lblAvailable.TabIndex = 0;
            this.lblAvailable.Text = "Available";
            this.lblAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Location = new System.Drawing.Point(443, 0);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(225, 45);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "2015-June-14 to 2015-July-14";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLblDetail
            // 
            this.linkLblDetail.LinkColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.linkLblDetail.Location = new System.Drawing.Point(710, 1);
            this.linkLblDetail.Name = "linkLblDetail";
            this.linkLblDetail.Size = new System.Drawing.Size(100, 45);
            this.linkLblDetail.TabIndex = 1;
            this.linkLblDetail.TabStop = true;
            this.linkLblDetail.Text = "View Details";
            this.linkLblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(24, 140, 73);
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(867, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 32);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // CouponInfoBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.linkLblDetail);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblAvailable);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblNumber);
            this.Font = new System.Drawing.Font("Arial", 11F);
            this.ForeColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.Name = "CouponInfoBar";
            this.Size = new System.Drawing.Size(960, 45);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.LinkLabel linkLblDetail;
        private ButtonGreen btnApply;
    }
}
