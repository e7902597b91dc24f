namespace Epos_old.Forms
{
    partial class OrderTimeForm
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
            this.lbTime = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btn10 = new System.Windows.Forms.Button();
            this.btn15 = new System.Windows.Forms.Button();
            this.btn20 = new System.Windows.Forms.Button();
            this.btn30 = new System.Windows.Forms.Button();
            this.btn45 = new System.Windows.Forms.Button();
            this.btn60 = new System.Windows.Forms.Button();
            this.btn90 = new System.Windows.Forms.Button();
            this.btn120 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new System.Drawing.Font("Arial", 12F);
            this.lbTime.Location = new System.Drawing.Point(20, 25);
            this.lbTime.Name = "lbTime";
            this.lbTime.Text = "Ready Time";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Font = new System.Drawing.Font("Arial", 20F);
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(180, 18);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(150, 38);
            // 
            // btn10
            // 
            this.btn10.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn10.ForeColor = System.Drawing.Color.Gold;
            this.btn10.Location = new System.Drawing.Point(20, 80);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(120, 60);
            this.btn10.Tag = "10";
            this.btn10.Text = "+10 min";
            this.btn10.UseVisualStyleBackColor = false;
            this.btn10.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn15
            // 
            this.btn15.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn15.ForeColor = System.Drawing.Color.Gold;
            this.btn15.Location = new System.Drawing.Point(150, 80);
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
            this.btn20.Location = new System.Drawing.Point(280, 80);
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
            this.btn30.Location = new System.Drawing.Point(410, 80);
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
            this.btn45.Location = new System.Drawing.Point(20, 150);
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
            this.btn60.Location = new System.Drawing.Point(150, 150);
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
            this.btn90.Location = new System.Drawing.Point(280, 150);
            this.btn90.Name = "btn90";
            this.btn90.Size = new System.Drawing.Size(120, 60);
            this.btn90.Tag = "90";
            this.btn90.Text = "+90 min";
            this.btn90.UseVisualStyleBackColor = false;
            this.btn90.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btn120
            // 
            this.btn120.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn120.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btn120.ForeColor = System.Drawing.Color.Gold;
            this.btn120.Location = new System.Drawing.Point(410, 150);
            this.btn120.Name = "btn120";
            this.btn120.Size = new System.Drawing.Size(120, 60);
            this.btn120.Tag = "120";
            this.btn120.Text = "+120 min";
            this.btn120.UseVisualStyleBackColor = false;
            this.btn120.Click += new System.EventHandler(this.BtMinuteClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOk.Location = new System.Drawing.Point(410, 230);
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
            // OrderTimeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(550, 305);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btn120);
            this.Controls.Add(this.btn90);
            this.Controls.Add(this.btn60);
            this.Controls.Add(this.btn45);
            this.Controls.Add(this.btn30);
            this.Controls.Add(this.btn20);
            this.Controls.Add(this.btn15);
            this.Controls.Add(this.btn10);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.lbTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderTimeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Time";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Button btn10;
        private System.Windows.Forms.Button btn15;
        private System.Windows.Forms.Button btn20;
        private System.Windows.Forms.Button btn30;
        private System.Windows.Forms.Button btn45;
        private System.Windows.Forms.Button btn60;
        private System.Windows.Forms.Button btn90;
        private System.Windows.Forms.Button btn120;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
