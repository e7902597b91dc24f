namespace Epos_old.Forms
{
    partial class SuiteDishForm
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
            this.bt_sideDish = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tlp_Dish = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Dish6 = new EposControl.ComboButton();
            this.btn_Dish8 = new EposControl.ComboButton();
            this.btn_Dish7 = new EposControl.ComboButton();
            this.btn_Dish10 = new EposControl.ComboButton();
            this.btn_Dish9 = new EposControl.ComboButton();
            this.btn_Dish2 = new EposControl.ComboButton();
            this.btn_Dish1 = new EposControl.ComboButton();
            this.btn_Dish3 = new EposControl.ComboButton();
            this.btn_Dish4 = new EposControl.ComboButton();
            this.btn_Dish5 = new EposControl.ComboButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fl_SuiteDish = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tlp_Dish.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(539, 0);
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
            this.btn_Add.Location = new System.Drawing.Point(533, 126);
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
            this.lb_price.Location = new System.Drawing.Point(99, 142);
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
            // bt_sideDish
            // 
            this.bt_sideDish.BackColor = System.Drawing.SystemColors.ControlText;
            this.bt_sideDish.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.bt_sideDish.ForeColor = System.Drawing.Color.White;
            this.bt_sideDish.Location = new System.Drawing.Point(414, 126);
            this.bt_sideDish.Name = "bt_sideDish";
            this.bt_sideDish.Size = new System.Drawing.Size(119, 45);
            this.bt_sideDish.TabIndex = 23;
            this.bt_sideDish.Text = "Side Dishes";
            this.bt_sideDish.UseVisualStyleBackColor = false;
            this.bt_sideDish.Visible = false;
            this.bt_sideDish.Click += new System.EventHandler(this.BtSideDishClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(9, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 25);
            this.label1.TabIndex = 24;
            this.label1.Text = "Price:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bt_sideDish);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lb_price);
            this.groupBox1.Controls.Add(this.btn_Add);
            this.groupBox1.Controls.Add(this.tlp_Dish);
            this.groupBox1.Location = new System.Drawing.Point(3, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 175);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // tlp_Dish
            // 
            this.tlp_Dish.ColumnCount = 5;
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.83607F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.16393F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlp_Dish.Controls.Add(this.btn_Dish6, 0, 1);
            this.tlp_Dish.Controls.Add(this.btn_Dish8, 0, 1);
            this.tlp_Dish.Controls.Add(this.btn_Dish7, 0, 1);
            this.tlp_Dish.Controls.Add(this.btn_Dish10, 0, 1);
            this.tlp_Dish.Controls.Add(this.btn_Dish9, 0, 1);
            this.tlp_Dish.Controls.Add(this.btn_Dish2, 1, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish1, 0, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish3, 2, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish4, 3, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish5, 4, 0);
            this.tlp_Dish.Location = new System.Drawing.Point(6, 12);
            this.tlp_Dish.Name = "tlp_Dish";
            this.tlp_Dish.RowCount = 2;
            this.tlp_Dish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Dish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Dish.Size = new System.Drawing.Size(605, 114);
            this.tlp_Dish.TabIndex = 16;
            // 
            // btn_Dish6
            // 
            this.btn_Dish6.BlText = "";
            this.btn_Dish6.BrText = "";
            this.btn_Dish6.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish6.CenterText = "";
            this.btn_Dish6.Location = new System.Drawing.Point(0, 57);
            this.btn_Dish6.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish6.Name = "btn_Dish6";
            this.btn_Dish6.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish6.TabIndex = 6;
            this.btn_Dish6.TopText = "";
            this.btn_Dish6.TopText2 = "";
            this.btn_Dish6.Visible = false;
            // 
            // btn_Dish8
            // 
            this.btn_Dish8.BlText = "";
            this.btn_Dish8.BrText = "";
            this.btn_Dish8.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish8.CenterText = "";
            this.btn_Dish8.Location = new System.Drawing.Point(244, 57);
            this.btn_Dish8.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish8.Name = "btn_Dish8";
            this.btn_Dish8.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish8.TabIndex = 5;
            this.btn_Dish8.TopText = "";
            this.btn_Dish8.TopText2 = "";
            this.btn_Dish8.Visible = false;
            // 
            // btn_Dish7
            // 
            this.btn_Dish7.BlText = "";
            this.btn_Dish7.BrText = "";
            this.btn_Dish7.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish7.CenterText = "";
            this.btn_Dish7.Location = new System.Drawing.Point(122, 57);
            this.btn_Dish7.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish7.Name = "btn_Dish7";
            this.btn_Dish7.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish7.TabIndex = 7;
            this.btn_Dish7.TopText = "";
            this.btn_Dish7.TopText2 = "";
            this.btn_Dish7.Visible = false;
            // 
            // btn_Dish10
            // 
            this.btn_Dish10.BlText = "";
            this.btn_Dish10.BrText = "";
            this.btn_Dish10.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish10.CenterText = "";
            this.btn_Dish10.Location = new System.Drawing.Point(485, 57);
            this.btn_Dish10.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish10.Name = "btn_Dish10";
            this.btn_Dish10.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish10.TabIndex = 8;
            this.btn_Dish10.TopText = "";
            this.btn_Dish10.TopText2 = "";
            this.btn_Dish10.Visible = false;
            // 
            // btn_Dish9
            // 
            this.btn_Dish9.BlText = "";
            this.btn_Dish9.BrText = "";
            this.btn_Dish9.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish9.CenterText = "";
            this.btn_Dish9.Location = new System.Drawing.Point(364, 57);
            this.btn_Dish9.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish9.Name = "btn_Dish9";
            this.btn_Dish9.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish9.TabIndex = 9;
            this.btn_Dish9.TopText = "";
            this.btn_Dish9.TopText2 = "";
            this.btn_Dish9.Visible = false;
            // 
            // btn_Dish2
            // 
            this.btn_Dish2.BlText = "";
            this.btn_Dish2.BrText = "";
            this.btn_Dish2.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish2.CenterText = "";
            this.btn_Dish2.Location = new System.Drawing.Point(122, 0);
            this.btn_Dish2.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish2.Name = "btn_Dish2";
            this.btn_Dish2.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish2.TabIndex = 1;
            this.btn_Dish2.TopText = "";
            this.btn_Dish2.TopText2 = "";
            this.btn_Dish2.Visible = false;
            // 
            // btn_Dish1
            // 
            this.btn_Dish1.BlText = "";
            this.btn_Dish1.BrText = "";
            this.btn_Dish1.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish1.CenterText = "";
            this.btn_Dish1.Location = new System.Drawing.Point(0, 0);
            this.btn_Dish1.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish1.Name = "btn_Dish1";
            this.btn_Dish1.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish1.TabIndex = 0;
            this.btn_Dish1.TopText = "";
            this.btn_Dish1.TopText2 = "";
            this.btn_Dish1.Visible = false;
            // 
            // btn_Dish3
            // 
            this.btn_Dish3.BlText = "";
            this.btn_Dish3.BrText = "";
            this.btn_Dish3.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish3.CenterText = "";
            this.btn_Dish3.Location = new System.Drawing.Point(244, 0);
            this.btn_Dish3.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish3.Name = "btn_Dish3";
            this.btn_Dish3.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish3.TabIndex = 2;
            this.btn_Dish3.TopText = "";
            this.btn_Dish3.TopText2 = "";
            this.btn_Dish3.Visible = false;
            // 
            // btn_Dish4
            // 
            this.btn_Dish4.BlText = "";
            this.btn_Dish4.BrText = "";
            this.btn_Dish4.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish4.CenterText = "";
            this.btn_Dish4.Location = new System.Drawing.Point(364, 0);
            this.btn_Dish4.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish4.Name = "btn_Dish4";
            this.btn_Dish4.Size = new System.Drawing.Size(121, 57);
            this.btn_Dish4.TabIndex = 3;
            this.btn_Dish4.TopText = "";
            this.btn_Dish4.TopText2 = "";
            this.btn_Dish4.Visible = false;
            // 
            // btn_Dish5
            // 
            this.btn_Dish5.BlText = "";
            this.btn_Dish5.BrText = "";
            this.btn_Dish5.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish5.CenterText = "";
            this.btn_Dish5.Location = new System.Drawing.Point(485, 0);
            this.btn_Dish5.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish5.Name = "btn_Dish5";
            this.btn_Dish5.Size = new System.Drawing.Size(120, 55);
            this.btn_Dish5.TabIndex = 4;
            this.btn_Dish5.TopText = "";
            this.btn_Dish5.TopText2 = "";
            this.btn_Dish5.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(3, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(617, 441);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fl_SuiteDish);
            this.panel1.Location = new System.Drawing.Point(3, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 421);
            this.panel1.TabIndex = 0;
            // 
            // fl_SuiteDish
            // 
            this.fl_SuiteDish.AutoScroll = true;
            this.fl_SuiteDish.Location = new System.Drawing.Point(4, 6);
            this.fl_SuiteDish.Name = "fl_SuiteDish";
            this.fl_SuiteDish.Size = new System.Drawing.Size(675, 415);
            this.fl_SuiteDish.TabIndex = 22;
            // 
            // SuiteDishForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(625, 719);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.bt_pre);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SuiteDishForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SuiteDishFormClose);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tlp_Dish.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lb_price;
        private System.Windows.Forms.Button bt_pre;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_sideDish;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tlp_Dish;
        private EposControl.ComboButton btn_Dish1;
        private EposControl.ComboButton btn_Dish2;
        private EposControl.ComboButton btn_Dish3;
        private EposControl.ComboButton btn_Dish4;
        private EposControl.ComboButton btn_Dish5;
        private EposControl.ComboButton btn_Dish6;
        private EposControl.ComboButton btn_Dish7;
        private EposControl.ComboButton btn_Dish8;
        private EposControl.ComboButton btn_Dish9;
        private EposControl.ComboButton btn_Dish10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel fl_SuiteDish;
    }
}
