namespace Epos_old.Forms
{
    partial class OrderCommentForm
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbComment = new System.Windows.Forms.Label();
            this.tbComment = new EposControl.AutoCompleteTextBox();
            this.lbName2 = new System.Windows.Forms.Label();
            this.tbName2 = new EposControl.STextBox();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.Location = new System.Drawing.Point(311, 35);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(0, 33);
            this.lbTitle.TabIndex = 0;
            // 
            // lbComment
            // 
            this.lbComment.AutoSize = true;
            this.lbComment.Font = new System.Drawing.Font("Arial", 12F);
            this.lbComment.Location = new System.Drawing.Point(80, 100);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(0, 18);
            this.lbComment.TabIndex = 1;
            // 
            // tbComment
            // 
            this.tbComment.AutoCompleteType = EposControl.AutoTextBox.AutoCompleteType.Comment;
            this.tbComment.Font = new System.Drawing.Font("Arial", 15F);
            this.tbComment.Location = new System.Drawing.Point(80, 125);
            this.tbComment.MaxLength = 200;
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComment.PopupOffset = new System.Drawing.Point(0, 0);
            this.tbComment.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbComment.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbComment.PopupWidth = 600;
            this.tbComment.Size = new System.Drawing.Size(600, 100);
            this.tbComment.TabIndex = 2;
            this.tbComment.TriggersEnabled = true;
            // 
            // lbName2
            // 
            this.lbName2.AutoSize = true;
            this.lbName2.Font = new System.Drawing.Font("Arial", 12F);
            this.lbName2.Location = new System.Drawing.Point(80, 240);
            this.lbName2.Name = "lbName2";
            this.lbName2.Size = new System.Drawing.Size(0, 18);
            this.lbName2.TabIndex = 3;
            this.lbName2.Visible = false;
            // 
            // tbName2
            // 
            this.tbName2.Font = new System.Drawing.Font("Arial", 15F);
            this.tbName2.Location = new System.Drawing.Point(80, 265);
            this.tbName2.MaxLength = 200;
            this.tbName2.Name = "tbName2";
            this.tbName2.Size = new System.Drawing.Size(600, 30);
            this.tbName2.TabIndex = 4;
            this.tbName2.Visible = false;
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            this.lbMessage.Location = new System.Drawing.Point(80, 310);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(0, 12);
            this.lbMessage.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(720, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 60);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(720, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 60);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 485);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
            this.softKeyBoard1.TabIndex = 8;
            // 
            // OrderCommentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.tbName2);
            this.Controls.Add(this.lbName2);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OrderCommentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbComment;
        private EposControl.AutoCompleteTextBox tbComment;
        private System.Windows.Forms.Label lbName2;
        private EposControl.STextBox tbName2;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private EposControl.SoftKeyBoard softKeyBoard1;
    }
}
