namespace DeliStation.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Biz = Epos.DAL.Biz;
    using Epos_Resource;

    /// <summary>
    /// 已做过的Deli历史记录，选中后重新打印标签。
    /// </summary>
    public partial class HistoryDeliForm : Form
    {
        private const int PageSize = 15;

        private readonly DeliForm _owner;

        private int _page;

        private int _pageCount;

        public HistoryDeliForm(DeliForm owner)
        {
            InitializeComponent();
            _owner = owner;
            btnPrint.Text = GetResource.GetNamebyKey("Print");
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        /// <summary>
        /// 每次打开前回到第一页。
        /// </summary>
        public void Init()
        {
            _page = 0;
            int count = Biz.DeliBiz.GetDeliCount();
            _pageCount = count / PageSize + (count % PageSize == 0 ? 0 : 1);
            BindDeli();
        }

        private void BindDeli()
        {
            lvDeli.Items.Clear();
            using (DataTable dt = Biz.DeliBiz.GetDeli(_page, PageSize))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(dr["ID"].ToString()) { Name = dr["ID"].ToString() };
                    item.SubItems.Add(dr["Size"].ToString());
                    item.SubItems.Add(dr["Base"] + "/" + dr["Cheese"] + "/" + dr["Sauce"]);
                    item.SubItems.Add(dr["Topping"].ToString());
                    item.SubItems.Add(string.Format("{0:F2}", dr["Price"]));
                    item.SubItems.Add(dr["Calorie"].ToString());
                    item.SubItems.Add(string.Format("{0:HH:mm dd/MM}", dr["CreateTime"]));
                    lvDeli.Items.Add(item);
                }
            }
            lbPage.Text = (_page + 1) + "/" + Math.Max(_pageCount, 1);
            btnPrev.Enabled = _page > 0;
            btnNext.Enabled = _page < _pageCount - 1;
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            _page--;
            BindDeli();
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            _page++;
            BindDeli();
        }

        private void BtnPrintClick(object sender, EventArgs e)
        {
            if (lvDeli.SelectedItems.Count == 0)
            {
                return;
            }
            _owner.PrintDeli(int.Parse(lvDeli.SelectedItems[0].Name));
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
