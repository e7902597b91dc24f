namespace EposControl
{
    partial class ComboButton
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbCenter = new System.Windows.Forms.Label();
            this.lbBl = new System.Windows.Forms.Label();
            this.lbBr = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lbTop = new System.Windows.Forms.Label();
            this.lbTop2 = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCenter
            // 
            this.lbCenter.ForeColor = System.Drawing.Color.Gold;
            this.lbCenter.Location = new System.Drawing.Point(20, 33);
            this.lbCenter.Name = "lbCenter";
            this.lbCenter.Size = new System.Drawing.Size(1, 1);
            this.lbCenter.TabIndex = 1;
            this.lbCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCenter.Visible = false;
            this.lbCenter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbCenter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            // 
            // lbBl
            // 
            this.lbBl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBl.ForeColor = System.Drawing.Color.Gold;
            this.lbBl.Location = new System.Drawing.Point(7, 36);
            this.lbBl.Name = "lbBl";
            this.lbBl.Size = new System.Drawing.Size(42, 12);
            this.lbBl.TabIndex = 2;
            this.lbBl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbBl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbBl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbBl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbBr
            // 
            this.lbBr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBr.ForeColor = System.Drawing.Color.Gold;
            this.lbBr.Location = new System.Drawing.Point(71, 36);
            this.lbBr.Name = "lbBr";
            this.lbBr.Size = new System.Drawing.Size(42, 12);
            this.lbBr.TabIndex = 3;
            this.lbBr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBr.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbBr.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbBr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbBr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 55);
            this.button1.TabIndex = 4;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            // 
            // lbTop
            // 
            this.lbTop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTop.ForeColor = System.Drawing.Color.White;
            this.lbTop.Location = new System.Drawing.Point(5, 5);
            this.lbTop.Margin = new System.Windows.Forms.Padding(0);
            this.lbTop.Name = "lbTop";
            this.lbTop.Size = new System.Drawing.Size(110, 30);
            this.lbTop.TabIndex = 0;
            this.lbTop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbTop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbTop2
            // 
            this.lbTop2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTop2.ForeColor = System.Drawing.Color.White;
            this.lbTop2.Location = new System.Drawing.Point(5, 20);
            this.lbTop2.Margin = new System.Windows.Forms.Padding(0);
            this.lbTop2.Name = "lbTop2";
            this.lbTop2.Size = new System.Drawing.Size(110, 0);
            this.lbTop2.TabIndex = 5;
            this.lbTop2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbTop2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbTop2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbTop2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbTop2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblLine.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine.ForeColor = System.Drawing.Color.Gold;
            this.lblLine.Location = new System.Drawing.Point(122, 3);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(3, 48);
            this.lblLine.TabIndex = 6;
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLine.Visible = false;
            // 
            // ComboButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbBr);
            this.Controls.Add(this.lbBl);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lbTop2);
            this.Controls.Add(this.lbTop);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbCenter);
            this.Name = "ComboButton";
            this.Size = new System.Drawing.Size(120, 57);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbCenter;
        private System.Windows.Forms.Label lbBl;
        private System.Windows.Forms.Label lbBr;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lbTop;
        private System.Windows.Forms.Label lbTop2;
        private System.Windows.Forms.Label lblLine;
    }
}
