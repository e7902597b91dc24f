using System.Drawing;
using System.Windows.Forms;
using EposControl;

namespace EposKS.Forms
{
    partial class NewOrderListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnRecallOrder = new System.Windows.Forms.Button();
            this.flpOrder = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnOrderDetail = new System.Windows.Forms.Button();
            this.lbMeg = new System.Windows.Forms.Label();
            this.kSorder19 = new EposControl.KSorder();
            this.kSorder1 = new EposControl.KSorder();
            this.kSorder2 = new EposControl.KSorder();
            this.kSorder3 = new EposControl.KSorder();
            this.kSorder4 = new EposControl.KSorder();
            this.kSorder5 = new EposControl.KSorder();
            this.kSorder6 = new EposControl.KSorder();
            this.kSorder7 = new EposControl.KSorder();
            this.kSorder8 = new EposControl.KSorder();
            this.kSorder9 = new EposControl.KSorder();
            this.kSorder10 = new EposControl.KSorder();
            this.kSorder11 = new EposControl.KSorder();
            this.kSorder12 = new EposControl.KSorder();
            this.kSorder13 = new EposControl.KSorder();
            this.kSorder14 = new EposControl.KSorder();
            this.kSorder15 = new EposControl.KSorder();
            this.kSorder16 = new EposControl.KSorder();
            this.kSorder17 = new EposControl.KSorder();
            this.kSorder18 = new EposControl.KSorder();
            this.kSorder20 = new EposControl.KSorder();
            this.flpOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(1177, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Exit";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(1177, 300);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 50);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(1177, 244);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(92, 50);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnRecallOrder
            // 
            this.btnRecallOrder.Location = new System.Drawing.Point(1177, 76);
            this.btnRecallOrder.Name = "btnRecallOrder";
            this.btnRecallOrder.Size = new System.Drawing.Size(92, 50);
            this.btnRecallOrder.TabIndex = 2;
            this.btnRecallOrder.Text = "Recall Order";
            this.btnRecallOrder.UseVisualStyleBackColor = true;
            this.btnRecallOrder.Click += new System.EventHandler(this.BtnRecollOrderClick);
            // 
            // flpOrder
            // 
            this.flpOrder.Controls.Add(this.kSorder1);
            this.flpOrder.Controls.Add(this.kSorder2);
            this.flpOrder.Controls.Add(this.kSorder3);
            this.flpOrder.Controls.Add(this.kSorder4);
            this.flpOrder.Controls.Add(this.kSorder5);
            this.flpOrder.Controls.Add(this.kSorder6);
            this.flpOrder.Controls.Add(this.kSorder7);
            this.flpOrder.Controls.Add(this.kSorder8);
            this.flpOrder.Controls.Add(this.kSorder9);
            this.flpOrder.Controls.Add(this.kSorder10);
            this.flpOrder.Controls.Add(this.kSorder11);
            this.flpOrder.Controls.Add(this.kSorder12);
            this.flpOrder.Controls.Add(this.kSorder13);
            this.flpOrder.Controls.Add(this.kSorder14);
            this.flpOrder.Controls.Add(this.kSorder15);
            this.flpOrder.Controls.Add(this.kSorder16);
            this.flpOrder.Controls.Add(this.kSorder17);
            this.flpOrder.Controls.Add(this.kSorder18);
            this.flpOrder.Controls.Add(this.kSorder19);
            this.flpOrder.Controls.Add(this.kSorder20);
            this.flpOrder.Location = new System.Drawing.Point(7, 5);
            this.flpOrder.Name = "flpOrder";
            this.flpOrder.Size = new System.Drawing.Size(1164, 1012);
            this.flpOrder.TabIndex = 51;
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(1177, 132);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(92, 50);
            this.btnGroup.TabIndex = 3;
            this.btnGroup.Text = "Group";
            this.btnGroup.UseVisualStyleBackColor = true;
            this.btnGroup.Click += new System.EventHandler(this.BtnGroupClick);
            // 
            // btnOrderDetail
            // 
            this.btnOrderDetail.Location = new System.Drawing.Point(1177, 188);
            this.btnOrderDetail.Name = "btnOrderDetail";
            this.btnOrderDetail.Size = new System.Drawing.Size(92, 50);
            this.btnOrderDetail.TabIndex = 3;
            this.btnOrderDetail.Text = "Detail";
            this.btnOrderDetail.UseVisualStyleBackColor = true;
            this.btnOrderDetail.Click += new System.EventHandler(this.BtnOrderDetailClick);
            // 
            // lbMeg
            // 
            this.lbMeg.AutoSize = true;
            this.lbMeg.Font = new Font("宋体", 20F);
            this.lbMeg.ForeColor = Color.Red;
            this.lbMeg.Location = new Point(1171, 385);
            this.lbMeg.Name = "lbMeg";
            this.lbMeg.Size = new Size(110, 27);
            this.lbMeg.TabIndex = 54;
            this.lbMeg.Text = "NoData!";
            // 
            // kSorder19
            // 
            this.kSorder19.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder19.Location = new System.Drawing.Point(585, 807);
            this.kSorder19.Model = null;
            this.kSorder19.Name = "kSorder19";
            this.kSorder19.Size = new System.Drawing.Size(285, 195);
            this.kSorder19.TabIndex = 18;
            // 
            // kSorder1
            // 
            this.kSorder1.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder1.Location = new System.Drawing.Point(3, 3);
            this.kSorder1.Model = null;
            this.kSorder1.Name = "kSorder1";
            this.kSorder1.Size = new System.Drawing.Size(285, 195);
            this.kSorder1.TabIndex = 19;
            // 
            // kSorder2
            // 
            this.kSorder2.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder2.Location = new System.Drawing.Point(294, 3);
            this.kSorder2.Model = null;
            this.kSorder2.Name = "kSorder2";
            this.kSorder2.Size = new System.Drawing.Size(285, 195);
            this.kSorder2.TabIndex = 20;
            // 
            // kSorder3
            // 
            this.kSorder3.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder3.Location = new System.Drawing.Point(585, 3);
            this.kSorder3.Model = null;
            this.kSorder3.Name = "kSorder3";
            this.kSorder3.Size = new System.Drawing.Size(285, 195);
            this.kSorder3.TabIndex = 21;
            // 
            // kSorder4
            // 
            this.kSorder4.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder4.Location = new System.Drawing.Point(876, 3);
            this.kSorder4.Model = null;
            this.kSorder4.Name = "kSorder4";
            this.kSorder4.Size = new System.Drawing.Size(285, 195);
            this.kSorder4.TabIndex = 22;
            // 
            // kSorder5
            // 
            this.kSorder5.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder5.Location = new System.Drawing.Point(3, 204);
            this.kSorder5.Model = null;
            this.kSorder5.Name = "kSorder5";
            this.kSorder5.Size = new System.Drawing.Size(285, 195);
            this.kSorder5.TabIndex = 23;
            // 
            // kSorder6
            // 
            this.kSorder6.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder6.Location = new System.Drawing.Point(294, 204);
            this.kSorder6.Model = null;
            this.kSorder6.Name = "kSorder6";
            this.kSorder6.Size = new System.Drawing.Size(285, 195);
            this.kSorder6.TabIndex = 24;
            // 
            // kSorder7
            // 
            this.kSorder7.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder7.Location = new System.Drawing.Point(585, 204);
            this.kSorder7.Model = null;
            this.kSorder7.Name = "kSorder7";
            this.kSorder7.Size = new System.Drawing.Size(285, 195);
            this.kSorder7.TabIndex = 25;
            // 
            // kSorder8
            // 
            this.kSorder8.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder8.Location = new System.Drawing.Point(876, 204);
            this.kSorder8.Model = null;
            this.kSorder8.Name = "kSorder8";
            this.kSorder8.Size = new System.Drawing.Size(285, 195);
            this.kSorder8.TabIndex = 26;
            // 
            // kSorder9
            // 
            this.kSorder9.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder9.Location = new System.Drawing.Point(3, 405);
            this.kSorder9.Model = null;
            this.kSorder9.Name = "kSorder9";
            this.kSorder9.Size = new System.Drawing.Size(285, 195);
            this.kSorder9.TabIndex = 27;
            // 
            // kSorder10
            // 
            this.kSorder10.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder10.Location = new System.Drawing.Point(294, 405);
            this.kSorder10.Model = null;
            this.kSorder10.Name = "kSorder10";
            this.kSorder10.Size = new System.Drawing.Size(285, 195);
            this.kSorder10.TabIndex = 28;
            // 
            // kSorder11
            // 
            this.kSorder11.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder11.Location = new System.Drawing.Point(585, 405);
            this.kSorder11.Model = null;
            this.kSorder11.Name = "kSorder11";
            this.kSorder11.Size = new System.Drawing.Size(285, 195);
            this.kSorder11.TabIndex = 29;
            // 
            // kSorder12
            // 
            this.kSorder12.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder12.Location = new System.Drawing.Point(876, 405);
            this.kSorder12.Model = null;
            this.kSorder12.Name = "kSorder12";
            this.kSorder12.Size = new System.Drawing.Size(285, 195);
            this.kSorder12.TabIndex = 30;
            // 
            // kSorder13
            // 
            this.kSorder13.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder13.Location = new System.Drawing.Point(3, 606);
            this.kSorder13.Model = null;
            this.kSorder13.Name = "kSorder13";
            this.kSorder13.Size = new System.Drawing.Size(285, 195);
            this.kSorder13.TabIndex = 31;
            // 
            // kSorder14
            // 
            this.kSorder14.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder14.Location = new System.Drawing.Point(294, 606);
            this.kSorder14.Model = null;
            this.kSorder14.Name = "kSorder14";
            this.kSorder14.Size = new System.Drawing.Size(285, 195);
            this.kSorder14.TabIndex = 32;
            // 
            // kSorder15
            // 
            this.kSorder15.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder15.Location = new System.Drawing.Point(585, 606);
            this.kSorder15.Model = null;
            this.kSorder15.Name = "kSorder15";
            this.kSorder15.Size = new System.Drawing.Size(285, 195);
            this.kSorder15.TabIndex = 33;
            // 
            // kSorder16
            // 
            this.kSorder16.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder16.Location = new System.Drawing.Point(876, 606);
            this.kSorder16.Model = null;
            this.kSorder16.Name = "kSorder16";
            this.kSorder16.Size = new System.Drawing.Size(285, 195);
            this.kSorder16.TabIndex = 34;
            // 
            // kSorder17
            // 
            this.kSorder17.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder17.Location = new System.Drawing.Point(3, 807);
            this.kSorder17.Model = null;
            this.kSorder17.Name = "kSorder17";
            this.kSorder17.Size = new System.Drawing.Size(285, 195);
            this.kSorder17.TabIndex = 35;
            // 
            // kSorder18
            // 
            this.kSorder18.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder18.Location = new System.Drawing.Point(294, 807);
            this.kSorder18.Model = null;
            this.kSorder18.Name = "kSorder18";
            this.kSorder18.Size = new System.Drawing.Size(285, 195);
            this.kSorder18.TabIndex = 36;
            // 
            // kSorder20
            // 
            this.kSorder20.BackColor = System.Drawing.SystemColors.Control;
            this.kSorder20.Location = new System.Drawing.Point(876, 807);
            this.kSorder20.Model = null;
            this.kSorder20.Name = "kSorder20";
            this.kSorder20.Size = new System.Drawing.Size(285, 195);
            this.kSorder20.TabIndex = 37;
            // 
            // NewOrderListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1274, 1018);
            this.ControlBox = false;
            this.Controls.Add(this.flpOrder);
            this.Controls.Add(this.lbMeg);
            this.Controls.Add(this.btnOrderDetail);
            this.Controls.Add(this.btnGroup);
            this.Controls.Add(this.btnRecallOrder);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NewOrderListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.flpOrder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnRecallOrder;
        private System.Windows.Forms.FlowLayoutPanel flpOrder;
        private System.Windows.Forms.Button btnGroup;
        private Button btnOrderDetail;
        private Label lbMeg;
        private EposControl.KSorder kSorder19;
        private EposControl.KSorder kSorder1;
        private EposControl.KSorder kSorder2;
        private EposControl.KSorder kSorder3;
        private EposControl.KSorder kSorder4;
        private EposControl.KSorder kSorder5;
        private EposControl.KSorder kSorder6;
        private EposControl.KSorder kSorder7;
        private EposControl.KSorder kSorder8;
        private EposControl.KSorder kSorder9;
        private EposControl.KSorder kSorder10;
        private EposControl.KSorder kSorder11;
        private EposControl.KSorder kSorder12;
        private EposControl.KSorder kSorder13;
        private EposControl.KSorder kSorder14;
        private EposControl.KSorder kSorder15;
        private EposControl.KSorder kSorder16;
        private EposControl.KSorder kSorder17;
        private EposControl.KSorder kSorder18;
        private EposControl.KSorder kSorder20;
    }
}
