/*
 * Shows refund records in a grid, 12 per page, filtered by the tracking number typed in the text
 * box, and shows the selected refund's customer and boss text in the list view. On load the total
 * refund count is read once, then Bind fetches the current page from OrderBiz and binds it. Search
 * resets to page 1, and Prev and Next move the page index and bind again. Once a bind completes,
 * the first row is selected if no refund has been loaded yet, which fills the list view. Close
 * only sets DialogResult to OK.
 */
namespace Epos_old.Forms
{
    using EposControl;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class GetRefundForm : Form
    {
        private DataTable _dt = new DataTable();
        /// <summary>
        /// Rows per page, passed to the query and used in the page-count maths in Bind.
        /// </summary>
        private const int _pageSize = 12;
        private int _pageIndex = 1;
        /// <summary>
        /// Total refund count, set only in the Load handler and not changed by searches, so paging
        /// buttons follow this total rather than a filtered one.
        /// </summary>
        private int _count;
        private int _ReFundId;
        /// <summary>
        /// Id of the refund whose detail is shown; zero means none has been loaded yet.
        /// </summary>
        private int _index;
        private int _webOrderId;
        private Button bt_Search;
        private Button btnClose;
        private Button btnNext;
        private Button btnPrev;
        private Button btnShowAll;
        private IContainer components;
        private ColumnHeader col_RefundInformation;
        private ColumnHeader colRefundInformationboss;
        private DataGridViewTextBoxColumn ID;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn CreateTime;
        private DataGridViewTextBoxColumn isdown;
        private GroupBox gbCondition;
        private GroupBox gbName;
        private DataGridViewTextBoxColumn IsConfirm;
        private DataGridViewTextBoxColumn IsReject;
        private ListView listView1;
        private STextBox tbTrackingNo;
        private DataGridViewTextBoxColumn TrackingNo;
        private DataGridViewTextBoxColumn RefundCost;
        private DataGridViewTextBoxColumn RefundInformation;
        private DataGridViewTextBoxColumn RefundInformationboss;
        private DataGridViewTextBoxColumn ShopID;
        private DataGridViewTextBoxColumn WebCustomerID;
        private DataGridViewTextBoxColumn WebOrderId;

        public GetRefundForm()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this._pageIndex++;
            this.Bind();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            this._pageIndex--;
            this.Bind();
        }

        private void bt_Search_Click(object sender, EventArgs e)
        {
            this._pageIndex = 1;
            this.Bind();
        }

