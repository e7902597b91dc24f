namespace Epos.Forms
{
    partial class PrintMenuForm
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
            this.lblPrinter = new System.Windows.Forms.Label();
            this.lbMenu = new System.Windows.Forms.ListBox();
            this.lbClass = new System.Windows.Forms.ListBox();
            this.btnPrintMenu = new System.Windows.Forms.Button();
            this.btnPrintClass = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "Print Menu";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrinter
            // 
            this.lblPrinter.Font = new System.Drawing.Font("Arial", 14F);
            this.lblPrinter.Location = new System.Drawing.Point(20, 50);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(760, 30);
            this.lblPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenu
            // 
            this.lbMenu.Font = new System.Drawing.Font("Arial", 14F);
            this.lbMenu.ItemHeight = 22;
            this.lbMenu.Location = new System.Drawing.Point(20, 90);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(370, 380);
            this.lbMenu.SelectedIndexChanged += new System.EventHandler(this.LbMenuSelectedIndexChanged);
            // 
            // lbClass
            // 
            this.lbClass.Font = new System.Drawing.Font("Arial", 14F);
            this.lbClass.ItemHeight = 22;
            this.lbClass.Location = new System.Drawing.Point(410, 90);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new System.Drawing.Size(370, 380);
            // 
            // btnPrintMenu
            // 
            this.btnPrintMenu.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnPrintMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintMenu.FlatAppearance.BorderSize = 0;
            this.btnPrintMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintMenu.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnPrintMenu.ForeColor = System.Drawing.Color.White;
            this.btnPrintMenu.Location = new System.Drawing.Point(20, 490);
            this.btnPrintMenu.Name = "btnPrintMenu";
            this.btnPrintMenu.Size = new System.Drawing.Size(244, 44);
            this.btnPrintMenu.Text = "Print Menu";
            this.btnPrintMenu.UseVisualStyleBackColor = false;
            this.btnPrintMenu.Click += new System.EventHandler(this.BtnPrintMenuClick);
            // 
            // btnPrintClass
            // 
            this.btnPrintClass.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnPrintClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintClass.FlatAppearance.BorderSize = 0;
            this.btnPrintClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintClass.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnPrintClass.ForeColor = System.Drawing.Color.White;
            this.btnPrintClass.Location = new System.Drawing.Point(278, 490);
            this.btnPrintClass.Name = "btnPrintClass";
            this.btnPrintClass.Size = new System.Drawing.Size(244, 44);
            this.btnPrintClass.Text = "Print Class";
            this.btnPrintClass.UseVisualStyleBackColor = false;
            this.btnPrintClass.Click += new System.EventHandler(this.BtnPrintClassClick);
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
            this.btnClose.Text = "Return";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // PrintMenuForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrintClass);
            this.Controls.Add(this.btnPrintMenu);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.lbMenu);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PrintMenuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PrintMenuFormLoad);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ListBox lbMenu;
        private System.Windows.Forms.ListBox lbClass;
        private System.Windows.Forms.Button btnPrintMenu;
        private System.Windows.Forms.Button btnPrintClass;
        private System.Windows.Forms.Button btnClose;
    }
}
