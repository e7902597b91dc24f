namespace DeliStation.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class DeliForm:Form
    {
        private IContainer components;
        private System.Windows.Forms.GroupBox gbSize;
        private System.Windows.Forms.Button btnSize4;
        private System.Windows.Forms.Button btnSize3;
        private System.Windows.Forms.Button btnSize2;
        private System.Windows.Forms.Button btnSize1;
        private System.Windows.Forms.Button btnSize5;
        private System.Windows.Forms.GroupBox gbTopping;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.GroupBox gbSelectTopping;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.Button btnLess;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Topping;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Button btnSize6;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Type;
        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btHistory;
        private System.Windows.Forms.Label lbCalorie;
        private System.Windows.Forms.Button btDish;
        private System.Windows.Forms.GroupBox gbComment;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Comment;
        private System.Windows.Forms.GroupBox gbSelectComment;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSize = new System.Windows.Forms.GroupBox();
            this.btnSize6 = new System.Windows.Forms.Button();
            this.btnSize5 = new System.Windows.Forms.Button();
            this.btnSize4 = new System.Windows.Forms.Button();
            this.btnSize3 = new System.Windows.Forms.Button();
            this.btnSize2 = new System.Windows.Forms.Button();
            this.btnSize1 = new System.Windows.Forms.Button();
            this.gbTopping = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_Topping = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.gbSelectTopping = new System.Windows.Forms.GroupBox();
            this.btnMore = new System.Windows.Forms.Button();
            this.btnLess = new System.Windows.Forms.Button();
            this.lbPrice = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Type = new System.Windows.Forms.FlowLayoutPanel();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.btPrint = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btHistory = new System.Windows.Forms.Button();
            this.lbCalorie = new System.Windows.Forms.Label();
            this.btDish = new System.Windows.Forms.Button();
            this.gbComment = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_Comment = new System.Windows.Forms.FlowLayoutPanel();
            this.gbSelectComment = new System.Windows.Forms.GroupBox();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.gbSize.SuspendLayout();
            this.gbTopping.SuspendLayout();
            this.gbSelectTopping.SuspendLayout();
            this.gbType.SuspendLayout();
            this.gbComment.SuspendLayout();
            this.gbSelectComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSize
            // 
            this.gbSize.Controls.Add(this.btnSize6);
            this.gbSize.Controls.Add(this.btnSize5);
            this.gbSize.Controls.Add(this.btnSize4);
            this.gbSize.Controls.Add(this.btnSize3);
            this.gbSize.Controls.Add(this.btnSize2);
            this.gbSize.Controls.Add(this.btnSize1);
            this.gbSize.Location = new System.Drawing.Point(3, 0);
            this.gbSize.Name = "gbSize";
            this.gbSize.Size = new System.Drawing.Size(403, 129);
            this.gbSize.TabIndex = 0;
            this.gbSize.TabStop = false;
            this.gbSize.Text = "Size";
            // 
            // btnSize6
            // 
            this.btnSize6.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSize6.ForeColor = System.Drawing.Color.Gold;
            this.btnSize6.Location = new System.Drawing.Point(281, 69);
            this.btnSize6.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize6.Name = "btnSize6";
            this.btnSize6.Size = new System.Drawing.Size(100, 55);
            this.btnSize6.TabIndex = 5;
            this.btnSize6.UseVisualStyleBackColor = false;
            this.btnSize6.Click += new System.EventHandler(this.BtnSizeClick);
            // 
            // btnSize5
            // 
            this.btnSize5.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSize5.ForeColor = System.Drawing.Color.Gold;
            this.btnSize5.Location = new System.Drawing.Point(146, 69);
            this.btnSize5.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize5.Name = "btnSize5";
            this.btnSize5.Size = new System.Drawing.Size(100, 55);
            this.btnSize5.TabIndex = 4;
            this.btnSize5.UseVisualStyleBackColor = false;
            this.btnSize5.Click += new System.EventHandler(this.BtnSizeClick);
            // 
            // btnSize4
            // 
            this.btnSize4.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSize4.ForeColor = System.Drawing.Color.Gold;
            this.btnSize4.Location = new System.Drawing.Point(11, 70);
            this.btnSize4.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize4.Name = "btnSize4";
            this.btnSize4.Size = new System.Drawing.Size(100, 55);
            this.btnSize4.TabIndex = 3;
            this.btnSize4.UseVisualStyleBackColor = false;
            this.btnSize4.Click += new System.EventHandler(this.BtnSizeClick);
            // 
            // btnSize3
            // 
            this.btnSize3.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSize3.ForeColor = System.Drawing.Color.Gold;
            this.btnSize3.Location = new System.Drawing.Point(281, 14);
            this.btnSize3.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize3.Name = "btnSize3";
            this.btnSize3.Size = new System.Drawing.Size(100, 55);
            this.btnSize3.TabIndex = 2;
            this.btnSize3.UseVisualStyleBackColor = false;
            this.btnSize3.Click += new System.EventHandler(this.BtnSizeClick);
            // 
            // btnSize2
            // 
            this.btnSize2.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSize2.ForeColor = System.Drawing.Color.Gold;
            this.btnSize2.Location = new System.Drawing.Point(146, 14);
            this.btnSize2.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize2.Name = "btnSize2";
            this.btnSize2.Size = new System.Drawing.Size(100, 55);
            this.btnSize2.TabIndex = 1;
            this.btnSize2.UseVisualStyleBackColor = false;
            this.btnSize2.Click += new System.EventHandler(this.BtnSizeClick);
            // 
            // btnSize1
            // 
            this.btnSize1.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSize1.ForeColor = System.Drawing.Color.Gold;
            this.btnSize1.Location = new System.Drawing.Point(11, 14);
            this.btnSize1.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize1.Name = "btnSize1";
            this.btnSize1.Size = new System.Drawing.Size(100, 55);
            this.btnSize1.TabIndex = 0;
            this.btnSize1.UseVisualStyleBackColor = false;
            this.btnSize1.Click += new System.EventHandler(this.BtnSizeClick);
            // 
            // gbTopping
            // 
            this.gbTopping.Controls.Add(this.flowLayoutPanel_Topping);
            this.gbTopping.Location = new System.Drawing.Point(513, 378);
            this.gbTopping.Name = "gbTopping";
            this.gbTopping.Size = new System.Drawing.Size(506, 383);
            this.gbTopping.TabIndex = 6;
            this.gbTopping.TabStop = false;
            this.gbTopping.Text = "Topping";
            // 
            // flowLayoutPanel_Topping
            // 
            this.flowLayoutPanel_Topping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Topping.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel_Topping.Name = "flowLayoutPanel_Topping";
            this.flowLayoutPanel_Topping.Size = new System.Drawing.Size(500, 363);
            this.flowLayoutPanel_Topping.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(922, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 55);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.LightGray;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Arial", 15F);
            this.listView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 17);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(240, 217);
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Click += new System.EventHandler(this.ListView1Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Topping";
            this.columnHeader1.Width = 230;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnConfirm.Location = new System.Drawing.Point(685, 12);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(153, 112);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "Submit";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirmClick);
            // 
            // gbSelectTopping
            // 
            this.gbSelectTopping.Controls.Add(this.listView1);
            this.gbSelectTopping.Location = new System.Drawing.Point(3, 135);
            this.gbSelectTopping.Name = "gbSelectTopping";
            this.gbSelectTopping.Size = new System.Drawing.Size(246, 237);
            this.gbSelectTopping.TabIndex = 17;
            this.gbSelectTopping.TabStop = false;
            this.gbSelectTopping.Text = "Topping Detail";
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnMore.ForeColor = System.Drawing.Color.Gold;
            this.btnMore.Location = new System.Drawing.Point(594, 12);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(85, 55);
            this.btnMore.TabIndex = 19;
            this.btnMore.Text = "More";
            this.btnMore.UseVisualStyleBackColor = false;
            this.btnMore.Click += new System.EventHandler(this.BtnMoreClick);
            // 
            // btnLess
            // 
            this.btnLess.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnLess.ForeColor = System.Drawing.Color.Gold;
            this.btnLess.Location = new System.Drawing.Point(594, 69);
            this.btnLess.Name = "btnLess";
            this.btnLess.Size = new System.Drawing.Size(85, 55);
            this.btnLess.TabIndex = 20;
            this.btnLess.Text = "Less";
            this.btnLess.UseVisualStyleBackColor = false;
            this.btnLess.Click += new System.EventHandler(this.BtnLessClick);
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Location = new System.Drawing.Point(873, 70);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(47, 12);
            this.lbPrice.TabIndex = 37;
            this.lbPrice.Text = "lbPrice";
            // 
            // flowLayoutPanel_Type
            // 
            this.flowLayoutPanel_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Type.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel_Type.Name = "flowLayoutPanel_Type";
            this.flowLayoutPanel_Type.Size = new System.Drawing.Size(399, 217);
            this.flowLayoutPanel_Type.TabIndex = 0;
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.flowLayoutPanel_Type);
            this.gbType.Location = new System.Drawing.Point(612, 135);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(405, 237);
            this.gbType.TabIndex = 39;
            this.gbType.TabStop = false;
            this.gbType.Text = "Set Deli";
            // 
            // btPrint
            // 
            this.btPrint.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btPrint.ForeColor = System.Drawing.Color.Gold;
            this.btPrint.Location = new System.Drawing.Point(503, 69);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(85, 55);
            this.btPrint.TabIndex = 40;
            this.btPrint.Text = "Set Printer";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new System.EventHandler(this.BtPrintClick);
            // 
            // btClear
            // 
            this.btClear.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btClear.ForeColor = System.Drawing.Color.Gold;
            this.btClear.Location = new System.Drawing.Point(503, 12);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(85, 55);
            this.btClear.TabIndex = 41;
            this.btClear.Text = "Clear Set";
            this.btClear.UseVisualStyleBackColor = false;
            this.btClear.Click += new System.EventHandler(this.BtClearClick);
            // 
            // btHistory
            // 
            this.btHistory.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btHistory.ForeColor = System.Drawing.Color.Gold;
            this.btHistory.Location = new System.Drawing.Point(412, 12);
            this.btHistory.Name = "btHistory";
            this.btHistory.Size = new System.Drawing.Size(85, 55);
            this.btHistory.TabIndex = 42;
            this.btHistory.Text = "Load History";
            this.btHistory.UseVisualStyleBackColor = false;
            this.btHistory.Click += new System.EventHandler(this.BtHistoryClick);
            // 
            // lbCalorie
            // 
            this.lbCalorie.AutoSize = true;
            this.lbCalorie.Location = new System.Drawing.Point(873, 104);
            this.lbCalorie.Name = "lbCalorie";
            this.lbCalorie.Size = new System.Drawing.Size(59, 12);
            this.lbCalorie.TabIndex = 43;
            this.lbCalorie.Text = "lbCalorie";
            // 
            // btDish
            // 
            this.btDish.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btDish.ForeColor = System.Drawing.Color.Gold;
            this.btDish.Location = new System.Drawing.Point(412, 70);
            this.btDish.Name = "btDish";
            this.btDish.Size = new System.Drawing.Size(85, 55);
            this.btDish.TabIndex = 42;
            this.btDish.Text = "Load Dish";
            this.btDish.UseVisualStyleBackColor = false;
            this.btDish.Click += new System.EventHandler(this.BtDishClick);
            // 
            // gbComment
            // 
            this.gbComment.Controls.Add(this.flowLayoutPanel_Comment);
            this.gbComment.Location = new System.Drawing.Point(4, 378);
            this.gbComment.Name = "gbComment";
            this.gbComment.Size = new System.Drawing.Size(506, 383);
            this.gbComment.TabIndex = 44;
            this.gbComment.TabStop = false;
            this.gbComment.Text = "Comment";
            // 
            // flowLayoutPanel_Comment
            // 
            this.flowLayoutPanel_Comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Comment.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel_Comment.Name = "flowLayoutPanel_Comment";
            this.flowLayoutPanel_Comment.Size = new System.Drawing.Size(500, 363);
            this.flowLayoutPanel_Comment.TabIndex = 0;
            // 
            // gbSelectComment
            // 
            this.gbSelectComment.Controls.Add(this.listView2);
            this.gbSelectComment.Location = new System.Drawing.Point(252, 135);
            this.gbSelectComment.Name = "gbSelectComment";
            this.gbSelectComment.Size = new System.Drawing.Size(354, 237);
            this.gbSelectComment.TabIndex = 45;
            this.gbSelectComment.TabStop = false;
            this.gbSelectComment.Text = "Comment Detail";
            // 
            // listView2
            // 
            this.listView2.BackColor = System.Drawing.Color.LightGray;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.Font = new System.Drawing.Font("Arial", 15F);
            this.listView2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listView2.FullRowSelect = true;
            this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView2.Location = new System.Drawing.Point(3, 17);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(348, 217);
            this.listView2.TabIndex = 9;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.Click += new System.EventHandler(this.ListView2Click);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Comment";
            this.columnHeader3.Width = 190;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Price";
            this.columnHeader4.Width = 75;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Calorie";
            this.columnHeader5.Width = 75;
            // 
            // DeliForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.gbSelectComment);
            this.Controls.Add(this.gbComment);
            this.Controls.Add(this.lbCalorie);
            this.Controls.Add(this.btDish);
            this.Controls.Add(this.btHistory);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.gbSize);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.gbTopping);
            this.Controls.Add(this.btnLess);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.gbSelectTopping);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DeliForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.DeliFormShown);
            this.gbSize.ResumeLayout(false);
            this.gbTopping.ResumeLayout(false);
            this.gbSelectTopping.ResumeLayout(false);
            this.gbType.ResumeLayout(false);
            this.gbComment.ResumeLayout(false);
            this.gbSelectComment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }



    }
}
