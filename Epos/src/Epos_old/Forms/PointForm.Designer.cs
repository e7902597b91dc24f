namespace Epos_old.Forms
{
    partial class PointForm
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
            this.lbDue = new System.Windows.Forms.Label();
            this.lbPoint = new System.Windows.Forms.Label();
            this.tbPoint = new EposControl.STextBox();
            this.lbAmount = new System.Windows.Forms.Label();
            this.tbAmount = new EposControl.STextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.SuspendLayout();
            // 
            // lbDue
            // 
            this.lbDue.AutoSize = true;
            this.lbDue.Font = new System.Drawing.Font("Arial", 12F);
            this.lbDue.Location = new System.Drawing.Point(20, 20);
            this.lbDue.Name = "lbDue";
            this.lbDue.Text = "Due";
            // 
            // lbPoint
            // 
            this.lbPoint.AutoSize = true;
            this.lbPoint.Font = new System.Drawing.Font("Arial", 12F);
            this.lbPoint.Location = new System.Drawing.Point(20, 70);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Text = "Points";
            // 
            // tbPoint
            // 
            this.tbPoint.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPoint.Location = new System.Drawing.Point(180, 65);
            this.tbPoint.MaxLength = 10;
            this.tbPoint.Name = "tbPoint";
            this.tbPoint.Size = new System.Drawing.Size(200, 30);
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.Font = new System.Drawing.Font("Arial", 12F);
            this.lbAmount.Location = new System.Drawing.Point(20, 120);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Text = "Value";
            // 
            // tbAmount
            // 
            this.tbAmount.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAmount.Location = new System.Drawing.Point(180, 115);
            this.tbAmount.MaxLength = 8;
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(200, 30);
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
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 170);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
            // 
            // PointForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 392);
            this.ControlBox = false;
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.tbPoint);
            this.Controls.Add(this.lbPoint);
            this.Controls.Add(this.lbDue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Points";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbDue;
        private System.Windows.Forms.Label lbPoint;
        private EposControl.STextBox tbPoint;
        private System.Windows.Forms.Label lbAmount;
        private EposControl.STextBox tbAmount;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private EposControl.SoftKeyBoard softKeyBoard1;
    }
}
