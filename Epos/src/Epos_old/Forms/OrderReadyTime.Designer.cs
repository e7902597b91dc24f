namespace Epos_old.Forms
{
    partial class OrderReadyTime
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
            this.lbCreated = new System.Windows.Forms.Label();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btn15 = new System.Windows.Forms.Button();
            this.btn20 = new System.Windows.Forms.Button();
            this.btn30 = new System.Windows.Forms.Button();
            this.btn45 = new System.Windows.Forms.Button();
            this.btn60 = new System.Windows.Forms.Button();
            this.btn90 = new System.Windows.Forms.Button();
            this.btnCustomer = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCreated
            // 
            this.lbCreated.AutoSize = true;
            this.lbCreated.Font = new System.Drawing.Font("Arial", 12F);
            this.lbCreated.Location = new System.Drawing.Point(20, 20);
            this.lbCreated.Name = "lbCreated";
            this.lbCreated.Text = "Created:";
            // 
            // lbCustomer
            // 
            this.lbCustomer.AutoSize = true;
            this.lbCustomer.Font = new System.Drawing.Font("Arial", 12F);
            this.lbCustomer.Location = new System.Drawing.Point(20, 50);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Text = "Customer Ready Time:";
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new System.Drawing.Font("Arial", 12F);
            this.lbTime.Location = new System.Drawing.Point(20, 95);
            this.lbTime.Name = "lbTime";
            this.lbTime.Text = "Ready Time";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Font = new System.Drawing.Font("Arial", 20F);
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(180, 88);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(150, 38);
            // 
            // btn15
            // 
            this.btn15.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn15.ForeColor = System.Drawing.Color.Gold;
            this.btn15.Location = new System.Drawing.Point(20, 145);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(120, 60);
            this.btn15.Tag = "15";
            this.btn15.Text = "+15 min";
            this.btn15.UseVisualStyleBackColor = false;
            this.btn15.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn20
            // 
            this.btn20.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn20.ForeColor = System.Drawing.Color.Gold;
            this.btn20.Location = new System.Drawing.Point(150, 145);
            this.btn20.Name = "btn20";
            this.btn20.Size = new System.Drawing.Size(120, 60);
            this.btn20.Tag = "20";
            this.btn20.Text = "+20 min";
            this.btn20.UseVisualStyleBackColor = false;
            this.btn20.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn30
            // 
            this.btn30.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn30.ForeColor = System.Drawing.Color.Gold;
            this.btn30.Location = new System.Drawing.Point(280, 145);
            this.btn30.Name = "btn30";
            this.btn30.Size = new System.Drawing.Size(120, 60);
            this.btn30.Tag = "30";
            this.btn30.Text = "+30 min";
            this.btn30.UseVisualStyleBackColor = false;
            this.btn30.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn45
            // 
            this.btn45.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn45.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn45.ForeColor = System.Drawing.Color.Gold;
            this.btn45.Location = new System.Drawing.Point(20, 215);
            this.btn45.Name = "btn45";
            this.btn45.Size = new System.Drawing.Size(120, 60);
            this.btn45.Tag = "45";
            this.btn45.Text = "+45 min";
            this.btn45.UseVisualStyleBackColor = false;
            this.btn45.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn60
            // 
            this.btn60.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn60.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn60.ForeColor = System.Drawing.Color.Gold;
            this.btn60.Location = new System.Drawing.Point(150, 215);
            this.btn60.Name = "btn60";
            this.btn60.Size = new System.Drawing.Size(120, 60);
            this.btn60.Tag = "60";
            this.btn60.Text = "+60 min";
            this.btn60.UseVisualStyleBackColor = false;
            this.btn60.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn90
            // 
            this.btn90.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn90.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn90.ForeColor = System.Drawing.Color.Gold;
            this.btn90.Location = new System.Drawing.Point(280, 215);
            this.btn90.Name = "btn90";
            this.btn90.Size = new System.Drawing.Size(120, 60);
            this.btn90.Tag = "90";
            this.btn90.Text = "+90 min";
            this.btn90.UseVisualStyleBackColor = false;
            this.btn90.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btnCustomer
            // 
            this.btnCustomer.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnCustomer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCustomer.ForeColor = System.Drawing.Color.Gold;
            this.btnCustomer.Location = new System.Drawing.Point(410, 145);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(120, 60);
            this.btnCustomer.Text = "Customer Time";
            this.btnCustomer.UseVisualStyleBackColor = false;
            this.btnCustomer.Click += new System.EventHandler(this.BtnCustomerClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOk.Location = new System.Drawing.Point(410, 300);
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
            this.btnClose.Location = new System.Drawing.Point(455, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // OrderReadyTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(550, 375);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCustomer);
            this.Controls.Add(this.btn90);
            this.Controls.Add(this.btn60);
            this.Controls.Add(this.btn45);
            this.Controls.Add(this.btn30);
            this.Controls.Add(this.btn20);
            this.Controls.Add(this.btn15);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbCustomer);
            this.Controls.Add(this.lbCreated);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderReadyTime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ready Time";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbCreated;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Button btn15;
        private System.Windows.Forms.Button btn20;
        private System.Windows.Forms.Button btn30;
        private System.Windows.Forms.Button btn45;
        private System.Windows.Forms.Button btn60;
        private System.Windows.Forms.Button btn90;
        private System.Windows.Forms.Button btnCustomer;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
