namespace Epos.Forms
{
    partial class BillingForm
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lvBill = new System.Windows.Forms.ListView();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnHowToPay = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chInvoice = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chPeriod = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chAmount = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chStatu = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(52)))), ((int)(((byte)(37)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 40);
            this.lblTitle.Text = "Billing";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvBill
            // 
            this.lvBill.Font = new System.Drawing.Font("Arial", 14F);
            this.lvBill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chInvoice,
            this.chPeriod,
            this.chAmount,
            this.chStatu});
            this.lvBill.FullRowSelect = true;
            this.lvBill.HideSelection = false;
            this.lvBill.View = System.Windows.Forms.View.Details;
            this.lvBill.Location = new System.Drawing.Point(20, 55);
            this.lvBill.Name = "lvBill";
            this.lvBill.Size = new System.Drawing.Size(760, 360);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Arial", 14F);
            this.lblMessage.Location = new System.Drawing.Point(20, 425);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(760, 40);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPay
            // 
            this.btnPay.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.Location = new System.Drawing.Point(20, 490);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(244, 44);
            this.btnPay.Text = "Pay";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.BtnPayClick);
            // 
            // btnHowToPay
            // 
            this.btnHowToPay.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnHowToPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHowToPay.FlatAppearance.BorderSize = 0;
            this.btnHowToPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHowToPay.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnHowToPay.ForeColor = System.Drawing.Color.White;
            this.btnHowToPay.Location = new System.Drawing.Point(278, 490);
            this.btnHowToPay.Name = "btnHowToPay";
            this.btnHowToPay.Size = new System.Drawing.Size(244, 44);
            this.btnHowToPay.Text = "How To Pay";
            this.btnHowToPay.UseVisualStyleBackColor = false;
            this.btnHowToPay.Click += new System.EventHandler(this.BtnHowToPayClick);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::Epos.Properties.Resources.btnGreyBg_244_44;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(536, 490);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(244, 44);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // chInvoice
            // 
            this.chInvoice.Text = "Invoice";
            this.chInvoice.Width = 180;
            // 
            // chPeriod
            // 
            this.chPeriod.Text = "Period";
            this.chPeriod.Width = 300;
            // 
            // chAmount
            // 
            this.chAmount.Text = "Amount";
            this.chAmount.Width = 140;
            // 
            // chStatu
            // 
            this.chStatu.Text = "Status";
            this.chStatu.Width = 120;
            // 
            // BillingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHowToPay);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lvBill);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BillingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.BillingFormLoad);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ListView lvBill;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnHowToPay;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ColumnHeader chInvoice;
        private System.Windows.Forms.ColumnHeader chPeriod;
        private System.Windows.Forms.ColumnHeader chAmount;
        private System.Windows.Forms.ColumnHeader chStatu;
    }
}
