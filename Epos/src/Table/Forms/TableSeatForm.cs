/*
 * Builds the seat-selection dialog's layout and wires the Close, OK, Up, Down and Load handlers;
 * Dispose releases the component container.
 */
namespace Table.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Epos.DAL.Bean;
    using Epos.DAL.Biz;
    using Epos.DAL.Common;

    using EposControl;

    /// <summary>
    /// TableSeatForm
    /// </summary>
    public partial class TableSeatForm
    {
        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// gbTable and gbCurrentSeat cover the same top area, and InitForm shows just one of them;
        /// flpTable is 542 pixels tall, the height BindTable uses to decide when to show the Up and
        /// Down buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.gbTable = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.flpSeat = new FlowLayoutPanel();
            this.lblCurrentTable = new Label();
            this.label3 = new Label();
            this.lblCurrentArea = new Label();
            this.label1 = new Label();
            this.gbArea = new GroupBox();
            this.tlpArea = new TableLayoutPanel();
            this.flpTable = new FlowLayoutPanel();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.btnOK = new Button();
            this.flpCurrentSeat = new FlowLayoutPanel();
            this.gbCurrentSeat = new GroupBox();
            this.gbTable.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbArea.SuspendLayout();
            this.gbCurrentSeat.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Red;
            this.btnClose.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = SystemColors.ActiveCaptionText;
            this.btnClose.Location = new Point(914, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(92, 45);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += this.BtnCloseClick;
            // 
            // gbTable
            // 
            this.gbTable.Controls.Add(this.groupBox1);
            this.gbTable.Controls.Add(this.lblCurrentTable);
            this.gbTable.Controls.Add(this.label3);
            this.gbTable.Controls.Add(this.lblCurrentArea);
            this.gbTable.Controls.Add(this.label1);
            this.gbTable.Location = new Point(12, 6);
            this.gbTable.Name = "gbTable";
            this.gbTable.Size = new Size(896, 127);
            this.gbTable.TabIndex = 7;
            this.gbTable.TabStop = false;
            this.gbTable.Text = "Current Table";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flpSeat);
            this.groupBox1.Location = new Point(6, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(884, 84);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Seat No";
            // 
            // flpSeat
            // 
            this.flpSeat.AutoScroll = true;
            this.flpSeat.Location = new Point(8, 20);
            this.flpSeat.Name = "flpSeat";
            this.flpSeat.Size = new Size(870, 58);
            this.flpSeat.TabIndex = 0;
            // 
            // lblCurrentTable
            // 
            this.lblCurrentTable.AutoSize = true;
            this.lblCurrentTable.Location = new Point(261, 21);
            this.lblCurrentTable.Name = "lblCurrentTable";
            this.lblCurrentTable.Size = new Size(41, 12);
            this.lblCurrentTable.TabIndex = 0;
            this.lblCurrentTable.Text = "table1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(172, 21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Table Name : ";
            // 
            // lblCurrentArea
            // 
            this.lblCurrentArea.AutoSize = true;
            this.lblCurrentArea.Location = new Point(65, 21);
            this.lblCurrentArea.Name = "lblCurrentArea";
            this.lblCurrentArea.Size = new Size(35, 12);
            this.lblCurrentArea.TabIndex = 0;
            this.lblCurrentArea.Text = "Area1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Area : ";
            // 
            // gbArea
            // 
            this.gbArea.Controls.Add(this.tlpArea);
            this.gbArea.Location = new Point(12, 139);
            this.gbArea.Name = "gbArea";
            this.gbArea.Size = new Size(896, 63);
            this.gbArea.TabIndex = 7;
            this.gbArea.TabStop = false;
            this.gbArea.Text = "Area";
            // 
            // tlpArea
            // 
            this.tlpArea.ColumnCount = 8;
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tlpArea.Location = new Point(12, 14);
            this.tlpArea.Margin = new Padding(0);
            this.tlpArea.Name = "tlpArea";
            this.tlpArea.RowCount = 1;
            this.tlpArea.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpArea.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpArea.Size = new Size(760, 42);
            this.tlpArea.TabIndex = 2;
            // 
            // flpTable
            // 
            this.flpTable.AutoScroll = true;
            this.flpTable.Location = new Point(12, 208);
            this.flpTable.Name = "flpTable";
            this.flpTable.Size = new Size(896, 542);
            this.flpTable.TabIndex = 8;
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(914, 563);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(92, 50);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Down";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += this.BtnNextClick;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(914, 336);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(92, 50);
            this.btnPrev.TabIndex = 9;
            this.btnPrev.Text = "Up";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += this.BtnPrevClick;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Green;
            this.btnOK.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = SystemColors.ActiveCaptionText;
            this.btnOK.Location = new Point(914, 63);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(92, 45);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += this.BtnOkClick;
            // 
            // flpCurrentSeat
            // 
            this.flpCurrentSeat.AutoScroll = true;
            this.flpCurrentSeat.Location = new Point(7, 21);
            this.flpCurrentSeat.Name = "flpCurrentSeat";
            this.flpCurrentSeat.Size = new Size(883, 103);
            this.flpCurrentSeat.TabIndex = 0;
            // 
            // gbCurrentSeat
            // 
            this.gbCurrentSeat.Controls.Add(this.flpCurrentSeat);
            this.gbCurrentSeat.Location = new Point(12, 3);
            this.gbCurrentSeat.Name = "gbCurrentSeat";
            this.gbCurrentSeat.Size = new Size(896, 130);
            this.gbCurrentSeat.TabIndex = 17;
            this.gbCurrentSeat.TabStop = false;
            this.gbCurrentSeat.Text = "Current Seat";
            // 
            // TableSeatForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.gbCurrentSeat);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.flpTable);
            this.Controls.Add(this.gbArea);
            this.Controls.Add(this.gbTable);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableSeatForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.WindowState = FormWindowState.Maximized;
            this.Load += this.TableSeatFormLoad;
            this.gbTable.ResumeLayout(false);
            this.gbTable.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.gbArea.ResumeLayout(false);
            this.gbCurrentSeat.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Button btnClose;
        private GroupBox gbTable;
        private GroupBox gbArea;
        private FlowLayoutPanel flpTable;
        private TableLayoutPanel tlpArea;
        private Button btnNext;
        private Button btnPrev;
        private Button btnOK;

        /// <summary>
        /// Starts as null, which is why Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;
        private Label lblCurrentTable;
        private Label label3;
        private Label lblCurrentArea;
        private Label label1;
        private GroupBox groupBox1;
        private FlowLayoutPanel flpSeat;
        private FlowLayoutPanel flpCurrentSeat;
        private GroupBox gbCurrentSeat;
    }
}
