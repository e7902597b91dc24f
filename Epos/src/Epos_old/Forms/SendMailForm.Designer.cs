namespace Epos_old.Forms
{
    partial class SendMailForm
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
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.btSend = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.tbTo = new EposControl.AutoCompleteTextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // tbSubject
            // 
            this.tbSubject.Font = new System.Drawing.Font("宋体", 12F);
            this.tbSubject.Location = new System.Drawing.Point(171, 91);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(650, 26);
            this.tbSubject.TabIndex = 1;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(83, 137);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(59, 12);
            this.lblContent.TabIndex = 8;
            this.lblContent.Text = "Content :";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(83, 98);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(59, 12);
            this.lblSubject.TabIndex = 5;
            this.lblSubject.Text = "Subject :";
            // 
            // lblMailTo
            // 
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Location = new System.Drawing.Point(83, 53);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Size = new System.Drawing.Size(59, 12);
            this.lblMailTo.TabIndex = 6;
            this.lblMailTo.Text = "Send To :";
            // 
            // btSend
            // 
            this.btSend.Location = new System.Drawing.Point(746, 40);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(75, 45);
            this.btSend.TabIndex = 3;
            this.btSend.Text = "Send";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.BtSendClick);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(904, 12);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 53);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.BtCloseClick);
            // 
            // tbTo
            // 
            this.tbTo.AutoCompleteType = EposControl.AutoTextBox.AutoCompleteType.Email;
            this.tbTo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTo.Location = new System.Drawing.Point(171, 43);
            this.tbTo.Name = "tbTo";
            this.tbTo.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTo.PopupOffset = new System.Drawing.Point(12, 0);
            this.tbTo.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbTo.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbTo.PopupWidth = 511;
            this.tbTo.Size = new System.Drawing.Size(511, 26);
            this.tbTo.TabIndex = 11;
            this.tbTo.TriggersEnabled = true;
            this.tbTo.TextChanged += new System.EventHandler(this.TbToTextChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(171, 137);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(650, 550);
            this.webBrowser1.TabIndex = 2;
            // 
            // SendMailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.tbTo);
            this.Controls.Add(this.tbSubject);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblMailTo);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SendMailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblMailTo;
        private System.Windows.Forms.Button btSend;
        private System.Windows.Forms.Button btClose;
        private EposControl.AutoCompleteTextBox tbTo;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
