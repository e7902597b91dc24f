using System;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// 数字输入框，结果写入 TempInputBean.TempInputNum
    /// </summary>
    public partial class PriceForm : Form
    {
        private int _type;                      //1:金额 2:顾客账户 3:卡/JustEat 4:JustEat参考号 5:充值 6:备注价格 7:数量 8:时价菜
        private readonly decimal _max;           //可输入的最大金额，0 为不限
        private readonly decimal _full;          //"全额"按钮的金额
        private readonly int _dishId;
        private readonly int _priceType;
        private readonly DataTable _dtPayType;
        private string _referenceNum = "";
        private bool _isFirst = true;

        /// <summary>
        /// 现金金额
        /// </summary>
        public PriceForm(decimal current)
        {
            InitializeComponent();
            Init(1, GetResource.GetNamebyKey("InputPrice"), "", current);
        }

        /// <summary>
        /// 顾客账户支付
        /// </summary>
        public PriceForm(decimal current, decimal credit, decimal orderChange, int customerId)
        {
            InitializeComponent();
            _max = credit;
            _full = Math.Min(credit, current - orderChange);
            Init(2, GetResource.GetNamebyKey("UseCredit"),
                string.Format("{0}: {1:F2}", GetResource.GetNamebyKey("CustomerCredit"), credit), current);
            btnFull.Visible = true;
        }

        /// <summary>
        /// 信用卡 / JustEat 支付
        /// </summary>
        public PriceForm(decimal current, decimal due, decimal orderChange)
        {
            InitializeComponent();
            _full = due;
            Init(3, GetResource.GetNamebyKey("InputPrice"),
                string.Format("{0}: {1:F2}", GetResource.GetNamebyKey("Remaincostis"), due), current);
            btnFull.Visible = true;
        }

        /// <summary>
        /// JustEat 支付（带参考号），直接修改 dtPayType 中 PayType = 2 的行
        /// </summary>
        public PriceForm(decimal orderChange, DataTable dtPayType)
        {
            InitializeComponent();
            _dtPayType = dtPayType;
            _full = orderChange < 0 ? -orderChange : 0;
            string info = "";
            foreach (DataRow dr in dtPayType.Select("PayType = 2"))
            {
                info += string.Format("{0}  {1:F2}\n", dr["ReferenceNum"], dr["Amount"]);
            }
            Init(4, GetResource.GetNamebyKey("JustEat"), info, _full);
            btnFull.Visible = true;
            btnReference.Visible = true;
            btnReference.Text = GetResource.GetNamebyKey("JustEatReferenceInformation");
        }

        /// <summary>
        /// 充值金额
        /// </summary>
        public PriceForm(decimal max, bool isLimit)
        {
            InitializeComponent();
            _max = isLimit ? max : 0;
            Init(5, GetResource.GetNamebyKey("InputPrice"), isLimit ? string.Format("Max: {0:F2}", max) : "", 0);
        }

        /// <summary>
        /// 备注价格（调用前 TempInputBean.TempInputNum 为原价格）
        /// </summary>
        public PriceForm(string commentName)
        {
            InitializeComponent();
            Init(6, GetResource.GetNamebyKey("EditDishCommentPrice"), commentName, TempInputBean.TempInputNum);
        }

        /// <summary>
        /// 菜品数量，0 为删除
        /// </summary>
        public PriceForm(int qty, string dishName)
        {
            InitializeComponent();
            Init(7, GetResource.GetNamebyKey("EditDishQuantity"), dishName, qty);
            btnPoint.Enabled = false;
        }

        /// <summary>
        /// 时价菜：保存新的菜品价格
        /// </summary>
        public PriceForm(int dishId, decimal price, int type, string dishName)
        {
            InitializeComponent();
            _dishId = dishId;
            _priceType = type;
            Init(8, GetResource.GetNamebyKey("EditDishPrice"), dishName, price);
        }

        private void Init(int type, string title, string info, decimal value)
        {
            _type = type;
            lbTitle.Text = title;
            lbInfo.Text = info;
            tbPrice.Text = _type == 7 ? value.ToString("F0") : string.Format("{0:F2}", value);
            lbMessage.Text = "";
            btnOK.Text = GetResource.GetNamebyKey("OK");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            btnFull.Text = GetResource.GetNamebyKey("FullPay");
            btnClear.Text = GetResource.GetNamebyKey("Clear");
            tbPrice.SelectAll();
            tbPrice.Focus();
        }

        private void BtnNumClick(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            string text = _isFirst ? "" : tbPrice.Text;
            _isFirst = false;
            if (key == "." && text.Contains("."))
            {
                return;
            }
            tbPrice.Text = text + key;
            tbPrice.SelectionStart = tbPrice.Text.Length;
        }

        private void BtnClearClick(object sender, EventArgs e)
        {
            _isFirst = false;
            tbPrice.Text = "";
            tbPrice.Focus();
        }

        private void BtnFullClick(object sender, EventArgs e)
        {
            _isFirst = false;
            tbPrice.Text = string.Format("{0:F2}", _full);
        }

        private void BtnReferenceClick(object sender, EventArgs e)
        {
            var dv = new DataView(_dtPayType, "PayType = 2", "", DataViewRowState.CurrentRows);
            using (var gif = new GetInputForm(_referenceNum, dv.ToTable()))
            {
                TempInputBean.TempInputStr = "";
                if (gif.ShowDialog() == DialogResult.OK)
                {
                    _referenceNum = TempInputBean.TempInputStr.Trim();
                    btnReference.Text = _referenceNum.Length == 0
                        ? GetResource.GetNamebyKey("JustEatReferenceInformation")
                        : _referenceNum;
                }
            }
        }

        private void TbPriceKeyPress(object sender, KeyPressEventArgs e)
        {
            _isFirst = false;
            if (e.KeyChar == '\r')
            {
                BtnOkClick(sender, e);
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            string str = tbPrice.Text.Trim();
            decimal value;
            if (str.Length == 0)
            {
                str = "0";
            }
            if (!decimal.TryParse(str, out value) || (value < 0 && _type != 6)
                || (_type == 7 && value != decimal.Truncate(value)))
            {
                lbMessage.Text = GetResource.GetNamebyKey(_type == 7 ? "NotNum" : "MoneyTypeErrorMessage");
                return;
            }
            if ((_max > 0 && value > _max) || (_type == 2 && value > Math.Max(_max, 0)))
            {
                lbMessage.Text = string.Format("{0} (max {1:F2})", GetResource.GetNamebyKey("MoneyTypeErrorMessage"), _max);
                return;
            }
            switch (_type)
            {
                case 4:
                    if (!SetJustEat(value))
                    {
                        return;
                    }
                    break;
                case 8:
                    DishBiz.UpdateDishPrice(_dishId, value, _priceType);
                    break;
            }
            TempInputBean.TempInputNum = value;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 按参考号修改、添加或删除 JustEat 支付行
        /// </summary>
        private bool SetJustEat(decimal value)
        {
            if (_referenceNum.Length == 0)
            {
                lbMessage.Text = GetResource.GetNamebyKey("JustEatReferenceInformation");
                return false;
            }
            DataRow[] drs = _dtPayType.Select(string.Format("PayType = 2 AND ReferenceNum = '{0}'", _referenceNum.Replace("'", "''")));
            if (drs.Length > 0)
            {
                if (value == 0)
                {
                    _dtPayType.Rows.Remove(drs[0]);
                }
                else
                {
                    drs[0]["Amount"] = value;
                }
            }
            else if (value != 0)
            {
                DataRow dr = _dtPayType.NewRow();
                dr["PayType"] = 2;
                dr["Amount"] = value;
                dr["ReferenceNum"] = _referenceNum;
                _dtPayType.Rows.Add(dr);
            }
            return true;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
