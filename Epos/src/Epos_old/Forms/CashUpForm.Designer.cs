namespace Epos_old.Forms
{
    partial class CashUpForm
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.gbCount = new System.Windows.Forms.GroupBox();
            this.flpCount = new System.Windows.Forms.FlowLayoutPanel();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lvStatics = new System.Windows.Forms.ListView();
            this.chStr1 = new System.Windows.Forms.ColumnHeader();
            this.chStr2 = new System.Windows.Forms.ColumnHeader();
            this.chStr3 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // gbCount
            // 
            this.gbCount.Controls.Add(this.flpCount);
            this.gbCount.Location = new System.Drawing.Point(12, 12);
            this.gbCount.Name = "gbCount";
            this.gbCount.Size = new System.Drawing.Size(300, 700);
            this.gbCount.Text = "Count Cash";
            // 
            // flpCount
            // 
            this.flpCount.AutoScroll = true;
            this.flpCount.Location = new System.Drawing.Point(6, 20);
            this.flpCount.Name = "flpCount";
            this.flpCount.Size = new System.Drawing.Size(288, 670);
            // 
            // lbTotal
            // 
            this.lbTotal.AutoSize = true;
            this.lbTotal.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.lbTotal.Location = new System.Drawing.Point(12, 722);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Text = "Total";
            // 
            // lvStatics
            // 
            this.lvStatics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStr1,
            this.chStr2,
            this.chStr3});
            this.lvStatics.Font = new System.Drawing.Font("Arial", 12F);
            this.lvStatics.FullRowSelect = true;
            this.lvStatics.HideSelection = false;
            this.lvStatics.Location = new System.Drawing.Point(330, 65);
            this.lvStatics.MultiSelect = false;
            this.lvStatics.Name = "lvStatics";
            this.lvStatics.Size = new System.Drawing.Size(676, 685);
            this.lvStatics.UseCompatibleStateImageBehavior = false;
            this.lvStatics.View = System.Windows.Forms.View.Details;
            // 
            // chStr1
            // 
            this.chStr1.Text = "";
            this.chStr1.Width = 220;
            // 
            // chStr2
            // 
            this.chStr2.Text = "";
            this.chStr2.Width = 220;
            // 
            // chStr3
            // 
            this.chStr3.Text = "";
            this.chStr3.Width = 220;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(931, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // CashUpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvStatics);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.gbCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashUpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash Up";
            this.Load += new System.EventHandler(this.CashUpFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.GroupBox gbCount;
        private System.Windows.Forms.FlowLayoutPanel flpCount;
        private System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.ListView lvStatics;
        private System.Windows.Forms.ColumnHeader chStr1;
        private System.Windows.Forms.ColumnHeader chStr2;
        private System.Windows.Forms.ColumnHeader chStr3;
        private System.Windows.Forms.Button btnClose;
    }
}
