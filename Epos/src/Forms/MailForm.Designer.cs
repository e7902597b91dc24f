namespace Epos.Forms
{
    partial class MailForm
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
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lvMail = new System.Windows.Forms.ListView();
            this.tbBody = new System.Windows.Forms.TextBox();
            this.btnReceive = new System.Windows.Forms.Button();
            this.btnReply = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chFrom = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chSubject = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.lblTitle.Size = new System.Drawing.Size(1024, 40);
            this.lblTitle.Text = "E-mail";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvMail
            // 
            this.lvMail.Font = new System.Drawing.Font("Arial", 14F);
            this.lvMail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFrom,
            this.chSubject,
            this.chDate});
            this.lvMail.FullRowSelect = true;
            this.lvMail.HideSelection = false;
            this.lvMail.MultiSelect = false;
            this.lvMail.View = System.Windows.Forms.View.Details;
            this.lvMail.Location = new System.Drawing.Point(20, 55);
            this.lvMail.Name = "lvMail";
            this.lvMail.Size = new System.Drawing.Size(984, 280);
            this.lvMail.SelectedIndexChanged += new System.EventHandler(this.LvMailSelectedIndexChanged);
            // 
            // tbBody
            // 
            this.tbBody.Font = new System.Drawing.Font("Arial", 12F);
            this.tbBody.Multiline = true;
            this.tbBody.ReadOnly = true;
            this.tbBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbBody.Location = new System.Drawing.Point(20, 345);
            this.tbBody.Name = "tbBody";
            this.tbBody.Size = new System.Drawing.Size(984, 330);
            // 
            // btnReceive
            // 
            this.btnReceive.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnReceive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReceive.FlatAppearance.BorderSize = 0;
            this.btnReceive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReceive.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnReceive.ForeColor = System.Drawing.Color.White;
            this.btnReceive.Location = new System.Drawing.Point(20, 700);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(244, 44);
            this.btnReceive.Text = "Receive";
            this.btnReceive.UseVisualStyleBackColor = false;
            this.btnReceive.Click += new System.EventHandler(this.BtnReceiveClick);
            // 
            // btnReply
            // 
            this.btnReply.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnReply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReply.FlatAppearance.BorderSize = 0;
            this.btnReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReply.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnReply.ForeColor = System.Drawing.Color.White;
            this.btnReply.Location = new System.Drawing.Point(268, 700);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(244, 44);
            this.btnReply.Text = "Reply";
            this.btnReply.UseVisualStyleBackColor = false;
            this.btnReply.Click += new System.EventHandler(this.BtnReplyClick);
            // 
            // btnNew
            // 
            this.btnNew.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(516, 700);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(244, 44);
            this.btnNew.Text = "New Mail";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.BtnNewClick);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::Epos.Properties.Resources.btnGreyBg_244_44;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(764, 700);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(244, 44);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // chFrom
            // 
            this.chFrom.Text = "From";
            this.chFrom.Width = 300;
            // 
            // chSubject
            // 
            this.chSubject.Text = "Subject";
            this.chSubject.Width = 480;
            // 
            // chDate
            // 
            this.chDate.Text = "Date";
            this.chDate.Width = 180;
            // 
            // MailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnReply);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.tbBody);
            this.Controls.Add(this.lvMail);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ListView lvMail;
        private System.Windows.Forms.TextBox tbBody;
        private System.Windows.Forms.Button btnReceive;
        private System.Windows.Forms.Button btnReply;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ColumnHeader chFrom;
        private System.Windows.Forms.ColumnHeader chSubject;
        private System.Windows.Forms.ColumnHeader chDate;
    }
}
