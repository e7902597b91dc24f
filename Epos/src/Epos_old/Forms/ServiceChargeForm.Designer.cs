namespace Epos_old.Forms
{
    partial class ServiceChargeForm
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
            this.lbCharge = new System.Windows.Forms.Label();
            this.tbCharge = new EposControl.STextBox();
            this.btnRate0 = new System.Windows.Forms.Button();
            this.btnRate1 = new System.Windows.Forms.Button();
            this.btnRate2 = new System.Windows.Forms.Button();
            this.btnRate3 = new System.Windows.Forms.Button();
            this.btnFree = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.SuspendLayout();
            // 
            // lbCharge
            // 
            this.lbCharge.AutoSize = true;
            this.lbCharge.Font = new System.Drawing.Font("Arial", 12F);
            this.lbCharge.Location = new System.Drawing.Point(20, 20);
            this.lbCharge.Name = "lbCharge";
            this.lbCharge.Text = "Service Amount";
            // 
            // tbCharge
            // 
            this.tbCharge.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCharge.Location = new System.Drawing.Point(180, 15);
            this.tbCharge.MaxLength = 8;
            this.tbCharge.Name = "tbCharge";
            this.tbCharge.Size = new System.Drawing.Size(200, 30);
            // 
            // btnRate0
            // 
            this.btnRate0.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnRate0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnRate0.ForeColor = System.Drawing.Color.Gold;
            this.btnRate0.Location = new System.Drawing.Point(20, 70);
            this.btnRate0.Name = "btnRate0";
            this.btnRate0.Size = new System.Drawing.Size(120, 60);
            this.btnRate0.Tag = "5";
            this.btnRate0.Text = "5%";
            this.btnRate0.UseVisualStyleBackColor = false;
            this.btnRate0.Click += new System.EventHandler(this.BtRateClick);
            // 
            // btnRate1
            // 
            this.btnRate1.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnRate1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnRate1.ForeColor = System.Drawing.Color.Gold;
            this.btnRate1.Location = new System.Drawing.Point(150, 70);
            this.btnRate1.Name = "btnRate1";
            this.btnRate1.Size = new System.Drawing.Size(120, 60);
            this.btnRate1.Tag = "10";
            this.btnRate1.Text = "10%";
            this.btnRate1.UseVisualStyleBackColor = false;
            this.btnRate1.Click += new System.EventHandler(this.BtRateClick);
            // 
            // btnRate2
            // 
            this.btnRate2.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnRate2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnRate2.ForeColor = System.Drawing.Color.Gold;
            this.btnRate2.Location = new System.Drawing.Point(280, 70);
            this.btnRate2.Name = "btnRate2";
            this.btnRate2.Size = new System.Drawing.Size(120, 60);
            this.btnRate2.Tag = "12.5";
            this.btnRate2.Text = "12.5%";
            this.btnRate2.UseVisualStyleBackColor = false;
            this.btnRate2.Click += new System.EventHandler(this.BtRateClick);
            // 
            // btnRate3
            // 
            this.btnRate3.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnRate3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnRate3.ForeColor = System.Drawing.Color.Gold;
            this.btnRate3.Location = new System.Drawing.Point(410, 70);
            this.btnRate3.Name = "btnRate3";
            this.btnRate3.Size = new System.Drawing.Size(120, 60);
            this.btnRate3.Tag = "15";
            this.btnRate3.Text = "15%";
            this.btnRate3.UseVisualStyleBackColor = false;
            this.btnRate3.Click += new System.EventHandler(this.BtRateClick);
            // 
            // btnFree
            // 
            this.btnFree.BackColor = System.Drawing.Color.Red;
            this.btnFree.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnFree.ForeColor = System.Drawing.Color.Gold;
            this.btnFree.Location = new System.Drawing.Point(540, 70);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(120, 60);
            this.btnFree.Text = "FREE";
            this.btnFree.UseVisualStyleBackColor = false;
            this.btnFree.Click += new System.EventHandler(this.BtnFreeClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOk.Location = new System.Drawing.Point(810, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 60);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(931, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 150);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
            // 
            // ServiceChargeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 372);
            this.ControlBox = false;
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnFree);
            this.Controls.Add(this.btnRate3);
            this.Controls.Add(this.btnRate2);
            this.Controls.Add(this.btnRate1);
            this.Controls.Add(this.btnRate0);
            this.Controls.Add(this.tbCharge);
            this.Controls.Add(this.lbCharge);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceChargeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service Charge";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbCharge;
        private EposControl.STextBox tbCharge;
        private System.Windows.Forms.Button btnRate0;
        private System.Windows.Forms.Button btnRate1;
        private System.Windows.Forms.Button btnRate2;
        private System.Windows.Forms.Button btnRate3;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private EposControl.SoftKeyBoard softKeyBoard1;
    }
}
