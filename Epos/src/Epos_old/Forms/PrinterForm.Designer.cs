namespace Epos_old.Forms
{
    partial class PrinterForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlPrinters = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.wbbPreview = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.lbTital = new System.Windows.Forms.Label();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btReceipt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClose.Location = new System.Drawing.Point(931, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // pnlPrinters
            // 
            this.pnlPrinters.AutoScroll = true;
            this.pnlPrinters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrinters.Location = new System.Drawing.Point(72, 185);
            this.pnlPrinters.Name = "pnlPrinters";
            this.pnlPrinters.Size = new System.Drawing.Size(405, 549);
            this.pnlPrinters.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(70, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 12);
            this.label1.TabIndex = 45;
            this.label1.Text = "打印机选择、打印预览";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // wbbPreview
            // 
            this.wbbPreview.Location = new System.Drawing.Point(496, 101);
            this.wbbPreview.Name = "wbbPreview";
            this.wbbPreview.Size = new System.Drawing.Size(400, 633);
            this.wbbPreview.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(504, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(312, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "预览框";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTital
            // 
            this.lbTital.AutoSize = true;
            this.lbTital.Font = new System.Drawing.Font("Arial Unicode MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTital.Location = new System.Drawing.Point(392, 20);
            this.lbTital.Name = "lbTital";
            this.lbTital.Size = new System.Drawing.Size(204, 33);
            this.lbTital.TabIndex = 50;
            this.lbTital.Text = "Print And Preview";
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(917, 137);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(60, 50);
            this.btUp.TabIndex = 51;
            this.btUp.Text = "UP";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.BtUpClick);
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(917, 255);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(60, 50);
            this.btDown.TabIndex = 52;
            this.btDown.Text = "DOWN";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.BtDownClick);
            // 
            // btReceipt
            // 
            this.btReceipt.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btReceipt.Font = new System.Drawing.Font("Arial", 9F);
            this.btReceipt.ForeColor = System.Drawing.Color.Gold;
            this.btReceipt.Location = new System.Drawing.Point(134, 101);
            this.btReceipt.Name = "btReceipt";
            this.btReceipt.Size = new System.Drawing.Size(283, 52);
            this.btReceipt.TabIndex = 53;
            this.btReceipt.Text = "Print Receipt (Customer Copy)";
            this.btReceipt.UseVisualStyleBackColor = false;
            this.btReceipt.Click += new System.EventHandler(this.BtReceiptClick);
            // 
            // PrinterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btReceipt);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.lbTital);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.wbbPreview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlPrinters);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrinterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel pnlPrinters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.WebBrowser wbbPreview;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbTital;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btReceipt;
    }
}
