namespace Epos_old.Forms
{
    partial class DeliveryChargeForm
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
            this.gbArea = new System.Windows.Forms.GroupBox();
            this.flpArea = new System.Windows.Forms.FlowLayoutPanel();
            this.lbCharge = new System.Windows.Forms.Label();
            this.tbCharge = new EposControl.STextBox();
            this.btnFree = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.gbArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbArea
            // 
            this.gbArea.Controls.Add(this.flpArea);
            this.gbArea.Location = new System.Drawing.Point(12, 12);
            this.gbArea.Name = "gbArea";
            this.gbArea.Size = new System.Drawing.Size(620, 290);
            this.gbArea.TabIndex = 0;
            this.gbArea.TabStop = false;
            this.gbArea.Text = "Areas";
            // 
            // flpArea
            // 
            this.flpArea.AutoScroll = true;
            this.flpArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpArea.Name = "flpArea";
            this.flpArea.TabIndex = 0;
            // 
            // lbCharge
            // 
            this.lbCharge.AutoSize = true;
            this.lbCharge.Font = new System.Drawing.Font("Arial", 12F);
            this.lbCharge.Location = new System.Drawing.Point(650, 20);
            this.lbCharge.Name = "lbCharge";
            this.lbCharge.Size = new System.Drawing.Size(120, 18);
            this.lbCharge.TabIndex = 1;
            this.lbCharge.Text = "Delivery Charge";
            // 
            // tbCharge
            // 
            this.tbCharge.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCharge.Location = new System.Drawing.Point(650, 50);
            this.tbCharge.MaxLength = 8;
            this.tbCharge.Name = "tbCharge";
            this.tbCharge.Size = new System.Drawing.Size(150, 30);
            this.tbCharge.TabIndex = 2;
            // 
            // btnFree
            // 
            this.btnFree.BackColor = System.Drawing.Color.Red;
            this.btnFree.ForeColor = System.Drawing.Color.Gold;
            this.btnFree.Location = new System.Drawing.Point(650, 100);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(120, 60);
            this.btnFree.TabIndex = 3;
            this.btnFree.Text = "FREE";
            this.btnFree.UseVisualStyleBackColor = false;
            this.btnFree.Click += new System.EventHandler(this.BtnFreeClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOk.Location = new System.Drawing.Point(650, 242);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 60);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(790, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 315);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(853, 210);
            this.softKeyBoard1.TabIndex = 6;
            // 
            // DeliveryChargeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(877, 537);
            this.ControlBox = false;
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnFree);
            this.Controls.Add(this.tbCharge);
            this.Controls.Add(this.lbCharge);
            this.Controls.Add(this.gbArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryChargeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Delivery Charge";
            this.Load += new System.EventHandler(this.DeliveryChargeFormLoad);
            this.gbArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.GroupBox gbArea;
        private System.Windows.Forms.FlowLayoutPanel flpArea;
        private System.Windows.Forms.Label lbCharge;
        private EposControl.STextBox tbCharge;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private EposControl.SoftKeyBoard softKeyBoard1;
    }
}
