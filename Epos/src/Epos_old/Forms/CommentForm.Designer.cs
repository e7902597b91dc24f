namespace Epos_old.Forms
{
    partial class CommentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnAC1;
        private System.Windows.Forms.Button btnAC2;
        private System.Windows.Forms.Button btnAC5;
        private System.Windows.Forms.Button btnAC3;
        private System.Windows.Forms.Button btnAC4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel Panel_Comment;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFin;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.FlowLayoutPanel panel_Action;
        private System.Windows.Forms.Button btnOne;
        private System.Windows.Forms.Button btnSubQ;
        private System.Windows.Forms.Button btnAddQ;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbQTY;
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.Button btnPrice;
        private EposControl.SoftKeyBoard softKeyBoard1;
        private System.Windows.Forms.GroupBox gbTempComment;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Label lbPrice;
        private EposControl.STextBox tbPrice;
        private System.Windows.Forms.Label lbCName;
        private EposControl.STextBox tbCName;
        private System.Windows.Forms.Label lbEName;
        private EposControl.STextBox tbEName;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Label lbCalorie;
        private EposControl.STextBox tbCalorie;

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
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnAC1 = new System.Windows.Forms.Button();
            this.btnAC2 = new System.Windows.Forms.Button();
            this.btnAC5 = new System.Windows.Forms.Button();
            this.btnAC3 = new System.Windows.Forms.Button();
            this.btnAC4 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Panel_Comment = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFin = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.panel_Action = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOne = new System.Windows.Forms.Button();
            this.btnSubQ = new System.Windows.Forms.Button();
            this.btnAddQ = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbQTY = new System.Windows.Forms.Label();
            this.lbtitle = new System.Windows.Forms.Label();
            this.btnPrice = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.gbTempComment = new System.Windows.Forms.GroupBox();
            this.btClear = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.lbPrice = new System.Windows.Forms.Label();
            this.tbPrice = new EposControl.STextBox();
            this.lbCName = new System.Windows.Forms.Label();
            this.tbCName = new EposControl.STextBox();
            this.lbEName = new System.Windows.Forms.Label();
            this.tbEName = new EposControl.STextBox();
            this.lbCalorie = new System.Windows.Forms.Label();
            this.tbCalorie = new EposControl.STextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_Action.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbTempComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(93, 483);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 45);
            this.btnPrev.TabIndex = 14;
            this.btnPrev.Text = "PREV PAGE";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(12, 483);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 45);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = "NEXT PAGE";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnAC1
            // 
            this.btnAC1.Location = new System.Drawing.Point(3, 3);
            this.btnAC1.Name = "btnAC1";
            this.btnAC1.Size = new System.Drawing.Size(75, 45);
            this.btnAC1.TabIndex = 16;
            this.btnAC1.UseVisualStyleBackColor = true;
            this.btnAC1.Click += new System.EventHandler(this.AcClick);
            // 
            // btnAC2
            // 
            this.btnAC2.Location = new System.Drawing.Point(3, 54);
            this.btnAC2.Name = "btnAC2";
            this.btnAC2.Size = new System.Drawing.Size(75, 45);
            this.btnAC2.TabIndex = 17;
            this.btnAC2.UseVisualStyleBackColor = true;
            this.btnAC2.Click += new System.EventHandler(this.AcClick);
            // 
            // btnAC5
            // 
            this.btnAC5.Location = new System.Drawing.Point(3, 207);
            this.btnAC5.Name = "btnAC5";
            this.btnAC5.Size = new System.Drawing.Size(75, 45);
            this.btnAC5.TabIndex = 18;
            this.btnAC5.UseVisualStyleBackColor = true;
            this.btnAC5.Click += new System.EventHandler(this.AcClick);
            // 
            // btnAC3
            // 
            this.btnAC3.Location = new System.Drawing.Point(3, 105);
            this.btnAC3.Name = "btnAC3";
            this.btnAC3.Size = new System.Drawing.Size(75, 45);
            this.btnAC3.TabIndex = 19;
            this.btnAC3.UseVisualStyleBackColor = true;
            this.btnAC3.Click += new System.EventHandler(this.AcClick);
            // 
            // btnAC4
            // 
            this.btnAC4.Location = new System.Drawing.Point(3, 156);
            this.btnAC4.Name = "btnAC4";
            this.btnAC4.Size = new System.Drawing.Size(75, 45);
            this.btnAC4.TabIndex = 20;
            this.btnAC4.UseVisualStyleBackColor = true;
            this.btnAC4.Click += new System.EventHandler(this.AcClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Panel_Comment);
            this.groupBox1.Location = new System.Drawing.Point(12, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 381);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // Panel_Comment
            // 
            this.Panel_Comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Comment.Location = new System.Drawing.Point(3, 17);
            this.Panel_Comment.Name = "Panel_Comment";
            this.Panel_Comment.Size = new System.Drawing.Size(600, 361);
            this.Panel_Comment.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Location = new System.Drawing.Point(709, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(307, 381);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.LightGray;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Arial", 12F);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(3, 17);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(301, 361);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListView1MouseClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "index";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Comment";
            this.columnHeader1.Width = 220;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Cost";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 65;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(885, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 60);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnFin
            // 
            this.btnFin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnFin.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFin.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnFin.Location = new System.Drawing.Point(734, 9);
            this.btnFin.Name = "btnFin";
            this.btnFin.Size = new System.Drawing.Size(120, 60);
            this.btnFin.TabIndex = 26;
            this.btnFin.Text = "Save";
            this.btnFin.UseVisualStyleBackColor = false;
            this.btnFin.Click += new System.EventHandler(this.BtnFinClick);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(621, 429);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(79, 45);
            this.btnDel.TabIndex = 27;
            this.btnDel.Text = "Delete Comment";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.BtnDelClick);
            // 
            // panel_Action
            // 
            this.panel_Action.Controls.Add(this.btnAC1);
            this.panel_Action.Controls.Add(this.btnAC2);
            this.panel_Action.Controls.Add(this.btnAC3);
            this.panel_Action.Controls.Add(this.btnAC4);
            this.panel_Action.Controls.Add(this.btnAC5);
            this.panel_Action.Location = new System.Drawing.Point(621, 96);
            this.panel_Action.Name = "panel_Action";
            this.panel_Action.Size = new System.Drawing.Size(82, 276);
            this.panel_Action.TabIndex = 29;
            // 
            // btnOne
            // 
            this.btnOne.Location = new System.Drawing.Point(24, 21);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(75, 45);
            this.btnOne.TabIndex = 31;
            this.btnOne.Text = "1";
            this.btnOne.UseVisualStyleBackColor = true;
            this.btnOne.Click += new System.EventHandler(this.BtnOneClick);
            // 
            // btnSubQ
            // 
            this.btnSubQ.Location = new System.Drawing.Point(103, 21);
            this.btnSubQ.Name = "btnSubQ";
            this.btnSubQ.Size = new System.Drawing.Size(75, 45);
            this.btnSubQ.TabIndex = 32;
            this.btnSubQ.Text = "-";
            this.btnSubQ.UseVisualStyleBackColor = true;
            this.btnSubQ.Click += new System.EventHandler(this.BtnSubQClick);
            // 
            // btnAddQ
            // 
            this.btnAddQ.Location = new System.Drawing.Point(249, 21);
            this.btnAddQ.Name = "btnAddQ";
            this.btnAddQ.Size = new System.Drawing.Size(75, 45);
            this.btnAddQ.TabIndex = 33;
            this.btnAddQ.Text = "+";
            this.btnAddQ.UseVisualStyleBackColor = true;
            this.btnAddQ.Click += new System.EventHandler(this.BtnAddQClick);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(330, 21);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(75, 45);
            this.btnAll.TabIndex = 34;
            this.btnAll.Text = "All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbQTY);
            this.groupBox3.Controls.Add(this.btnAll);
            this.groupBox3.Controls.Add(this.btnSubQ);
            this.groupBox3.Controls.Add(this.btnAddQ);
            this.groupBox3.Controls.Add(this.btnOne);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(430, 81);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Operate Dish Quantity";
            // 
            // lbQTY
            // 
            this.lbQTY.AutoSize = true;
            this.lbQTY.Font = new System.Drawing.Font("Arial", 18F);
            this.lbQTY.Location = new System.Drawing.Point(199, 26);
            this.lbQTY.Name = "lbQTY";
            this.lbQTY.Size = new System.Drawing.Size(25, 27);
            this.lbQTY.TabIndex = 35;
            this.lbQTY.Text = "1";
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.Font = new System.Drawing.Font("Arial", 16F);
            this.lbtitle.Location = new System.Drawing.Point(581, 28);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(106, 25);
            this.lbtitle.TabIndex = 36;
            this.lbtitle.Text = "Comment";
            // 
            // btnPrice
            // 
            this.btnPrice.Location = new System.Drawing.Point(621, 378);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(79, 45);
            this.btnPrice.TabIndex = 39;
            this.btnPrice.Text = "Edit Price";
            this.btnPrice.UseVisualStyleBackColor = true;
            this.btnPrice.Click += new System.EventHandler(this.BtnPriceClick);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(36, 564);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(940, 195);
            this.softKeyBoard1.TabIndex = 43;
            // 
            // gbTempComment
            // 
            this.gbTempComment.Controls.Add(this.lbCalorie);
            this.gbTempComment.Controls.Add(this.tbCalorie);
            this.gbTempComment.Controls.Add(this.btClear);
            this.gbTempComment.Controls.Add(this.btAdd);
            this.gbTempComment.Controls.Add(this.lbPrice);
            this.gbTempComment.Controls.Add(this.tbPrice);
            this.gbTempComment.Controls.Add(this.lbCName);
            this.gbTempComment.Controls.Add(this.tbCName);
            this.gbTempComment.Controls.Add(this.lbEName);
            this.gbTempComment.Controls.Add(this.tbEName);
            this.gbTempComment.Location = new System.Drawing.Point(174, 483);
            this.gbTempComment.Name = "gbTempComment";
            this.gbTempComment.Size = new System.Drawing.Size(802, 77);
            this.gbTempComment.TabIndex = 44;
            this.gbTempComment.TabStop = false;
            this.gbTempComment.Text = "Add temp comment";
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(717, 14);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 45);
            this.btClear.TabIndex = 8;
            this.btClear.Text = "Clear";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.BtClearClick);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(632, 14);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 45);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.BtAddClick);
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Location = new System.Drawing.Point(361, 29);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(35, 12);
            this.lbPrice.TabIndex = 6;
            this.lbPrice.Text = "Price";
            // 
            // tbPrice
            // 
            this.tbPrice.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPrice.Location = new System.Drawing.Point(402, 19);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(81, 30);
            this.tbPrice.TabIndex = 5;
            // 
            // lbCName
            // 
            this.lbCName.AutoSize = true;
            this.lbCName.Location = new System.Drawing.Point(185, 29);
            this.lbCName.Name = "lbCName";
            this.lbCName.Size = new System.Drawing.Size(83, 12);
            this.lbCName.TabIndex = 4;
            this.lbCName.Text = "Chinese Name:";
            // 
            // tbCName
            // 
            this.tbCName.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCName.Location = new System.Drawing.Point(274, 20);
            this.tbCName.Name = "tbCName";
            this.tbCName.Size = new System.Drawing.Size(81, 30);
            this.tbCName.TabIndex = 3;
            this.tbCName.TextChanged += new System.EventHandler(this.TbNameTextChanged);
            // 
            // lbEName
            // 
            this.lbEName.AutoSize = true;
            this.lbEName.Location = new System.Drawing.Point(8, 29);
            this.lbEName.Name = "lbEName";
            this.lbEName.Size = new System.Drawing.Size(83, 12);
            this.lbEName.TabIndex = 2;
            this.lbEName.Text = "English Name:";
            // 
            // tbEName
            // 
            this.tbEName.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbEName.Location = new System.Drawing.Point(97, 20);
            this.tbEName.Name = "tbEName";
            this.tbEName.Size = new System.Drawing.Size(81, 30);
            this.tbEName.TabIndex = 0;
            this.tbEName.TextChanged += new System.EventHandler(this.TbNameTextChanged);
            // 
            // lbCalorie
            // 
            this.lbCalorie.AutoSize = true;
            this.lbCalorie.Location = new System.Drawing.Point(494, 29);
            this.lbCalorie.Name = "lbCalorie";
            this.lbCalorie.Size = new System.Drawing.Size(47, 12);
            this.lbCalorie.TabIndex = 10;
            this.lbCalorie.Text = "Calorie";
            // 
            // tbCalorie
            // 
            this.tbCalorie.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCalorie.Location = new System.Drawing.Point(545, 19);
            this.tbCalorie.Name = "tbCalorie";
            this.tbCalorie.Size = new System.Drawing.Size(81, 30);
            this.tbCalorie.TabIndex = 9;
            // 
            // CommentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.gbTempComment);
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnPrice);
            this.Controls.Add(this.lbtitle);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel_Action);
            this.Controls.Add(this.btnFin);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CommentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel_Action.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbTempComment.ResumeLayout(false);
            this.gbTempComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        #endregion
    }
}
