namespace EposControl
{
    partial class KSorder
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lbOrder = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.wbOrder = new System.Windows.Forms.WebBrowser();
            this.btnDone = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlTitle.Controls.Add(this.lbTime);
            this.pnlTitle.Controls.Add(this.lbOrder);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(285, 20);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.Click += new System.EventHandler(this.SelectClick);
            // 
            // lbOrder
            // 
            this.lbOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbOrder.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lbOrder.ForeColor = System.Drawing.Color.White;
            this.lbOrder.Location = new System.Drawing.Point(0, 0);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(225, 20);
            this.lbOrder.TabIndex = 0;
            this.lbOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbOrder.Click += new System.EventHandler(this.SelectClick);
            // 
            // lbTime
            // 
            this.lbTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbTime.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lbTime.ForeColor = System.Drawing.Color.White;
            this.lbTime.Location = new System.Drawing.Point(225, 0);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(60, 20);
            this.lbTime.TabIndex = 1;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTime.Click += new System.EventHandler(this.SelectClick);
            // 
            // wbOrder
            // 
            this.wbOrder.Location = new System.Drawing.Point(0, 20);
            this.wbOrder.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbOrder.Name = "wbOrder";
            this.wbOrder.ScrollBarsEnabled = false;
            this.wbOrder.Size = new System.Drawing.Size(285, 148);
            this.wbOrder.TabIndex = 1;
            this.wbOrder.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WbOrderNavigating);
            // 
            // btnDone
            // 
            this.btnDone.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDone.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.btnDone.Location = new System.Drawing.Point(0, 168);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(285, 27);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.BtnDoneClick);
            // 
            // KSorder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.wbOrder);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.pnlTitle);
            this.Name = "KSorder";
            this.Size = new System.Drawing.Size(285, 195);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lbOrder;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.WebBrowser wbOrder;
        private System.Windows.Forms.Button btnDone;
    }
}
