using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using EposControl;
using Epos_Resource;

namespace Epos_old.Forms
{
    /// <summary>
    /// Cash Up：清点钱箱中各面额的数量得出现金合计，旁边列出本班次的统计
    /// </summary>
    public partial class CashUpForm : Form
    {
        private static readonly decimal[] Denominations = { 100m, 50m, 20m, 10m, 5m, 2m, 1m, 0.5m, 0.2m, 0.1m, 0.05m, 0.02m, 0.01m };
        private readonly STextBox[] _tbCounts = new STextBox[Denominations.Length];

        public CashUpForm()
        {
            InitializeComponent();
            Text = GetResource.GetNamebyKey("CashUP");
            gbCount.Text = GetResource.GetNamebyKey("CountCashOfTheTill");
            btnClose.Text = GetResource.GetNamebyKey("Close");
        }

        private void CashUpFormLoad(object sender, EventArgs e)
        {
            for (int i = 0; i < Denominations.Length; i++)
            {
                var lb = new Label
                {
                    Text = string.Format("{0}{1:0.00}", Common.MonetaryUnit, Denominations[i]),
                    Size = new Size(90, 30),
                    TextAlign = ContentAlignment.MiddleRight
                };
                _tbCounts[i] = new STextBox { Size = new Size(100, 30), MaxLength = 5, Font = new Font("Arial", 12F) };
                _tbCounts[i].TextChanged += TbCountTextChanged;
                flpCount.Controls.Add(lb);
                flpCount.Controls.Add(_tbCounts[i]);
                flpCount.SetFlowBreak(_tbCounts[i], true);
            }
            lbTotal.Text = string.Format("{0}: {1}{2:F2}", GetResource.GetNamebyKey("Total"), Common.MonetaryUnit, 0m);
            using (DataSet ds = ShiftBiz.GetShiftStatics())
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lvStatics.Items.Add(new ListViewItem(new[] { dr["Str1"].ToString(), dr["Str2"].ToString(), dr["Str3"].ToString() }));
                }
            }
        }

        private void TbCountTextChanged(object sender, EventArgs e)
        {
            decimal total = 0;
            for (int i = 0; i < Denominations.Length; i++)
            {
                int count;
                if (int.TryParse(_tbCounts[i].Text, out count))
                    total += count * Denominations[i];
            }
            lbTotal.Text = string.Format("{0}: {1}{2:F2}", GetResource.GetNamebyKey("Total"), Common.MonetaryUnit, total);
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