        /// <summary>
        /// The page is fetched before the index is clamped, so the clamp only shapes the button
        /// states and the next click. For example, with _count 25 there are 3 pages, since 25 % 12
        /// leaves a remainder; on page 3 Next is disabled because 25 is not greater than 36.
        /// </summary>
        private void Bind()
        {
            this._dt = Epos.DAL.Biz.OrderBiz.GetRefund(this.tbTrackingNo.Text, this._pageIndex, _pageSize);
            this.dataGridView1.DataSource = this._dt.DefaultView;
            int num = (this._count % _pageSize == 0) ? (this._count / _pageSize) : ((this._count / _pageSize) + 1);
            // A zero count still counts as one page, so the index settles at 1.
            if (num == 0)
            {
                num = 1;
            }
            if (this._pageIndex < 1)
            {
                this._pageIndex = 1;
            }
            else if (this._pageIndex > num)
            {
                this._pageIndex = num;
            }
            this.btnPrev.Enabled = (this._pageIndex != 1) && (this._pageIndex != 0);
            this.btnNext.Enabled = this._count > (this._pageIndex * _pageSize);
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind but selects only while no refund is loaded, so later pages do
            // not change the detail on their own.
            if ((this._ReFundId == 0) && (this.dataGridView1.Rows.Count > 0))
            {
                this.SelectRefundGrid(0, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GetRefundForm_Load(object sender, EventArgs e)
        {
            this._count = Epos.DAL.Biz.OrderBiz.GetRefundNums();
            this.Bind();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.TrackingNo = new DataGridViewTextBoxColumn();
            this.CreateTime = new DataGridViewTextBoxColumn();
            this.WebCustomerID = new DataGridViewTextBoxColumn();
            this.RefundCost = new DataGridViewTextBoxColumn();
            this.RefundInformation = new DataGridViewTextBoxColumn();
            this.WebOrderId = new DataGridViewTextBoxColumn();
            this.ShopID = new DataGridViewTextBoxColumn();
            this.RefundInformationboss = new DataGridViewTextBoxColumn();
            this.isdown = new DataGridViewTextBoxColumn();
            this.IsConfirm = new DataGridViewTextBoxColumn();
            this.IsReject = new DataGridViewTextBoxColumn();
            this.gbCondition = new GroupBox();
            this.gbName = new GroupBox();
            this.tbTrackingNo = new STextBox();
            this.btnShowAll = new Button();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.bt_Search = new Button();
            this.btnClose = new Button();
            this.listView1 = new ListView();
            this.col_RefundInformation = new ColumnHeader();
            this.colRefundInformationboss = new ColumnHeader();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            this.gbCondition.SuspendLayout();
            this.gbName.SuspendLayout();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                this.ID,
                this.TrackingNo,
                this.CreateTime,
                this.WebCustomerID,
                this.RefundCost,
                this.RefundInformation,
                this.WebOrderId,
                this.ShopID,
                this.RefundInformationboss,
                this.isdown,
                this.IsConfirm,
                this.IsReject
            });
            this.dataGridView1.Location = new Point(0x1ab, 300);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x203, 0x10f);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.TrackingNo.DataPropertyName = "TrackingNo";
            this.TrackingNo.HeaderText = "TrackingNo";
            this.TrackingNo.Name = "TrackingNo";
            this.TrackingNo.ReadOnly = true;
            this.CreateTime.DataPropertyName = "CreateTime";
            this.CreateTime.HeaderText = "CreateTime";
            this.CreateTime.Name = "CreateTime";
            this.CreateTime.ReadOnly = true;
            this.WebCustomerID.DataPropertyName = "WebCustomerID";
            this.WebCustomerID.HeaderText = "WebCustomerID";
            this.WebCustomerID.Name = "WebCustomerID";
            this.WebCustomerID.ReadOnly = true;
            this.WebCustomerID.Visible = false;
            this.RefundCost.DataPropertyName = "RefundCost";
            this.RefundCost.HeaderText = "RefundCost";
            this.RefundCost.Name = "RefundCost";
            this.RefundCost.ReadOnly = true;
            this.RefundInformation.DataPropertyName = "RefundInformation";
            this.RefundInformation.HeaderText = "RefundInformation";
            this.RefundInformation.Name = "RefundInformation";
            this.RefundInformation.ReadOnly = true;
            this.RefundInformation.Visible = false;
            this.WebOrderId.DataPropertyName = "WebOrderId";
            this.WebOrderId.HeaderText = "WebOrderId";
            this.WebOrderId.Name = "WebOrderId";
            this.WebOrderId.ReadOnly = true;
            this.WebOrderId.Visible = false;
            this.ShopID.DataPropertyName = "ShopID";
            this.ShopID.HeaderText = "ShopID";
            this.ShopID.Name = "ShopID";
            this.ShopID.ReadOnly = true;
            this.ShopID.Visible = false;
            this.RefundInformationboss.DataPropertyName = "RefundInformationboss";
            this.RefundInformationboss.HeaderText = "RefundInformationboss";
            this.RefundInformationboss.Name = "RefundInformationboss";
            this.RefundInformationboss.ReadOnly = true;
            this.RefundInformationboss.Visible = false;
            this.isdown.DataPropertyName = "isdown";
            this.isdown.HeaderText = "isdown";
            this.isdown.Name = "isdown";
            this.isdown.ReadOnly = true;
            this.isdown.Visible = false;
            this.IsConfirm.DataPropertyName = "IsConfirm";
            this.IsConfirm.HeaderText = "IsConfirm";
            this.IsConfirm.Name = "IsConfirm";
            this.IsConfirm.ReadOnly = true;
            this.IsReject.DataPropertyName = "IsReject";
            this.IsReject.HeaderText = "IsReject";
            this.IsReject.Name = "IsReject";
            this.IsReject.ReadOnly = true;
            this.gbCondition.AutoSize = true;
            this.gbCondition.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbCondition.Controls.Add(this.gbName);
            this.gbCondition.Controls.Add(this.btnShowAll);
            this.gbCondition.Controls.Add(this.btnNext);
            this.gbCondition.Controls.Add(this.btnPrev);
            this.gbCondition.Controls.Add(this.bt_Search);
            this.gbCondition.Location = new Point(0x1ba, 0x62);
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.Size = new Size(0x19c, 0xb2);
            this.gbCondition.TabIndex = 0x16;
            this.gbCondition.TabStop = false;
            this.gbCondition.Text = "Search";
            this.gbName.Controls.Add(this.tbTrackingNo);
            this.gbName.Location = new Point(15, 0x1d);
            this.gbName.Name = "gbName";
            this.gbName.Size = new Size(110, 0x34);
            this.gbName.TabIndex = 5;
            this.gbName.TabStop = false;
            this.gbName.Text = "TrackingNo";
            this.tbTrackingNo.Font = new Font("Arial", 16f);
            this.tbTrackingNo.Location = new Point(6, 14);
            this.tbTrackingNo.Name = "tbTrackingNo";
            this.tbTrackingNo.Size = new Size(100, 0x20);
            this.tbTrackingNo.TabIndex = 0;
            this.btnShowAll.BackColor = Color.DarkSlateBlue;
            this.btnShowAll.ForeColor = Color.Gold;
            this.btnShowAll.Location = new Point(15, 0x6c);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new Size(80, 0x32);
            this.btnShowAll.TabIndex = 11;
            this.btnShowAll.Text = "Refund";
            this.btnShowAll.UseVisualStyleBackColor = false;
            this.btnShowAll.Click += new EventHandler(this.btnShowAll_Click);
            this.btnNext.Location = new Point(0x146, 0x6c);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(80, 0x32);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnPrev.Location = new Point(0xe0, 0x6c);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(80, 0x32);
            this.btnPrev.TabIndex = 9;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            this.bt_Search.Location = new Point(0x74, 0x6c);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new Size(80, 0x32);
            this.bt_Search.TabIndex = 8;
            this.bt_Search.Text = "Search";
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new EventHandler(this.bt_Search_Click);
            this.btnClose.BackColor = Color.Red;
            this.btnClose.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.btnClose.ForeColor = SystemColors.ActiveCaptionText;
            this.btnClose.Location = new Point(0x38a, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x2d);
            this.btnClose.TabIndex = 0x17;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.listView1.BackColor = Color.FromArgb(0xff, 0xff, 0xc1);
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.col_RefundInformation, this.colRefundInformationboss });
            this.listView1.FullRowSelect = true;
            this.listView1.LabelWrap = false;
            this.listView1.Location = new Point(12, 0x30);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x181, 540);
            this.listView1.TabIndex = 24;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.col_RefundInformation.Text = "name";
            this.col_RefundInformation.Width = 120;
            this.colRefundInformationboss.Text = "text";
            this.colRefundInformationboss.Width = 300;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3fa, 740);
            base.ControlBox = false;
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.gbCondition);
            base.Controls.Add(this.dataGridView1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "GetRefundForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.GetRefundForm_Load);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            this.gbCondition.ResumeLayout(false);
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void InitOrderDetail(int selectRefundId)
        {
            // This overwrites _dt, but the grid stays bound to the view it already holds. Two rows
            // are appended from row 0 of the result, so the lookup must return at least one row.
            this._dt = Epos.DAL.Biz.OrderBiz.GetRefundId(selectRefundId);
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    ListViewItem item = new ListViewItem("Customer");
                    item.SubItems.Add(this._dt.Rows[0]["RefundInformation"].ToString());
                    this.listView1.Items.Add(item);
                }
                else
                {
                    ListViewItem item2 = new ListViewItem("boss");
                    item2.SubItems.Add(this._dt.Rows[0]["RefundInformationboss"].ToString());
                    this.listView1.Items.Add(item2);
                }
            }
        }

        private void SelectRefundGrid(int rowindex, bool isChange = false)
        {
            // An index outside the grid's rows is ignored.
            if ((rowindex >= 0) && (rowindex < this.dataGridView1.Rows.Count))
            {
                this.dataGridView1.Rows[rowindex].Selected = true;
                this._index = rowindex;
                int refundid = Convert.ToInt32(this.dataGridView1.Rows[rowindex].Cells["ID"].Value);
                this._webOrderId = Convert.ToInt32(this.dataGridView1.Rows[rowindex].Cells["WebOrderId"].Value);
                // Detail reloads only for a different refund id, or when isChange forces it.
                if ((refundid != this._ReFundId) || isChange)
                {
                    this._ReFundId = refundid;
                    this.InitOrderDetail(this._ReFundId);
                }
            }
        }
    }
}
