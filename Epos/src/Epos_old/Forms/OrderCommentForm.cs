using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_Resource;
using EposControl.AutoTextBox;

namespace Epos_old.Forms
{
    /// <summary>
    /// 订单备注 / 菜品改名 / 屏蔽顾客（带原因）
    /// </summary>
    public partial class OrderCommentForm : Form
    {
        private readonly int _type;         //1:订单备注 2:菜品改名 3:屏蔽顾客
        private readonly int _id;
        private readonly bool _isBlock;

        /// <summary>
        /// 当前订单的备注
        /// </summary>
        public OrderCommentForm()
        {
            InitializeComponent();
            MultiLanguage();
            _type = 1;
            lbTitle.Text = GetResource.GetNamebyKey("OrderComment");
            tbComment.Text = CommentBiz.GetOrderComment(OrdersBean.OrderId, 1);
            tbComment.TextChanged += TbCommentTextChanged;
            tbComment.Focus();
        }

        /// <summary>
        /// 菜品改名
        /// </summary>
        public OrderCommentForm(int orderDetailId)
        {
            InitializeComponent();
            MultiLanguage();
            _type = 2;
            _id = orderDetailId;
            lbTitle.Text = GetResource.GetNamebyKey("DishRename");
            lbComment.Text = GetResource.GetNamebyKey("DishNameEnglish");
            lbName2.Text = GetResource.GetNamebyKey("DishNameChinese");
            lbName2.Visible = tbName2.Visible = true;
            tbComment.Multiline = false;
            using (DataTable dt = DishBiz.GetTempDishName(orderDetailId))
            {
                if (dt.Rows.Count > 0)
                {
                    tbComment.Text = dt.Rows[0]["NameLanguage1"].ToString();
                    tbName2.Text = dt.Rows[0]["NameLanguage2"].ToString();
                }
            }
            tbComment.Focus();
        }

        /// <summary>
        /// 屏蔽 / 取消屏蔽顾客
        /// </summary>
        public OrderCommentForm(int customerId, string blockReason, bool isBlock)
        {
            InitializeComponent();
            MultiLanguage();
            _type = 3;
            _id = customerId;
            _isBlock = isBlock;
            lbTitle.Text = GetResource.GetNamebyKey("BlockCustomer");
            lbComment.Text = GetResource.GetNamebyKey("Reason");
            btnOK.Text = GetResource.GetNamebyKey(isBlock ? "Unblock" : "Block");
            tbComment.Text = blockReason;
            tbComment.Focus();
        }

        private void MultiLanguage()
        {
            lbComment.Text = GetResource.GetNamebyKey("Comment");
            btnOK.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            lbMessage.Text = "";
        }

        private void TbCommentTextChanged(object sender, EventArgs e)
        {
            if (!Common.UseAutoComplete || string.IsNullOrEmpty(tbComment.Text))
            {
                return;
            }
            tbComment.TriggersEnabled = true;
            tbComment.Items.Clear();
            using (var table = CommentBiz.GetOrderComment(tbComment.Text))
            {
                if (table == null || table.Rows.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < table.Rows.Count && i < 5; i++)
                {
                    tbComment.Items.Add(new AutoCompleteEntry(table.Rows[i]["Comment"].ToString(),
                        new[] { table.Rows[i]["Comment"].ToString() }));
                }
                tbComment.ShowList();
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            string text = tbComment.Text.Trim();
            switch (_type)
            {
                case 1:
                    CommentBiz.SetOrderComment(text, OrdersBean.OrderId);
                    break;
                case 2:
                    if (text.Length == 0)
                    {
                        lbMessage.Text = GetResource.GetNamebyKey("NoDishNameMessage");
                        return;
                    }
                    DishBiz.UpdateDishName(_id, text, tbName2.Text.Trim());
                    break;
                case 3:
                    if (!_isBlock && text.Length == 0)
                    {
                        lbMessage.Text = GetResource.GetNamebyKey("pleaseinputyourReason");
                        return;
                    }
                    CustomerBiz.UpdateCustomerisBlock(_id, text, !_isBlock);
                    break;
            }
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
