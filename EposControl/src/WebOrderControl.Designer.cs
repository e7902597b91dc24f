namespace EposControl
{
    partial class WebOrderControl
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
            this.lbTime = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbPhone = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbCost = new System.Windows.Forms.Label();
            this.lbPaid = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTime
            // 
            this.lbTime.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lbTime.Location = new System.Drawing.Point(10, 8);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(100, 30);
            this.lbTime.TabIndex = 0;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTime.Click += new System.EventHandler(this.ItemClick);
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbName.Location = new System.Drawing.Point(120, 6);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(340, 26);
            this.lbName.TabIndex = 1;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.ItemClick);
            // 
            // lbPhone
            // 
            this.lbPhone.Font = new System.Drawing.Font("Arial", 11F);
            this.lbPhone.Location = new System.Drawing.Point(120, 34);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(340, 24);
            this.lbPhone.TabIndex = 2;
            this.lbPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPhone.Click += new System.EventHandler(this.ItemClick);
            // 
            // lbAddress
            // 
            this.lbAddress.Font = new System.Drawing.Font("Arial", 11F);
            this.lbAddress.Location = new System.Drawing.Point(120, 60);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(340, 26);
            this.lbAddress.TabIndex = 3;
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddress.Click += new System.EventHandler(this.ItemClick);
            // 
            // lbCost
            // 
            this.lbCost.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lbCost.Location = new System.Drawing.Point(466, 6);
            this.lbCost.Name = "lbCost";
            this.lbCost.Size = new System.Drawing.Size(140, 30);
            this.lbCost.TabIndex = 4;
            this.lbCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCost.Click += new System.EventHandler(this.ItemClick);
            // 
            // lbPaid
            // 
            this.lbPaid.Font = new System.Drawing.Font("Arial", 11F);
            this.lbPaid.Location = new System.Drawing.Point(466, 40);
            this.lbPaid.Name = "lbPaid";
            this.lbPaid.Size = new System.Drawing.Size(140, 26);
            this.lbPaid.TabIndex = 5;
            this.lbPaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPaid.Click += new System.EventHandler(this.ItemClick);
            // 
            // WebOrderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.lbCost);
            this.Controls.Add(this.lbPaid);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "WebOrderControl";
            this.Size = new System.Drawing.Size(616, 93);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbCost;
        private System.Windows.Forms.Label lbPaid;
    }
}
