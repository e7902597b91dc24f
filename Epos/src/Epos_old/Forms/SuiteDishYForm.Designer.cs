namespace Epos_old.Forms
{
    partial class SuiteDishYForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.tlp_Dish = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Dish4 = new EposControl.ComboButton();
            this.btn_Dish3 = new EposControl.ComboButton();
            this.btn_Dish2 = new EposControl.ComboButton();
            this.btn_Dish1 = new EposControl.ComboButton();
            this.lb_price = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.fl_SuiteDish = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tlp_Dish.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(542, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // tlp_Dish
            // 
            this.tlp_Dish.ColumnCount = 4;
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.7541F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.2459F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.08197F));
            this.tlp_Dish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.79609F));
            this.tlp_Dish.Controls.Add(this.btn_Dish4, 3, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish3, 2, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish2, 1, 0);
            this.tlp_Dish.Controls.Add(this.btn_Dish1, 0, 0);
            this.tlp_Dish.Location = new System.Drawing.Point(2, 15);
            this.tlp_Dish.Name = "tlp_Dish";
            this.tlp_Dish.RowCount = 1;
            this.tlp_Dish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Dish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Dish.Size = new System.Drawing.Size(611, 56);
            this.tlp_Dish.TabIndex = 15;
            // 
            // btn_Dish4
            // 
            this.btn_Dish4.BlText = "";
            this.btn_Dish4.BrText = "";
            this.btn_Dish4.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish4.CenterText = "";
            this.btn_Dish4.Location = new System.Drawing.Point(458, 0);
            this.btn_Dish4.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish4.Name = "btn_Dish4";
            this.btn_Dish4.Size = new System.Drawing.Size(145, 55);
            this.btn_Dish4.TabIndex = 3;
            this.btn_Dish4.TopText = "";
            this.btn_Dish4.Visible = false;
            // 
            // btn_Dish3
            // 
            this.btn_Dish3.BlText = "";
            this.btn_Dish3.BrText = "";
            this.btn_Dish3.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish3.CenterText = "";
            this.btn_Dish3.Location = new System.Drawing.Point(305, 0);
            this.btn_Dish3.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish3.Name = "btn_Dish3";
            this.btn_Dish3.Size = new System.Drawing.Size(145, 55);
            this.btn_Dish3.TabIndex = 2;
            this.btn_Dish3.TopText = "";
            this.btn_Dish3.Visible = false;
            // 
            // btn_Dish2
            // 
            this.btn_Dish2.BlText = "";
            this.btn_Dish2.BrText = "";
            this.btn_Dish2.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn_Dish2.CenterText = "";
            this.btn_Dish2.Location = new System.Drawing.Point(151, 0);
            this.btn_Dish2.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Dish2.Name = "btn_Dish2";
            this.btn_Dish2.Size = new System.Drawing.Size(145, 55);
            this.btn_Dish2.TabIndex = 1;
            this.btn_Dish2.TopText = "";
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
            this.btn_Dish1.Size = new System.Drawing.Size(145, 55);
            this.btn_Dish1.TabIndex = 0;
            this.btn_Dish1.TopText = "";
            this.btn_Dish1.Visible = false;
            // 
            // lb_price
            // 
            this.lb_price.AutoSize = true;
            this.lb_price.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_price.Location = new System.Drawing.Point(75, 90);
            this.lb_price.Name = "lb_price";
            this.lb_price.Size = new System.Drawing.Size(0, 20);
            this.lb_price.TabIndex = 16;
            // 
            // btn_Add
            // 
            this.btn_Add.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btn_Add.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Add.ForeColor = System.Drawing.SystemColors.Control;
            this.btn_Add.Location = new System.Drawing.Point(537, 76);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 45);
            this.btn_Add.TabIndex = 17;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // fl_SuiteDish
            // 
            this.fl_SuiteDish.Location = new System.Drawing.Point(4, 16);
            this.fl_SuiteDish.Margin = new System.Windows.Forms.Padding(0);
            this.fl_SuiteDish.Name = "fl_SuiteDish";
            this.fl_SuiteDish.Size = new System.Drawing.Size(608, 263);
            this.fl_SuiteDish.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 19;
            this.label1.Text = "Price:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_Add);
            this.groupBox1.Controls.Add(this.lb_price);
            this.groupBox1.Controls.Add(this.tlp_Dish);
            this.groupBox1.Location = new System.Drawing.Point(4, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(619, 125);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fl_SuiteDish);
            this.groupBox2.Location = new System.Drawing.Point(4, 176);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(618, 283);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            // 
            // SuiteDishYForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(626, 464);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 260);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuiteDishYForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.tlp_Dish.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tlp_Dish;
        private System.Windows.Forms.Label lb_price;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.FlowLayoutPanel fl_SuiteDish;
        private EposControl.ComboButton btn_Dish4;
        private EposControl.ComboButton btn_Dish3;
        private EposControl.ComboButton btn_Dish2;
        private EposControl.ComboButton btn_Dish1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
