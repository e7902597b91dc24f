namespace EposControl
{
    partial class OrderControl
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
            this.lbType = new System.Windows.Forms.Label();
            this.lbCost = new System.Windows.Forms.Label();
            this.lbPhone = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.btnReOrder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTime
            // 
            this.lbTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbTime.Location = new System.Drawing.Point(10, 8);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(250, 26);
            this.lbTime.TabIndex = 0;
            // 
            // lbType
            // 
            this.lbType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbType.Location = new System.Drawing.Point(270, 8);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(110, 26);
            this.lbType.TabIndex = 1;
            // 
            // lbCost
            // 
            this.lbCost.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbCost.Location = new System.Drawing.Point(380, 8);
            this.lbCost.Name = "lbCost";
            this.lbCost.Size = new System.Drawing.Size(106, 26);
            this.lbCost.TabIndex = 2;
            // 
            // lbPhone
            // 
            this.lbPhone.Font = new System.Drawing.Font("Arial", 11F);
            this.lbPhone.Location = new System.Drawing.Point(10, 40);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(476, 24);
            this.lbPhone.TabIndex = 3;
            // 
            // lbAddress
            // 
            this.lbAddress.Font = new System.Drawing.Font("Arial", 11F);
            this.lbAddress.Location = new System.Drawing.Point(10, 66);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(476, 40);
            this.lbAddress.TabIndex = 4;
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(24, 140, 73);
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnView.ForeColor = System.Drawing.Color.White;
            this.btnView.Location = new System.Drawing.Point(10, 110);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(230, 38);
            this.btnView.TabIndex = 5;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.BtnViewClick);
            // 
            // btnReOrder
            // 
            this.btnReOrder.BackColor = System.Drawing.Color.FromArgb(24, 140, 73);
            this.btnReOrder.FlatAppearance.BorderSize = 0;
            this.btnReOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReOrder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnReOrder.ForeColor = System.Drawing.Color.White;
            this.btnReOrder.Location = new System.Drawing.Point(256, 110);
            this.btnReOrder.Name = "btnReOrder";
            this.btnReOrder.Size = new System.Drawing.Size(230, 38);
            this.btnReOrder.TabIndex = 6;
            this.btnReOrder.Text = "Re Order";
            this.btnReOrder.UseVisualStyleBackColor = false;
            this.btnReOrder.Click += new System.EventHandler(this.BtnReOrderClick);
            // 
            // OrderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.lbCost);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnReOrder);
            this.Name = "OrderControl";
            this.Size = new System.Drawing.Size(498, 158);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Label lbCost;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnReOrder;
    }
}
