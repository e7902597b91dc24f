using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos.DAL.Dao;

namespace Epos_old.Forms
{
    /// <summary>
    /// 网上查询邮编地址时的等待框，结果在 dtOut
    /// </summary>
    public partial class WaitForm : Form
    {
        private readonly string _postcode;

        public DataTable dtOut;

        public WaitForm(string message, string postcode)
        {
            InitializeComponent();
            lbMessage.Text = message;
            _postcode = postcode;
        }

        private void WaitFormShown(object sender, EventArgs e)
        {
            var t = new Thread(GetStreet) { IsBackground = true };
            t.Start();
        }

        private void GetStreet()
        {
            DataTable dt = null;
            try
            {
                dt = OrdersDao.GetStreetByNet(_postcode);
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(1, "WaitForm GetStreetByNet\n" + ex.Message + "\n" + ex.StackTrace, true);
            }
            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    dtOut = dt;
                    DialogResult = DialogResult.OK;
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
