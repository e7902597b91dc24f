using EposControl;

namespace EposKS.Forms {
    partial class OrderListForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnRecallOrder = new System.Windows.Forms.Button();
            this.flpOrder = new System.Windows.Forms.FlowLayoutPanel();
            this.kSorder1 = new EposControl.KSorder();
            this.kSorder2 = new EposControl.KSorder();
            this.kSorder3 = new EposControl.KSorder();
            this.kSorder4 = new EposControl.KSorder();
            this.kSorder5 = new EposControl.KSorder();
            this.kSorder6 = new EposControl.KSorder();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnOrderDetail = new System.Windows.Forms.Button();
            this.lbMeg = new System.Windows.Forms.Label();
            this.flpOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(914, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Exit";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(914, 307);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 50);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(914, 251);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(92, 50);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnRecallOrder
            // 
            this.btnRecallOrder.Location = new System.Drawing.Point(914, 83);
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
            this.flpOrder.Location = new System.Drawing.Point(7, 5);
            this.flpOrder.Name = "flpOrder";
            this.flpOrder.Size = new System.Drawing.Size(881, 754);
            this.flpOrder.TabIndex = 51;
            // 
            // kSorder1
            // 
            this.kSorder1.Location = new System.Drawing.Point(3, 3);
            this.kSorder1.Model = null;
            this.kSorder1.Name = "kSorder1";
            this.kSorder1.Size = new System.Drawing.Size(285, 370);
            this.kSorder1.TabIndex = 6;
            // 
            // kSorder2
            // 
            this.kSorder2.Location = new System.Drawing.Point(294, 3);
            this.kSorder2.Model = null;
            this.kSorder2.Name = "kSorder2";
            this.kSorder2.Size = new System.Drawing.Size(285, 370);
            this.kSorder2.TabIndex = 7;
            // 
            // kSorder3
            // 
            this.kSorder3.Location = new System.Drawing.Point(585, 3);
            this.kSorder3.Model = null;
            this.kSorder3.Name = "kSorder3";
            this.kSorder3.Size = new System.Drawing.Size(285, 370);
            this.kSorder3.TabIndex = 8;
            // 
            // kSorder4
            // 
            this.kSorder4.Location = new System.Drawing.Point(3, 379);
            this.kSorder4.Model = null;
            this.kSorder4.Name = "kSorder4";
            this.kSorder4.Size = new System.Drawing.Size(285, 370);
            this.kSorder4.TabIndex = 9;
            // 
            // kSorder5
            // 
            this.kSorder5.Location = new System.Drawing.Point(294, 379);
            this.kSorder5.Model = null;
            this.kSorder5.Name = "kSorder5";
            this.kSorder5.Size = new System.Drawing.Size(285, 370);
            this.kSorder5.TabIndex = 10;
            // 
            // kSorder6
            // 
            this.kSorder6.Location = new System.Drawing.Point(585, 379);
            this.kSorder6.Model = null;
            this.kSorder6.Name = "kSorder6";
            this.kSorder6.Size = new System.Drawing.Size(285, 370);
            this.kSorder6.TabIndex = 10;
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(914, 139);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(92, 50);
            this.btnGroup.TabIndex = 3;
            this.btnGroup.Text = "Group";
            this.btnGroup.UseVisualStyleBackColor = true;
            this.btnGroup.Click += new System.EventHandler(this.BtnGroupClick);
            // 
            // btnOrderDetail
            // 
            this.btnOrderDetail.Location = new System.Drawing.Point(914, 195);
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
            this.lbMeg.Font = new System.Drawing.Font("宋体", 20F);
            this.lbMeg.ForeColor = System.Drawing.Color.Red;
            this.lbMeg.Location = new System.Drawing.Point(912, 394);
            this.lbMeg.Name = "lbMeg";
            this.lbMeg.Size = new System.Drawing.Size(110, 27);
            this.lbMeg.TabIndex = 54;
            this.lbMeg.Text = "NoData!";
            // 
            // OrderListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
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
            this.Name = "OrderListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.flpOrder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnRecallOrder;
        private System.Windows.Forms.FlowLayoutPanel flpOrder;
        private System.Windows.Forms.Button btnGroup;
        private KSorder kSorder1;
        private KSorder kSorder2;
        private KSorder kSorder3;
        private KSorder kSorder4;
        private KSorder kSorder5;
        private KSorder kSorder6;
        private System.Windows.Forms.Button btnOrderDetail;
        private System.Windows.Forms.Label lbMeg;
    }
}
