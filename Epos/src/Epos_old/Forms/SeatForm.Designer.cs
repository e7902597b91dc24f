namespace Epos_old.Forms
{
    partial class SeatForm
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
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flpSeat = new System.Windows.Forms.FlowLayoutPanel();
            this.gbDish = new System.Windows.Forms.GroupBox();
            this.lblDish = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbDish.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(510, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(0, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flpSeat);
            this.groupBox1.Location = new System.Drawing.Point(13, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 525);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CurrentSeat";
            // 
            // flpSeat
            // 
            this.flpSeat.Location = new System.Drawing.Point(15, 34);
            this.flpSeat.Name = "flpSeat";
            this.flpSeat.Size = new System.Drawing.Size(470, 485);
            this.flpSeat.TabIndex = 0;
            // 
            // gbDish
            // 
            this.gbDish.Controls.Add(this.lblDish);
            this.gbDish.Location = new System.Drawing.Point(13, 1);
            this.gbDish.Name = "gbDish";
            this.gbDish.Size = new System.Drawing.Size(491, 100);
            this.gbDish.TabIndex = 8;
            this.gbDish.TabStop = false;
            this.gbDish.Text = "Dish";
            // 
            // lblDish
            // 
            this.lblDish.AutoSize = true;
            this.lblDish.Font = new System.Drawing.Font("宋体", 20F);
            this.lblDish.Location = new System.Drawing.Point(34, 40);
            this.lblDish.Name = "lblDish";
            this.lblDish.Size = new System.Drawing.Size(96, 27);
            this.lblDish.TabIndex = 0;
            this.lblDish.Text = "label1";
            // 
            // SeatForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(620, 650);
            this.ControlBox = false;
            this.Controls.Add(this.gbDish);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 67);
            this.Name = "SeatForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SeatFormLoad);
            this.groupBox1.ResumeLayout(false);
            this.gbDish.ResumeLayout(false);
            this.gbDish.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flpSeat;
        private System.Windows.Forms.GroupBox gbDish;
        private System.Windows.Forms.Label lblDish;
    }
}
