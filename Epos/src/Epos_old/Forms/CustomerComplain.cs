using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 顾客投诉：新增、处理方案、补偿金额（加到顾客账户 credit）、删除
    /// </summary>
    public partial class CustomerComplain : Form
    {
        private readonly int _customerId;
        private bool _isChanged;

        public CustomerComplain(string customerName, int customerId, bool isModify)
        {
            InitializeComponent();
            _customerId = customerId;
            lbTitle.Text = GetResource.GetNamebyKey("CustomerComplain") + ": " + customerName;
            lbReason.Text = GetResource.GetNamebyKey("Reason");
            lbSolution.Text = GetResource.GetNamebyKey("Solution");
            lbComplainCredit.Text = GetResource.GetNamebyKey("ComplainCredit");
            columnHeader1.Text = GetResource.GetNamebyKey("ComplainTime");
            columnHeader2.Text = GetResource.GetNamebyKey("Reason");
            columnHeader3.Text = GetResource.GetNamebyKey("Solution");
            columnHeader4.Text = GetResource.GetNamebyKey("ComplainCredit");
            btnNew.Text = GetResource.GetNamebyKey("New");
            btnEdit.Text = GetResource.GetNamebyKey("Save");
            btnDel.Text = GetResource.GetNamebyKey("Del");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            InitComplain();
        }

        private void InitComplain()
        {
            listView1.Items.Clear();
            using (DataTable dt = CustomerDao.AllCustomerComplain(_customerId))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int id = Convert.ToInt32(dr["ID"]);
                    var item = new ListViewItem(string.Format("{0:dd/MM/yyyy HH:mm}", dr["ComplainTime"])) { Tag = id };
                    item.SubItems.Add(dr["Reason"].ToString());
                    item.SubItems.Add(dr["Solution"].ToString());
                    item.SubItems.Add(string.Format("{0:F2}", CustomerDao.GetComplainCredit(id)));
                    listView1.Items.Add(item);
                }
            }
            lbCredit.Text = string.Format("{0}: {1:F2}", GetResource.GetNamebyKey("CustomerCredit"), CustomerDao.GetCredit(_customerId));
            tbReason.Text = tbSolution.Text = "";
            tbCredit.Text = "0.00";
            lbMessage.Text = "";
        }

        private void ListView1SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = listView1.SelectedItems[0];
            tbReason.Text = item.SubItems[1].Text;
            tbSolution.Text = item.SubItems[2].Text;
            tbCredit.Text = item.SubItems[3].Text;
        }

        private bool GetCredit(out decimal credit)
        {
            if (!decimal.TryParse(tbCredit.Text.Trim().Length == 0 ? "0" : tbCredit.Text.Trim(), out credit) || credit < 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("MoneyTypeErrorMessage");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 补偿金额变化时同步顾客账户
        /// </summary>
        private void SetComplainCredit(int complainId, decimal credit)
        {
            decimal oldCredit = CustomerDao.GetComplainCredit(complainId);
            if (oldCredit == credit)
            {
                return;
            }
            CustomerDao.UpdateComplainCredit(complainId, credit);
            CustomerDao.UpdateCredit(_customerId, CustomerDao.GetCredit(_customerId) + credit - oldCredit);
        }

        private void BtnNewClick(object sender, EventArgs e)
        {
            decimal credit;
            if (tbReason.Text.Trim().Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("pleaseinputyourReason");
                return;
            }
            if (!GetCredit(out credit))
            {
                return;
            }
            OrdersDao.NewCustomerComplain(_customerId.ToString(), tbReason.Text.Trim(), tbSolution.Text.Trim());
            using (DataTable dt = CustomerDao.AllCustomerComplain(_customerId))
            {
                int newId = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    newId = Math.Max(newId, Convert.ToInt32(dr["ID"]));
                }
                SetComplainCredit(newId, credit);
            }
            _isChanged = true;
            InitComplain();
        }

        private void BtnEditClick(object sender, EventArgs e)
        {
            decimal credit;
            if (listView1.SelectedItems.Count == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("Pleasechoosetheitemthatyouwanttodelete");
                return;
            }
            if (tbSolution.Text.Trim().Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("pleaseinputyourSolution");
                return;
            }
            if (!GetCredit(out credit))
            {
                return;
            }
            int id = (int)listView1.SelectedItems[0].Tag;
            OrdersDao.UpdateCustomerComplain(tbSolution.Text.Trim(), id);
            SetComplainCredit(id, credit);
            _isChanged = true;
            InitComplain();
        }

        private void BtnDelClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("Pleasechoosetheitemthatyouwanttodelete");
                return;
            }
            SetComplainCredit((int)listView1.SelectedItems[0].Tag, 0m);
            CustomerDao.DeleteCustomerComplain((int)listView1.SelectedItems[0].Tag);
            _isChanged = true;
            InitComplain();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = _isChanged ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
