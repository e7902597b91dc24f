using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Epos_old.Forms {
    partial class EditPizzaForm {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            gbSize = new System.Windows.Forms.GroupBox();
            btnSize8 = new System.Windows.Forms.Button();
            btnSize7 = new System.Windows.Forms.Button();
            btnSize6 = new System.Windows.Forms.Button();
            btnSize5 = new System.Windows.Forms.Button();
            btnSize4 = new System.Windows.Forms.Button();
            btnSize3 = new System.Windows.Forms.Button();
            btnSize2 = new System.Windows.Forms.Button();
            btnSize1 = new System.Windows.Forms.Button();
            gbTopping = new System.Windows.Forms.GroupBox();
            flowLayoutPanel_Topping = new System.Windows.Forms.FlowLayoutPanel();
            btnClose = new System.Windows.Forms.Button();
            listView1 = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            btnConfirm = new System.Windows.Forms.Button();
            gbSelectTopping = new System.Windows.Forms.GroupBox();
            gbBase = new System.Windows.Forms.GroupBox();
            flowLayoutPanel_Base = new System.Windows.Forms.FlowLayoutPanel();
            gbSauce = new System.Windows.Forms.GroupBox();
            flowLayoutPanel_Sauces = new System.Windows.Forms.FlowLayoutPanel();
            gbCheese = new System.Windows.Forms.GroupBox();
            flowLayoutPanel_Cheeses = new System.Windows.Forms.FlowLayoutPanel();
            btnMore = new System.Windows.Forms.Button();
            btnLess = new System.Windows.Forms.Button();
            gbQuantity = new System.Windows.Forms.GroupBox();
            cb_Quantity = new System.Windows.Forms.ComboBox();
            btnSplit1 = new System.Windows.Forms.Button();
            btnSplit2 = new System.Windows.Forms.Button();
            gbSplit = new System.Windows.Forms.GroupBox();
            lbPrice = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            flowLayoutPanel_Type = new System.Windows.Forms.FlowLayoutPanel();
            gbType = new System.Windows.Forms.GroupBox();
            gbSize.SuspendLayout();
            gbTopping.SuspendLayout();
            gbSelectTopping.SuspendLayout();
            gbBase.SuspendLayout();
            gbSauce.SuspendLayout();
            gbCheese.SuspendLayout();
            gbQuantity.SuspendLayout();
            gbSplit.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            gbType.SuspendLayout();
            SuspendLayout();
            // 
            // gbSize
            // 
            gbSize.Controls.Add(btnSize8);
            gbSize.Controls.Add(btnSize7);
            gbSize.Controls.Add(btnSize6);
            gbSize.Controls.Add(btnSize5);
            gbSize.Controls.Add(btnSize4);
            gbSize.Controls.Add(btnSize3);
            gbSize.Controls.Add(btnSize2);
            gbSize.Controls.Add(btnSize1);
            gbSize.Location = new System.Drawing.Point(3, 0);
            gbSize.Name = "gbSize";
            gbSize.Size = new System.Drawing.Size(403, 129);
            gbSize.TabIndex = 0;
            gbSize.TabStop = false;
            gbSize.Text = "Size";
            // 
            // btnSize8
            // 
            btnSize8.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize8.ForeColor = System.Drawing.Color.Gold;
            btnSize8.Location = new System.Drawing.Point(302, 69);
            btnSize8.Margin = new System.Windows.Forms.Padding(0);
            btnSize8.Name = "btnSize8";
            btnSize8.Size = new System.Drawing.Size(90, 55);
            btnSize8.TabIndex = 7;
            btnSize8.UseVisualStyleBackColor = false;
            btnSize8.Click += BtnSizeClick;
            // 
            // btnSize7
            // 
            btnSize7.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize7.ForeColor = System.Drawing.Color.Gold;
            btnSize7.Location = new System.Drawing.Point(205, 69);
            btnSize7.Margin = new System.Windows.Forms.Padding(0);
            btnSize7.Name = "btnSize7";
            btnSize7.Size = new System.Drawing.Size(90, 55);
            btnSize7.TabIndex = 6;
            btnSize7.UseVisualStyleBackColor = false;
            btnSize7.Click += BtnSizeClick;
            // 
            // btnSize6
            // 
            btnSize6.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize6.ForeColor = System.Drawing.Color.Gold;
            btnSize6.Location = new System.Drawing.Point(108, 69);
            btnSize6.Margin = new System.Windows.Forms.Padding(0);
            btnSize6.Name = "btnSize6";
            btnSize6.Size = new System.Drawing.Size(90, 55);
            btnSize6.TabIndex = 5;
            btnSize6.UseVisualStyleBackColor = false;
            btnSize6.Click += BtnSizeClick;
            // 
            // btnSize5
            // 
            btnSize5.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize5.ForeColor = System.Drawing.Color.Gold;
            btnSize5.Location = new System.Drawing.Point(11, 69);
            btnSize5.Margin = new System.Windows.Forms.Padding(0);
            btnSize5.Name = "btnSize5";
            btnSize5.Size = new System.Drawing.Size(90, 55);
            btnSize5.TabIndex = 4;
            btnSize5.UseVisualStyleBackColor = false;
            btnSize5.Click += BtnSizeClick;
            // 
            // btnSize4
            // 
            btnSize4.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize4.ForeColor = System.Drawing.Color.Gold;
            btnSize4.Location = new System.Drawing.Point(302, 14);
            btnSize4.Margin = new System.Windows.Forms.Padding(0);
            btnSize4.Name = "btnSize4";
            btnSize4.Size = new System.Drawing.Size(90, 55);
            btnSize4.TabIndex = 3;
            btnSize4.UseVisualStyleBackColor = false;
            btnSize4.Click += BtnSizeClick;
            // 
            // btnSize3
            // 
            btnSize3.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize3.ForeColor = System.Drawing.Color.Gold;
            btnSize3.Location = new System.Drawing.Point(205, 14);
            btnSize3.Margin = new System.Windows.Forms.Padding(0);
            btnSize3.Name = "btnSize3";
            btnSize3.Size = new System.Drawing.Size(90, 55);
            btnSize3.TabIndex = 2;
            btnSize3.UseVisualStyleBackColor = false;
            btnSize3.Click += BtnSizeClick;
            // 
            // btnSize2
            // 
            btnSize2.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize2.ForeColor = System.Drawing.Color.Gold;
            btnSize2.Location = new System.Drawing.Point(108, 14);
            btnSize2.Margin = new System.Windows.Forms.Padding(0);
            btnSize2.Name = "btnSize2";
            btnSize2.Size = new System.Drawing.Size(90, 55);
            btnSize2.TabIndex = 1;
            btnSize2.UseVisualStyleBackColor = false;
            btnSize2.Click += BtnSizeClick;
            // 
            // btnSize1
            // 
            btnSize1.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSize1.ForeColor = System.Drawing.Color.Gold;
            btnSize1.Location = new System.Drawing.Point(11, 14);
            btnSize1.Margin = new System.Windows.Forms.Padding(0);
            btnSize1.Name = "btnSize1";
            btnSize1.Size = new System.Drawing.Size(90, 55);
            btnSize1.TabIndex = 0;
            btnSize1.UseVisualStyleBackColor = false;
            btnSize1.Click += BtnSizeClick;
            // 
            // gbTopping
            // 
            gbTopping.Controls.Add(flowLayoutPanel_Topping);
            gbTopping.Location = new System.Drawing.Point(410, 428);
            gbTopping.Name = "gbTopping";
            gbTopping.Size = new System.Drawing.Size(602, 326);
            gbTopping.TabIndex = 6;
            gbTopping.TabStop = false;
            gbTopping.Text = "Topping";
            // 
            // flowLayoutPanel_Topping
            // 
            flowLayoutPanel_Topping.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel_Topping.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel_Topping.Name = "flowLayoutPanel_Topping";
            flowLayoutPanel_Topping.Size = new System.Drawing.Size(596, 306);
            flowLayoutPanel_Topping.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Red;
            btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            btnClose.Location = new System.Drawing.Point(820, 5);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 45);
            btnClose.TabIndex = 7;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += BtnCloseClick;
            // 
            // listView1
            // 
            listView1.BackColor = System.Drawing.Color.LightGray;
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2 });
            listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            listView1.Font = new System.Drawing.Font("Arial", 15F);
            listView1.ForeColor = System.Drawing.SystemColors.WindowText;
            listView1.FullRowSelect = true;
            listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listView1.Location = new System.Drawing.Point(3, 17);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(246, 400);
            listView1.TabIndex = 9;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = System.Windows.Forms.View.Details;
            listView1.Click += ListView1Click;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "ALL OVER";
            columnHeader1.Width = 205;
            // 
            // columnHeader2
            // 
            columnHeader2.Width = 0;
            // 
            // btnConfirm
            // 
            btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            btnConfirm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnConfirm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            btnConfirm.Location = new System.Drawing.Point(905, 5);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(96, 65);
            btnConfirm.TabIndex = 13;
            btnConfirm.Text = "Submit";
            btnConfirm.UseVisualStyleBackColor = false;
            btnConfirm.Click += BtnConfirmClick;
            // 
            // gbSelectTopping
            // 
            gbSelectTopping.Controls.Add(listView1);
            gbSelectTopping.Location = new System.Drawing.Point(413, 1);
            gbSelectTopping.Name = "gbSelectTopping";
            gbSelectTopping.Size = new System.Drawing.Size(252, 420);
            gbSelectTopping.TabIndex = 17;
            gbSelectTopping.TabStop = false;
            gbSelectTopping.Text = "Topping Detail";
            // 
            // gbBase
            // 
            gbBase.Controls.Add(flowLayoutPanel_Base);
            gbBase.Location = new System.Drawing.Point(1, 330);
            gbBase.Name = "gbBase";
            gbBase.Size = new System.Drawing.Size(406, 140);
            gbBase.TabIndex = 15;
            gbBase.TabStop = false;
            gbBase.Text = "Bases";
            // 
            // flowLayoutPanel_Base
            // 
            flowLayoutPanel_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel_Base.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel_Base.Name = "flowLayoutPanel_Base";
            flowLayoutPanel_Base.Size = new System.Drawing.Size(400, 120);
            flowLayoutPanel_Base.TabIndex = 0;
            // 
            // gbSauce
            // 
            gbSauce.Controls.Add(flowLayoutPanel_Sauces);
            gbSauce.Location = new System.Drawing.Point(1, 471);
            gbSauce.Name = "gbSauce";
            gbSauce.Size = new System.Drawing.Size(406, 140);
            gbSauce.TabIndex = 15;
            gbSauce.TabStop = false;
            gbSauce.Text = "Sauces";
            // 
            // flowLayoutPanel_Sauces
            // 
            flowLayoutPanel_Sauces.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel_Sauces.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel_Sauces.Name = "flowLayoutPanel_Sauces";
            flowLayoutPanel_Sauces.Size = new System.Drawing.Size(400, 120);
            flowLayoutPanel_Sauces.TabIndex = 0;
            // 
            // gbCheese
            // 
            gbCheese.Controls.Add(flowLayoutPanel_Cheeses);
            gbCheese.Location = new System.Drawing.Point(1, 611);
            gbCheese.Name = "gbCheese";
            gbCheese.Size = new System.Drawing.Size(406, 140);
            gbCheese.TabIndex = 16;
            gbCheese.TabStop = false;
            gbCheese.Text = "Cheeses";
            // 
            // flowLayoutPanel_Cheeses
            // 
            flowLayoutPanel_Cheeses.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel_Cheeses.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel_Cheeses.Name = "flowLayoutPanel_Cheeses";
            flowLayoutPanel_Cheeses.Size = new System.Drawing.Size(400, 120);
            flowLayoutPanel_Cheeses.TabIndex = 0;
            // 
            // btnMore
            // 
            btnMore.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnMore.ForeColor = System.Drawing.Color.Gold;
            btnMore.Location = new System.Drawing.Point(679, 299);
            btnMore.Name = "btnMore";
            btnMore.Size = new System.Drawing.Size(85, 55);
            btnMore.TabIndex = 19;
            btnMore.Text = "More";
            btnMore.UseVisualStyleBackColor = false;
            btnMore.Click += BtnMoreClick;
            // 
            // btnLess
            // 
            btnLess.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnLess.ForeColor = System.Drawing.Color.Gold;
            btnLess.Location = new System.Drawing.Point(679, 364);
            btnLess.Name = "btnLess";
            btnLess.Size = new System.Drawing.Size(85, 55);
            btnLess.TabIndex = 20;
            btnLess.Text = "Less";
            btnLess.UseVisualStyleBackColor = false;
            btnLess.Click += BtnLessClick;
            // 
            // gbQuantity
            // 
            gbQuantity.Controls.Add(cb_Quantity);
            gbQuantity.Location = new System.Drawing.Point(673, 211);
            gbQuantity.Name = "gbQuantity";
            gbQuantity.Size = new System.Drawing.Size(100, 60);
            gbQuantity.TabIndex = 16;
            gbQuantity.TabStop = false;
            gbQuantity.Text = "Quantity";
            // 
            // cb_Quantity
            // 
            cb_Quantity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_Quantity.Font = new System.Drawing.Font("Arial", 18F);
            cb_Quantity.FormattingEnabled = true;
            cb_Quantity.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            cb_Quantity.Location = new System.Drawing.Point(6, 20);
            cb_Quantity.Name = "cb_Quantity";
            cb_Quantity.Size = new System.Drawing.Size(85, 35);
            cb_Quantity.TabIndex = 0;
            // 
            // btnSplit1
            // 
            btnSplit1.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSplit1.ForeColor = System.Drawing.Color.Gold;
            btnSplit1.Location = new System.Drawing.Point(5, 15);
            btnSplit1.Margin = new System.Windows.Forms.Padding(0);
            btnSplit1.Name = "btnSplit1";
            btnSplit1.Size = new System.Drawing.Size(82, 55);
            btnSplit1.TabIndex = 27;
            btnSplit1.Text = "No Split";
            btnSplit1.UseVisualStyleBackColor = false;
            btnSplit1.Click += BtnSplitClick;
            // 
            // btnSplit2
            // 
            btnSplit2.BackColor = System.Drawing.Color.DarkSlateBlue;
            btnSplit2.ForeColor = System.Drawing.Color.Gold;
            btnSplit2.Location = new System.Drawing.Point(88, 15);
            btnSplit2.Margin = new System.Windows.Forms.Padding(0);
            btnSplit2.Name = "btnSplit2";
            btnSplit2.Size = new System.Drawing.Size(82, 55);
            btnSplit2.TabIndex = 28;
            btnSplit2.Text = "Split 2";
            btnSplit2.UseVisualStyleBackColor = false;
            btnSplit2.Click += BtnSplitClick;
            // 
            // gbSplit
            // 
            gbSplit.Controls.Add(btnSplit1);
            gbSplit.Controls.Add(btnSplit2);
            gbSplit.Location = new System.Drawing.Point(668, 125);
            gbSplit.Name = "gbSplit";
            gbSplit.Size = new System.Drawing.Size(344, 75);
            gbSplit.TabIndex = 31;
            gbSplit.TabStop = false;
            gbSplit.Text = "Split";
            // 
            // lbPrice
            // 
            lbPrice.AutoSize = true;
            lbPrice.Location = new System.Drawing.Point(677, 90);
            lbPrice.Name = "lbPrice";
            lbPrice.Size = new System.Drawing.Size(0, 12);
            lbPrice.TabIndex = 37;
            // 
            // panel1
            // 
            panel1.Controls.Add(pictureBox1);
            panel1.Location = new System.Drawing.Point(792, 206);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(220, 220);
            panel1.TabIndex = 38;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Location = new System.Drawing.Point(5, 5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(210, 210);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Click += PictureBox1Click;
            // 
            // flowLayoutPanel_Type
            // 
            flowLayoutPanel_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel_Type.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel_Type.Name = "flowLayoutPanel_Type";
            flowLayoutPanel_Type.Size = new System.Drawing.Size(400, 180);
            flowLayoutPanel_Type.TabIndex = 0;
            // 
            // gbType
            // 
            gbType.Controls.Add(flowLayoutPanel_Type);
            gbType.Location = new System.Drawing.Point(1, 128);
            gbType.Name = "gbType";
            gbType.Size = new System.Drawing.Size(406, 200);
            gbType.TabIndex = 39;
            gbType.TabStop = false;
            gbType.Text = "Set Pizza";
            // 
            // EditPizzaForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1016, 760);
            ControlBox = false;
            Controls.Add(gbSize);
            Controls.Add(gbType);
            Controls.Add(panel1);
            Controls.Add(gbSplit);
            Controls.Add(lbPrice);
            Controls.Add(gbTopping);
            Controls.Add(gbQuantity);
            Controls.Add(btnLess);
            Controls.Add(btnMore);
            Controls.Add(gbCheese);
            Controls.Add(gbSauce);
            Controls.Add(gbBase);
            Controls.Add(gbSelectTopping);
            Controls.Add(btnConfirm);
            Controls.Add(btnClose);
            Name = "EditPizzaForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            gbSize.ResumeLayout(false);
            gbTopping.ResumeLayout(false);
            gbSelectTopping.ResumeLayout(false);
            gbBase.ResumeLayout(false);
            gbSauce.ResumeLayout(false);
            gbCheese.ResumeLayout(false);
            gbQuantity.ResumeLayout(false);
            gbSplit.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            gbType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private GroupBox gbSize;
        private GroupBox gbTopping;
        private Button btnClose;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private Button btnConfirm;
        private GroupBox gbSelectTopping;
        private GroupBox gbBase;
        private GroupBox gbSauce;
        private GroupBox gbCheese;
        private Button btnMore;
        private Button btnLess;
        private FlowLayoutPanel flowLayoutPanel_Base;
        private FlowLayoutPanel flowLayoutPanel_Sauces;
        private FlowLayoutPanel flowLayoutPanel_Cheeses;
        private FlowLayoutPanel flowLayoutPanel_Topping;
        private GroupBox gbQuantity;
        private ComboBox cb_Quantity;
        private Button btnSplit1;
        private Button btnSplit2;
        private GroupBox gbSplit;
        private Label lbPrice;
        private Panel panel1;
        private PictureBox pictureBox1;
        private System.Data.DataTable _dtPricePlanList = new System.Data.DataTable();
        private System.Data.DataTable _dtPricePlan = new System.Data.DataTable();
        private System.Data.DataTable _dtSelectTopping = new System.Data.DataTable();
        private ColumnHeader columnHeader2;
        private FlowLayoutPanel flowLayoutPanel_Type;
        private GroupBox gbType;
        private Button btnSize6;
        private Button btnSize5;
        private Button btnSize4;
        private Button btnSize3;
        private Button btnSize2;
        private Button btnSize1;
        private Button btnSize8;
        private Button btnSize7;

    }
}
