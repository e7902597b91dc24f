namespace Table.Forms
{
    partial class TableSet
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnArea = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTabName = new System.Windows.Forms.TextBox();
            this.txtTabCapacity = new System.Windows.Forms.TextBox();
            this.labTabX = new System.Windows.Forms.Label();
            this.labTabY = new System.Windows.Forms.Label();
            this.labTabWidth = new System.Windows.Forms.Label();
            this.labTabHeight = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pbTable = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTabAdd = new System.Windows.Forms.Button();
            this.btnTabDelete = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picBoxShape = new System.Windows.Forms.PictureBox();
            this.btnShape = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxShape)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnArea);
            this.groupBox2.Location = new System.Drawing.Point(9, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(896, 66);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Area";
            // 
            // pnArea
            // 
            this.pnArea.ColumnCount = 8;
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.pnArea.Location = new System.Drawing.Point(15, 15);
            this.pnArea.Margin = new System.Windows.Forms.Padding(0);
            this.pnArea.Name = "pnArea";
            this.pnArea.RowCount = 1;
            this.pnArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.pnArea.Size = new System.Drawing.Size(835, 42);
            this.pnArea.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Table Name :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(232, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Capacity :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(433, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "X :";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(518, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Y :";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(597, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "Width :";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(701, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "Height :";
            this.label6.Visible = false;
            // 
            // txtTabName
            // 
            this.txtTabName.Location = new System.Drawing.Point(105, 95);
            this.txtTabName.Name = "txtTabName";
            this.txtTabName.Size = new System.Drawing.Size(100, 21);
            this.txtTabName.TabIndex = 9;
            this.txtTabName.TextChanged += new System.EventHandler(this.txtTabName_TextChanged);
            // 
            // txtTabCapacity
            // 
            this.txtTabCapacity.Location = new System.Drawing.Point(306, 95);
            this.txtTabCapacity.Name = "txtTabCapacity";
            this.txtTabCapacity.Size = new System.Drawing.Size(100, 21);
            this.txtTabCapacity.TabIndex = 10;
            this.txtTabCapacity.TextChanged += new System.EventHandler(this.txtTabCapacity_TextChanged);
            // 
            // labTabX
            // 
            this.labTabX.AutoSize = true;
            this.labTabX.Location = new System.Drawing.Point(466, 98);
            this.labTabX.Name = "labTabX";
            this.labTabX.Size = new System.Drawing.Size(23, 12);
            this.labTabX.TabIndex = 11;
            this.labTabX.Text = "100";
            this.labTabX.Visible = false;
            // 
            // labTabY
            // 
            this.labTabY.AutoSize = true;
            this.labTabY.Location = new System.Drawing.Point(553, 98);
            this.labTabY.Name = "labTabY";
            this.labTabY.Size = new System.Drawing.Size(23, 12);
            this.labTabY.TabIndex = 12;
            this.labTabY.Text = "100";
            this.labTabY.Visible = false;
            // 
            // labTabWidth
            // 
            this.labTabWidth.AutoSize = true;
            this.labTabWidth.Location = new System.Drawing.Point(656, 98);
            this.labTabWidth.Name = "labTabWidth";
            this.labTabWidth.Size = new System.Drawing.Size(17, 12);
            this.labTabWidth.TabIndex = 13;
            this.labTabWidth.Text = "50";
            this.labTabWidth.Visible = false;
            // 
            // labTabHeight
            // 
            this.labTabHeight.AutoSize = true;
            this.labTabHeight.Location = new System.Drawing.Point(760, 98);
            this.labTabHeight.Name = "labTabHeight";
            this.labTabHeight.Size = new System.Drawing.Size(17, 12);
            this.labTabHeight.TabIndex = 14;
            this.labTabHeight.Text = "50";
            this.labTabHeight.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pbTable);
            this.groupBox3.Location = new System.Drawing.Point(9, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(896, 598);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Table";
            // 
            // pbTable
            // 
            this.pbTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbTable.Location = new System.Drawing.Point(3, 17);
            this.pbTable.Name = "pbTable";
            this.pbTable.Size = new System.Drawing.Size(890, 578);
            this.pbTable.TabIndex = 1;
            this.pbTable.TabStop = false;
            this.pbTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbTableMouseDown);
            this.pbTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PbTableKeyDown);
            this.pbTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PbTableMouseUp);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(914, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 42;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnTabAdd
            // 
            this.btnTabAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnTabAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.btnTabAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTabAdd.Location = new System.Drawing.Point(914, 89);
            this.btnTabAdd.Name = "btnTabAdd";
            this.btnTabAdd.Size = new System.Drawing.Size(92, 50);
            this.btnTabAdd.TabIndex = 46;
            this.btnTabAdd.Text = "Add Table";
            this.btnTabAdd.UseVisualStyleBackColor = true;
            this.btnTabAdd.Click += new System.EventHandler(this.BtnTabAddClick);
            // 
            // btnTabDelete
            // 
            this.btnTabDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnTabDelete.Font = new System.Drawing.Font("宋体", 9F);
            this.btnTabDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTabDelete.Location = new System.Drawing.Point(914, 153);
            this.btnTabDelete.Name = "btnTabDelete";
            this.btnTabDelete.Size = new System.Drawing.Size(92, 50);
            this.btnTabDelete.TabIndex = 48;
            this.btnTabDelete.Text = "Del Table";
            this.btnTabDelete.UseVisualStyleBackColor = true;
            this.btnTabDelete.Click += new System.EventHandler(this.BtnTabDeleteClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Silver;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(914, 221);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 45);
            this.btnOK.TabIndex = 51;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picBoxShape
            // 
            this.picBoxShape.Location = new System.Drawing.Point(921, 456);
            this.picBoxShape.Name = "picBoxShape";
            this.picBoxShape.Size = new System.Drawing.Size(80, 80);
            this.picBoxShape.TabIndex = 52;
            this.picBoxShape.TabStop = false;
            this.picBoxShape.Visible = false;
            // 
            // btnShape
            // 
            this.btnShape.BackColor = System.Drawing.Color.Silver;
            this.btnShape.Font = new System.Drawing.Font("宋体", 9F);
            this.btnShape.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnShape.Location = new System.Drawing.Point(794, 79);
            this.btnShape.Name = "btnShape";
            this.btnShape.Size = new System.Drawing.Size(92, 50);
            this.btnShape.TabIndex = 53;
            this.btnShape.Text = "Circel";
            this.btnShape.UseVisualStyleBackColor = false;
            this.btnShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // TableSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnShape);
            this.Controls.Add(this.picBoxShape);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTabDelete);
            this.Controls.Add(this.btnTabAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.labTabHeight);
            this.Controls.Add(this.labTabWidth);
            this.Controls.Add(this.labTabY);
            this.Controls.Add(this.labTabX);
            this.Controls.Add(this.txtTabCapacity);
            this.Controls.Add(this.txtTabName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TableSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxShape)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel pnArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTabName;
        private System.Windows.Forms.TextBox txtTabCapacity;
        private System.Windows.Forms.Label labTabX;
        private System.Windows.Forms.Label labTabY;
        private System.Windows.Forms.Label labTabWidth;
        private System.Windows.Forms.Label labTabHeight;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pbTable;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnTabAdd;
        private System.Windows.Forms.Button btnTabDelete;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox picBoxShape;
        private System.Windows.Forms.Button btnShape;
    }
}
