namespace Epos_old.Forms
{
    partial class CombinationDishForm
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
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lb_price = new System.Windows.Forms.Label();
            this.bt_pre = new System.Windows.Forms.Button();
            this.bt_next = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDishName = new System.Windows.Forms.Label();
            this.tlp_Dish = new System.Windows.Forms.TableLayoutPanel();
            this.fl_CombinationDish = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(539, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 43);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btn_Add
            // 
            this.btn_Add.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn_Add.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Add.ForeColor = System.Drawing.SystemColors.Control;
            this.btn_Add.Location = new System.Drawing.Point(533, 11);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 45);
            this.btn_Add.TabIndex = 18;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // lb_price
            // 
            this.lb_price.AutoSize = true;
            this.lb_price.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_price.Location = new System.Drawing.Point(466, 22);
            this.lb_price.Name = "lb_price";
            this.lb_price.Size = new System.Drawing.Size(0, 25);
            this.lb_price.TabIndex = 19;
            this.lb_price.Visible = false;
            // 
            // bt_pre
            // 
            this.bt_pre.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.bt_pre.Font = new System.Drawing.Font("Arial", 12F);
            this.bt_pre.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bt_pre.Location = new System.Drawing.Point(439, 669);
            this.bt_pre.Name = "bt_pre";
            this.bt_pre.Size = new System.Drawing.Size(75, 46);
            this.bt_pre.TabIndex = 21;
            this.bt_pre.Text = "Up";
            this.bt_pre.UseVisualStyleBackColor = false;
            this.bt_pre.Click += new System.EventHandler(this.BtPreClick);
            // 
            // bt_next
            // 
            this.bt_next.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.bt_next.Font = new System.Drawing.Font("Arial", 12F);
            this.bt_next.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bt_next.Location = new System.Drawing.Point(527, 669);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(75, 46);
            this.bt_next.TabIndex = 22;
            this.bt_next.Text = "Down";
            this.bt_next.UseVisualStyleBackColor = false;
            this.bt_next.Click += new System.EventHandler(this.BtNextClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(392, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 22);
            this.label1.TabIndex = 24;
            this.label1.Text = "Price:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDishName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lb_price);
            this.groupBox1.Controls.Add(this.btn_Add);
            this.groupBox1.Location = new System.Drawing.Point(3, 153);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 59);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // lblDishName
            // 
            this.lblDishName.AutoSize = true;
            this.lblDishName.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDishName.Location = new System.Drawing.Point(9, 25);
            this.lblDishName.Name = "lblDishName";
            this.lblDishName.Size = new System.Drawing.Size(118, 22);
            this.lblDishName.TabIndex = 25;
            this.lblDishName.Text = "Dish Name";
            // 
            // tlp_Dish
            // 
            this.tlp_Dish.ColumnCount = 5;
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlp_Dish.Location = new System.Drawing.Point(1, 44);
            this.tlp_Dish.Name = "tlp_Dish";
            this.tlp_Dish.RowCount = 2;
            this.tlp_Dish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Dish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Dish.Size = new System.Drawing.Size(620, 108);
            this.tlp_Dish.TabIndex = 16;
            // 
            // fl_CombinationDish
            // 
            this.fl_CombinationDish.AutoScroll = true;
            this.fl_CombinationDish.Location = new System.Drawing.Point(3, 214);
            this.fl_CombinationDish.Name = "fl_CombinationDish";
            this.fl_CombinationDish.Size = new System.Drawing.Size(617, 430);
            this.fl_CombinationDish.TabIndex = 22;
            this.fl_CombinationDish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fl_CombinationDish_MouseDown);
            this.fl_CombinationDish.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fl_CombinationDish_MouseUp);
            // 
            // CombinationDishForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 719);
            this.ControlBox = false;
            this.Controls.Add(this.fl_CombinationDish);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.bt_pre);
            this.Controls.Add(this.tlp_Dish);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CombinationDishForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SuiteDishFormClose);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lb_price;
        private System.Windows.Forms.Button bt_pre;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tlp_Dish;
        private System.Windows.Forms.FlowLayoutPanel fl_CombinationDish;
        private System.Windows.Forms.Label lblDishName;
    }
}
