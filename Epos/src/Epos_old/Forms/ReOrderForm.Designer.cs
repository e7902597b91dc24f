namespace Epos_old.Forms
{
    partial class ReOrderForm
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
            this.btnClose = new System.Windows.Forms.Button();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.orderControl1 = new EposControl.OrderControl();
            this.orderControl2 = new EposControl.OrderControl();
            this.orderControl3 = new EposControl.OrderControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(898, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 66);
            this.btnClose.TabIndex = 41;
            this.btnClose.Text = "RETURN";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(12, 12);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(385, 723);
            this.lvMenu.TabIndex = 1;
            // 
            // orderControl1
            // 
            this.orderControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.orderControl1.Location = new System.Drawing.Point(470, 133);
            this.orderControl1.Name = "orderControl1";
            this.orderControl1.Size = new System.Drawing.Size(498, 158);
            this.orderControl1.TabIndex = 42;
            this.orderControl1.Visible = false;
            this.orderControl1.OnViewClick += new System.EventHandler<System.EventArgs>(this.OnViewClick);
            this.orderControl1.OnReOrderClick += new System.EventHandler<System.EventArgs>(this.OnReOrderClick);
            // 
            // orderControl2
            // 
            this.orderControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.orderControl2.Location = new System.Drawing.Point(470, 334);
            this.orderControl2.Name = "orderControl2";
            this.orderControl2.Size = new System.Drawing.Size(498, 158);
            this.orderControl2.TabIndex = 43;
            this.orderControl2.Visible = false;
            this.orderControl2.OnViewClick += new System.EventHandler<System.EventArgs>(this.OnViewClick);
            this.orderControl2.OnReOrderClick += new System.EventHandler<System.EventArgs>(this.OnReOrderClick);
            // 
            // orderControl3
            // 
            this.orderControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.orderControl3.Location = new System.Drawing.Point(470, 539);
            this.orderControl3.Name = "orderControl3";
            this.orderControl3.Size = new System.Drawing.Size(498, 158);
            this.orderControl3.TabIndex = 44;
            this.orderControl3.Visible = false;
            this.orderControl3.OnViewClick += new System.EventHandler<System.EventArgs>(this.OnViewClick);
            this.orderControl3.OnReOrderClick += new System.EventHandler<System.EventArgs>(this.OnReOrderClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(424, 266);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 140);
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // ReOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.orderControl3);
            this.Controls.Add(this.orderControl2);
            this.Controls.Add(this.orderControl1);
            this.Controls.Add(this.lvMenu);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReOrderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ReOrderForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private EposControl.ShowMenuControl lvMenu;
        private EposControl.OrderControl orderControl1;
        private EposControl.OrderControl orderControl2;
        private EposControl.OrderControl orderControl3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
