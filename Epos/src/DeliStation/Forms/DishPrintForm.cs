namespace DeliStation.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Biz = Epos.DAL.Biz;
    using Common = Epos.DAL.Common.Common;
    using Print = Epos.DAL.Print.PrintDeliDao;
    using Epos_Resource;

    /// <summary>
    /// 选择菜品打印其条码标签。
    /// </summary>
    public partial class DishPrintForm : Form
    {
        private const int PageSize = 30;

        private int _page;

        public DishPrintForm()
        {
            InitializeComponent();
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            BindDish();
        }

        private void BindDish()
        {
            Common.ControlClear(flpDish.Controls, true);
            using (DataTable dt = Biz.DeliBiz.GetDishListByPage(-1, PageSize, _page))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    flpDish.Controls.Add(Common.BuildButton(dr["ID"].ToString(), dr["NameLanguage1"] + "\r\n" + string.Format("{0:F2}", dr["Price"]), 160, 80, BtDishClick));
                }
                btnNext.Enabled = dt.Rows.Count == PageSize;
            }
            btnPrev.Enabled = _page > 0;
        }

        private void BtDishClick(object sender, EventArgs e)
        {
            string result = Print.PrintSelectDish(int.Parse(((Button)sender).Name));
            if (result != "OK")
            {
                MessageBox.Show(result);
            }
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            _page--;
            BindDish();
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            _page++;
            BindDish();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
