namespace Table.Forms
{
    partial class TableMainFormNew
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_omf != null)
            {
                _omf.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labTotal = new System.Windows.Forms.Label();
            this.btnTotal = new System.Windows.Forms.Button();
            this.labBusy = new System.Windows.Forms.Label();
            this.labFree = new System.Windows.Forms.Label();
            this.btnBusy = new System.Windows.Forms.Button();
            this.btnFree = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnArea = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pbTable = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTableSet = new System.Windows.Forms.Button();
            this.btnAreaSet = new System.Windows.Forms.Button();
            this.btnRecall = new System.Windows.Forms.Button();
            this.btnTakeAway = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnDrawControl = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.btnWebOrder = new System.Windows.Forms.Button();
            this.btRecharge = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTable)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labTotal);
            this.groupBox1.Controls.Add(this.btnTotal);
            this.groupBox1.Controls.Add(this.labBusy);
            this.groupBox1.Controls.Add(this.labFree);
            this.groupBox1.Controls.Add(this.btnBusy);
            this.groupBox1.Controls.Add(this.btnFree);
            this.groupBox1.Location = new System.Drawing.Point(9, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(896, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Table Statu";
            // 
            // labTotal
            // 
            this.labTotal.AutoSize = true;
            this.labTotal.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.labTotal.Location = new System.Drawing.Point(381, 29);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(15, 14);
            this.labTotal.TabIndex = 6;
            this.labTotal.Text = "0";
            // 
            // btnTotal
            // 
            this.btnTotal.Location = new System.Drawing.Point(276, 14);
            this.btnTotal.Name = "btnTotal";
            this.btnTotal.Size = new System.Drawing.Size(90, 40);
            this.btnTotal.TabIndex = 5;
            this.btnTotal.Text = "TOTAL";
            this.btnTotal.UseVisualStyleBackColor = true;
            this.btnTotal.Click += new System.EventHandler(this.BtnTotalClick);
            // 
            // labBusy
            // 
            this.labBusy.AutoSize = true;
            this.labBusy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.labBusy.Location = new System.Drawing.Point(248, 30);
            this.labBusy.Name = "labBusy";
            this.labBusy.Size = new System.Drawing.Size(15, 14);
            this.labBusy.TabIndex = 4;
            this.labBusy.Text = "0";
            // 
            // labFree
            // 
            this.labFree.AutoSize = true;
            this.labFree.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFree.Location = new System.Drawing.Point(117, 30);
            this.labFree.Name = "labFree";
            this.labFree.Size = new System.Drawing.Size(15, 14);
            this.labFree.TabIndex = 3;
            this.labFree.Text = "0";
            // 
            // btnBusy
            // 
            this.btnBusy.Location = new System.Drawing.Point(145, 15);
            this.btnBusy.Name = "btnBusy";
            this.btnBusy.Size = new System.Drawing.Size(90, 40);
            this.btnBusy.TabIndex = 2;
            this.btnBusy.Text = "BUSY";
            this.btnBusy.UseVisualStyleBackColor = true;
            this.btnBusy.Click += new System.EventHandler(this.BtnBusyClick);
            // 
            // btnFree
            // 
            this.btnFree.Location = new System.Drawing.Point(15, 15);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(90, 40);
            this.btnFree.TabIndex = 1;
            this.btnFree.Text = "FREE";
            this.btnFree.UseVisualStyleBackColor = true;
            this.btnFree.Click += new System.EventHandler(this.BtnFreeClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnArea);
            this.groupBox2.Location = new System.Drawing.Point(9, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(896, 66);
            this.groupBox2.TabIndex = 1;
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
            this.pnArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnArea.Size = new System.Drawing.Size(835, 42);
            this.pnArea.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pbTable);
            this.groupBox3.Location = new System.Drawing.Point(9, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(896, 598);
            this.groupBox3.TabIndex = 2;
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
            this.pbTable.Click += new System.EventHandler(this.PbTableClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(914, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 39;
            this.btnClose.Text = "Exit";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnTableSet
            // 
            this.btnTableSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnTableSet.Font = new System.Drawing.Font("宋体", 9F);
            this.btnTableSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTableSet.Location = new System.Drawing.Point(914, 119);
            this.btnTableSet.Name = "btnTableSet";
            this.btnTableSet.Size = new System.Drawing.Size(92, 50);
            this.btnTableSet.TabIndex = 40;
            this.btnTableSet.Text = "Table Set";
            this.btnTableSet.UseVisualStyleBackColor = true;
            this.btnTableSet.Click += new System.EventHandler(this.BtnTableSetClick);
            // 
            // btnAreaSet
            // 
            this.btnAreaSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnAreaSet.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAreaSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAreaSet.Location = new System.Drawing.Point(914, 63);
            this.btnAreaSet.Name = "btnAreaSet";
            this.btnAreaSet.Size = new System.Drawing.Size(92, 50);
            this.btnAreaSet.TabIndex = 41;
            this.btnAreaSet.Text = "Area Set";
            this.btnAreaSet.UseVisualStyleBackColor = true;
            this.btnAreaSet.Click += new System.EventHandler(this.BtnAreaSetClick);
            // 
            // btnRecall
            // 
            this.btnRecall.BackColor = System.Drawing.SystemColors.Control;
            this.btnRecall.Font = new System.Drawing.Font("宋体", 9F);
            this.btnRecall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRecall.Location = new System.Drawing.Point(914, 175);
            this.btnRecall.Name = "btnRecall";
            this.btnRecall.Size = new System.Drawing.Size(92, 50);
            this.btnRecall.TabIndex = 42;
            this.btnRecall.Text = "Recall Order";
            this.btnRecall.UseVisualStyleBackColor = true;
            this.btnRecall.Click += new System.EventHandler(this.BtnRecallClick);
            // 
            // btnTakeAway
            // 
            this.btnTakeAway.BackColor = System.Drawing.SystemColors.Control;
            this.btnTakeAway.Font = new System.Drawing.Font("宋体", 9F);
            this.btnTakeAway.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTakeAway.Location = new System.Drawing.Point(914, 231);
            this.btnTakeAway.Name = "btnTakeAway";
            this.btnTakeAway.Size = new System.Drawing.Size(92, 50);
            this.btnTakeAway.TabIndex = 42;
            this.btnTakeAway.Text = "TakeAway";
            this.btnTakeAway.UseVisualStyleBackColor = true;
            this.btnTakeAway.Click += new System.EventHandler(this.btnTakeAway_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnDrawControl
            // 
            this.btnDrawControl.BackColor = System.Drawing.SystemColors.Control;
            this.btnDrawControl.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDrawControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDrawControl.Location = new System.Drawing.Point(914, 287);
            this.btnDrawControl.Name = "btnDrawControl";
            this.btnDrawControl.Size = new System.Drawing.Size(92, 50);
            this.btnDrawControl.TabIndex = 43;
            this.btnDrawControl.Text = "Cash Drawer";
            this.btnDrawControl.UseVisualStyleBackColor = true;
            this.btnDrawControl.Click += new System.EventHandler(this.btnDrawControl_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 10000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // btnWebOrder
            // 
            this.btnWebOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnWebOrder.Font = new System.Drawing.Font("宋体", 9F);
            this.btnWebOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnWebOrder.Location = new System.Drawing.Point(914, 343);
            this.btnWebOrder.Name = "btnWebOrder";
            this.btnWebOrder.Size = new System.Drawing.Size(92, 50);
            this.btnWebOrder.TabIndex = 44;
            this.btnWebOrder.Text = "Web Order";
            this.btnWebOrder.UseVisualStyleBackColor = true;
            this.btnWebOrder.Visible = false;
            this.btnWebOrder.Click += new System.EventHandler(this.btnWebOrder_Click);
            // 
            // btRecharge
            // 
            this.btRecharge.BackColor = System.Drawing.SystemColors.Control;
            this.btRecharge.Font = new System.Drawing.Font("宋体", 9F);
            this.btRecharge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btRecharge.Location = new System.Drawing.Point(914, 399);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(92, 50);
            this.btRecharge.TabIndex = 45;
            this.btRecharge.Text = "Recharge Card";
            this.btRecharge.UseVisualStyleBackColor = true;
            this.btRecharge.Visible = false;
            this.btRecharge.Click += new System.EventHandler(this.btRecharge_Click);
            // 
            // TableMainFormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.btnWebOrder);
            this.Controls.Add(this.btnDrawControl);
            this.Controls.Add(this.btnTakeAway);
            this.Controls.Add(this.btnRecall);
            this.Controls.Add(this.btnAreaSet);
            this.Controls.Add(this.btnTableSet);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableMainFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TableMainFormNew_FormClosed);
            this.Load += new System.EventHandler(this.TableMainFormNew_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTable)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.Button btnBusy;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnTableSet;
        private System.Windows.Forms.Button btnAreaSet;
        private System.Windows.Forms.PictureBox pbTable;
        private System.Windows.Forms.TableLayoutPanel pnArea;
        private System.Windows.Forms.Label labBusy;
        private System.Windows.Forms.Label labFree;
        private System.Windows.Forms.Button btnTotal;
        private System.Windows.Forms.Label labTotal;
        private System.Windows.Forms.Button btnRecall;
        private System.Windows.Forms.Button btnTakeAway;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnDrawControl;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Button btnWebOrder;
        private System.Windows.Forms.Button btRecharge;
    }
}
