using EposControl;

namespace Epos_old.Forms
{
    partial class TableOrderSplit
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
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flpDish = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnDishtype = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flpSeatDish = new System.Windows.Forms.FlowLayoutPanel();
            this.tableDishControl1 = new EposControl.TableDishControl();
            this.tableDishControl2 = new EposControl.TableDishControl();
            this.tableDishControl3 = new EposControl.TableDishControl();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.flpSeatDish.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Green;
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(914, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 45);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flpDish);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 738);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order Dish";
            // 
            // flpDish
            // 
            this.flpDish.AutoScroll = true;
            this.flpDish.Location = new System.Drawing.Point(6, 20);
            this.flpDish.Name = "flpDish";
            this.flpDish.Size = new System.Drawing.Size(262, 712);
            this.flpDish.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnDishtype);
            this.groupBox2.Location = new System.Drawing.Point(293, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(615, 136);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dish Type";
            // 
            // pnDishtype
            // 
            this.pnDishtype.ColumnCount = 8;
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnDishtype.Location = new System.Drawing.Point(6, 20);
            this.pnDishtype.Margin = new System.Windows.Forms.Padding(0);
            this.pnDishtype.Name = "pnDishtype";
            this.pnDishtype.RowCount = 2;
            this.pnDishtype.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnDishtype.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnDishtype.Size = new System.Drawing.Size(603, 104);
            this.pnDishtype.TabIndex = 12;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.flpSeatDish);
            this.groupBox3.Location = new System.Drawing.Point(293, 154);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(615, 596);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Seat Dish";
            // 
            // flpSeatDish
            // 
            this.flpSeatDish.Controls.Add(this.tableDishControl1);
            this.flpSeatDish.Controls.Add(this.tableDishControl2);
            this.flpSeatDish.Controls.Add(this.tableDishControl3);
            this.flpSeatDish.Location = new System.Drawing.Point(6, 20);
            this.flpSeatDish.Name = "flpSeatDish";
            this.flpSeatDish.Size = new System.Drawing.Size(603, 570);
            this.flpSeatDish.TabIndex = 1;
            // 
            // tableDishControl1
            // 
            this.tableDishControl1.Location = new System.Drawing.Point(3, 3);
            this.tableDishControl1.Name = "tableDishControl1";
            this.tableDishControl1.Size = new System.Drawing.Size(592, 184);
            this.tableDishControl1.TabIndex = 0;
            // 
            // tableDishControl2
            // 
            this.tableDishControl2.Location = new System.Drawing.Point(3, 193);
            this.tableDishControl2.Name = "tableDishControl2";
            this.tableDishControl2.Size = new System.Drawing.Size(592, 184);
            this.tableDishControl2.TabIndex = 0;
            // 
            // tableDishControl3
            // 
            this.tableDishControl3.Location = new System.Drawing.Point(3, 383);
            this.tableDishControl3.Name = "tableDishControl3";
            this.tableDishControl3.Size = new System.Drawing.Size(592, 184);
            this.tableDishControl3.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(914, 420);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 50);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(914, 311);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(92, 50);
            this.btnPrev.TabIndex = 6;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // TableOrderSplit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TableOrderSplit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.TableOrderSplitLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.flpSeatDish.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flpDish;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.FlowLayoutPanel flpSeatDish;
        private System.Windows.Forms.TableLayoutPanel pnDishtype;
        private TableDishControl tableDishControl3;
        private TableDishControl tableDishControl1;
        private TableDishControl tableDishControl2;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
    }
}
