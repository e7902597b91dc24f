namespace Epos_old.Forms
{
    partial class SuiteSideDish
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_pre = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fl_sidedish = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(242, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // bt_next
            // 
            this.bt_next.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.bt_next.Font = new System.Drawing.Font("Arial", 12F);
            this.bt_next.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bt_next.Location = new System.Drawing.Point(94, 1);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(75, 46);
            this.bt_next.TabIndex = 22;
            this.bt_next.Text = "Next";
            this.bt_next.UseVisualStyleBackColor = false;
            this.bt_next.Click += new System.EventHandler(this.BtNextClick);
            // 
            // bt_pre
            // 
            this.bt_pre.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.bt_pre.Font = new System.Drawing.Font("Arial", 12F);
            this.bt_pre.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bt_pre.Location = new System.Drawing.Point(13, 1);
            this.bt_pre.Name = "bt_pre";
            this.bt_pre.Size = new System.Drawing.Size(75, 46);
            this.bt_pre.TabIndex = 23;
            this.bt_pre.Text = "Pre";
            this.bt_pre.UseVisualStyleBackColor = false;
            this.bt_pre.Click += new System.EventHandler(this.BtPreClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fl_sidedish);
            this.groupBox1.Location = new System.Drawing.Point(2, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 233);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            // 
            // fl_sidedish
            // 
            this.fl_sidedish.Location = new System.Drawing.Point(4, 9);
            this.fl_sidedish.Name = "fl_sidedish";
            this.fl_sidedish.Size = new System.Drawing.Size(312, 218);
            this.fl_sidedish.TabIndex = 14;
            // 
            // SuiteSideDish
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(326, 295);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_pre);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(680, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuiteSideDish";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_pre;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel fl_sidedish;
    }
}
