namespace Epos_old.Forms
{
    partial class NewOnlinePayment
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbOrder = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnLater = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Location = new System.Drawing.Point(30, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "New online payment";
            // 
            // lbOrder
            // 
            this.lbOrder.AutoSize = true;
            this.lbOrder.Font = new System.Drawing.Font("Arial", 14F);
            this.lbOrder.Location = new System.Drawing.Point(30, 60);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Text = "";
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOpen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpen.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOpen.Location = new System.Drawing.Point(30, 240);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(160, 60);
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.BtnOpenClick);
            // 
            // btnLater
            // 
            this.btnLater.BackColor = System.Drawing.Color.Red;
            this.btnLater.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLater.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnLater.Location = new System.Drawing.Point(250, 240);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new System.Drawing.Size(160, 60);
            this.btnLater.Text = "Later";
            this.btnLater.UseVisualStyleBackColor = false;
            this.btnLater.Click += new System.EventHandler(this.BtnLaterClick);
            // 
            // NewOnlinePayment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnLater);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewOnlinePayment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Online Payment";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.NewOnlinePaymentVisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbOrder;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnLater;
    }
}
