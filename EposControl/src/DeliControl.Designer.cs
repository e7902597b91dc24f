namespace EposControl
{
    partial class DeliControl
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
            this.lbSize = new System.Windows.Forms.Label();
            this.lbBase = new System.Windows.Forms.Label();
            this.lbCheese = new System.Windows.Forms.Label();
            this.lbSauce = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbTopping = new System.Windows.Forms.Label();
            this.btPrint = new System.Windows.Forms.Button();
            this.lbCalorie = new System.Windows.Forms.Label();
            this.lbCreateTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbSize
            // 
            this.lbSize.AutoSize = true;
            this.lbSize.Location = new System.Drawing.Point(30, 10);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(29, 12);
            this.lbSize.TabIndex = 0;
            this.lbSize.Text = "Size";
            // 
            // lbBase
            // 
            this.lbBase.AutoSize = true;
            this.lbBase.Location = new System.Drawing.Point(30, 35);
            this.lbBase.Name = "lbBase";
            this.lbBase.Size = new System.Drawing.Size(29, 12);
            this.lbBase.TabIndex = 1;
            this.lbBase.Text = "Base";
            // 
            // lbCheese
            // 
            this.lbCheese.AutoSize = true;
            this.lbCheese.Location = new System.Drawing.Point(430, 35);
            this.lbCheese.Name = "lbCheese";
            this.lbCheese.Size = new System.Drawing.Size(41, 12);
            this.lbCheese.TabIndex = 2;
            this.lbCheese.Text = "Cheese";
            // 
            // lbSauce
            // 
            this.lbSauce.AutoSize = true;
            this.lbSauce.Location = new System.Drawing.Point(230, 35);
            this.lbSauce.Name = "lbSauce";
            this.lbSauce.Size = new System.Drawing.Size(35, 12);
            this.lbSauce.TabIndex = 3;
            this.lbSauce.Text = "Sauce";
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Location = new System.Drawing.Point(160, 10);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(35, 12);
            this.lbPrice.TabIndex = 7;
            this.lbPrice.Text = "Price";
            // 
            // lbTopping
            // 
            this.lbTopping.AutoSize = true;
            this.lbTopping.Location = new System.Drawing.Point(30, 60);
            this.lbTopping.Name = "lbTopping";
            this.lbTopping.Size = new System.Drawing.Size(47, 12);
            this.lbTopping.TabIndex = 4;
            this.lbTopping.Text = "Topping";
            // 
            // btPrint
            // 
            this.btPrint.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btPrint.ForeColor = System.Drawing.Color.Gold;
            this.btPrint.Location = new System.Drawing.Point(659, 10);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(120, 60);
            this.btPrint.TabIndex = 9;
            this.btPrint.Text = "Print";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.BtPrintClick);
            // 
            // lbCalorie
            // 
            this.lbCalorie.AutoSize = true;
            this.lbCalorie.Location = new System.Drawing.Point(290, 10);
            this.lbCalorie.Name = "lbCalorie";
            this.lbCalorie.Size = new System.Drawing.Size(47, 12);
            this.lbCalorie.TabIndex = 10;
            this.lbCalorie.Text = "Calorie";
            // 
            // lbCreateTime
            // 
            this.lbCreateTime.AutoSize = true;
            this.lbCreateTime.Location = new System.Drawing.Point(420, 10);
            this.lbCreateTime.Name = "lbCreateTime";
            this.lbCreateTime.Size = new System.Drawing.Size(65, 12);
            this.lbCreateTime.TabIndex = 11;
            this.lbCreateTime.Text = "CreateTime";
            // 
            // DeliControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lbCreateTime);
            this.Controls.Add(this.lbCalorie);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbTopping);
            this.Controls.Add(this.lbSauce);
            this.Controls.Add(this.lbCheese);
            this.Controls.Add(this.lbBase);
            this.Controls.Add(this.lbSize);
            this.Name = "DeliControl";
            this.Size = new System.Drawing.Size(798, 78);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbSize;
        private System.Windows.Forms.Label lbBase;
        private System.Windows.Forms.Label lbCheese;
        private System.Windows.Forms.Label lbSauce;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label lbTopping;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Label lbCalorie;
        private System.Windows.Forms.Label lbCreateTime;
    }
}
