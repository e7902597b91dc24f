using System.ComponentModel;
using System.Drawing;
using Epos_Resource;

namespace EposControl
{
    partial class PhoneButton
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneButton));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbPhone = new System.Windows.Forms.Label();
            this.lbCallPhoneNumber = new System.Windows.Forms.Label();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(3, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PhoneButtonClick);
            // 
            // lbPhone
            // 
            this.lbPhone.AutoSize = true;
            this.lbPhone.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.lbPhone.Location = new System.Drawing.Point(92, 34);
            this.lbPhone.Margin = new System.Windows.Forms.Padding(0);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(0, 26);
            this.lbPhone.TabIndex = 1;
            this.lbPhone.Click += new System.EventHandler(this.PhoneButtonClick);
            // 
            // lbCallPhoneNumber
            // 
            this.lbCallPhoneNumber.AutoSize = true;
            this.lbCallPhoneNumber.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lbCallPhoneNumber.ForeColor = System.Drawing.Color.Red;
            this.lbCallPhoneNumber.Location = new System.Drawing.Point(93, 6);
            this.lbCallPhoneNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lbCallPhoneNumber.Name = "lbCallPhoneNumber";
            this.lbCallPhoneNumber.Size = new System.Drawing.Size(83, 29);
            this.lbCallPhoneNumber.TabIndex = 2;
            this.lbCallPhoneNumber.Text = "Line 1";
            this.lbCallPhoneNumber.Click += new System.EventHandler(this.PhoneButtonClick);
            // 
            // lbCustomer
            // 
            this.lbCustomer.AutoSize = true;
            this.lbCustomer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCustomer.Location = new System.Drawing.Point(96, 58);
            this.lbCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(0, 17);
            this.lbCustomer.TabIndex = 3;
            this.lbCustomer.Click += new System.EventHandler(this.PhoneButtonClick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(237, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 43);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.PhoneButtonClick);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(237, 61);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 43);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.PhoneButtonClick);
            // 
            // PhoneButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lbCustomer);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lbCallPhoneNumber);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PhoneButton";
            this.Size = new System.Drawing.Size(300, 120);
            this.Click += new System.EventHandler(this.PhoneButtonClick);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.Label lbCallPhoneNumber;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
