/*
 * Lists up to three of a customer's past orders, fetched from the back-office web API, and shows
 * the items of the selected one in lvMenu. Load runs GetOrder on a worker thread through delegate
 * BeginInvoke; the completion callback hides the loading picture and marshals InitOrder onto the
 * UI thread. InitOrder fills the panels and selects the first order, which starts
 * GetCustomerOrderDetail with the same async pattern. The loading picture's visibility serves as a
 * busy flag, so a new fetch is ignored while one is running. Re-ordering can first copy the
 * panel's type, address and phone into the current order, then closes the form with OK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using EposControl;
using Epos_Resource;

namespace Epos_old.Forms
{
    public partial class ReOrderForm : Form
    {
        /// <summary>
        /// Kept in a field so the completion callback can call EndInvoke on the same delegate
        /// instance that started the call.
        /// </summary>
        private GetOrderMethod _ms;
        private GetOrderDetailMethod _msd;
        private readonly OrderControl[] _cList;
        private readonly int _customerId;
        /// <summary>
        /// Id of the last order whose details were requested; a request for the same id is skipped.
        /// </summary>
        private int _orderId;
        public ReOrderForm(int customerId)
        {
            InitializeComponent();
            _customerId = customerId;
            // Result row i is shown in _cList[i], so the panels appear in row order.
            _cList = new[] { orderControl1, orderControl2, orderControl3 };
            //加载图片
            pictureBox1.Image = GetResource.GetPic("loading");
        }

        private void ReOrderForm_Load(object sender, EventArgs e)
        {
            // Ignores the load while a fetch is already showing the loading picture.
            if (pictureBox1.Visible)
                return;
            pictureBox1.Visible = true;
            _ms = GetOrder;
            AsyncCallback callback = GetOrderComplete;
            // GetOrder and then GetOrderComplete both run on a thread-pool thread, not the UI
            // thread.
            _ms.BeginInvoke(callback,null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        //Re Order
        private void OnReOrderClick(object sender, EventArgs e)
        {
            var oc = (OrderControl)sender;
            // Compares the panel's order with the static current order; any difference in type,
            // address or phone asks the user first.
            if (OrdersBean.OrderType != oc.OrderType
                || OrdersBean.CustomerAddress != oc.Address
                || OrdersBean.CustomerPhone != oc.Phone)
            {
                using (var confirmFrom = new ConfirmForm("ChangeAddressOfPhone", 9))
                {
                    // OK copies the panel's details into the current order before re-ordering, No
                    // re-orders without changing them, and any other result does nothing.
                    var dr = confirmFrom.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        //update Address
                        OrdersBean.OrderType = oc.OrderType;
                        OrdersBean.CustomerAddress = oc.Address;
                        OrdersBean.CustomerPhone = oc.Phone;
                        OrdersBean.CustomerAddressId = oc.AddresId;
                        OrdersBean.CustomerPhoneId = oc.PhoneId;
                        // Saves the changed order info before ReOrder adds the old items.
                        OrderBiz.UpdateOrderInfo();
                        ReOrder(oc.OrderId);
                    }
                    else if (dr == DialogResult.No)
                    {
                        ReOrder(oc.OrderId);
                    }
                }
            }
            else
            {
                ReOrder(oc.OrderId);
            }
        }

        private void ReOrder(int orderId)
        {
            // Parameter string is "ShopId|orderId", e.g. shop 3 and order 57 give "3|57"; the
            // DataSet is disposed when the block ends.
            using (var ds = Common.WebRequestDataSet("GetCustomerOrderDetailAll",
                                               string.Concat(Common.ShopId, "|",
                                                             orderId), Common.BackOfficeUrl + "WebAPI/ReOrder.ashx"))
            {
                // Short-circuit evaluation calls NewMenuBiz.ReOrder only when the request returned
                // data.
                if (ds != null && NewMenuBiz.ReOrder(ds))
                {
                    // With the form shown by ShowDialog, setting DialogResult closes it.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Re Order Failed");
                }
            }
        }

        //View
        private void OnViewClick(object sender, EventArgs e)
        {
            var oc = (OrderControl)sender;
            // Clears every panel's selection so only the clicked one stays marked.
            foreach (var o in _cList)
            {
                o.SetSelect(false);
            }
            oc.SetSelect(true);
            GetCustomerOrderDetail(oc.OrderId);
        }

        private void GetCustomerOrderDetail(int orderId)
        {
            // Skips the fetch if this order is already loaded or loading, or if another fetch is
            // running.
            if (_orderId == orderId)
                return;
            if (pictureBox1.Visible)
                return;
            pictureBox1.Visible = true;
            _orderId = orderId;
            // Empties the list before the request so items from the previous order don't stay on
            // screen.
            lvMenu.ClearItem();
            _msd = GetOrderDetail;
            AsyncCallback callback = GetOrderDetailComplete;
            _msd.BeginInvoke(orderId, callback, null);
        }

        private List<OrderMenuItem> GetOrderDetail(int orderId)
        {
            // Same endpoint as ReOrder, but the parameters add the language type, e.g. "3|57|"
            // followed by GetResource.LanguageType.
            using (DataSet ds = Common.WebRequestDataSet("GetCustomerOrderDetailNew3",
                                               Common.ShopId + "|" +
                                               orderId + "|" +
                                               GetResource.LanguageType, Common.BackOfficeUrl + "WebAPI/ReOrder.ashx"))
            {
                // Null when the request fails; the callback then leaves lvMenu empty.
                return ds != null ? NewMenuBiz.BuildMenuList(ds) : null;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The loading picture is hidden before EndInvoke, so the busy
        /// flag clears even when EndInvoke rethrows an exception from GetOrderDetail, which is then
        /// logged.
        /// </summary>
        private void GetOrderDetailComplete(IAsyncResult ar)
        {
            try
            {
                if (ar.IsCompleted)
                {
                    Invoke((MethodInvoker)(() => pictureBox1.Visible = false));
                    List<OrderMenuItem> menuList = _msd.EndInvoke(ar);
                    if (menuList != null)
                    {
                        // Normally true here because the callback runs off the UI thread, so the
                        // list is filled through Invoke.
                        if (lvMenu.InvokeRequired)
                        {
                            var d = new InitOrderDetailMethod(InitOrderDetail);
                            Invoke(d, new object[] { menuList });
                        }
                        else
                        {
                            InitOrderDetail(menuList);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Common.SaveLogicText(1, exception.ToString(), true);
            }
        }

        private void InitOrderDetail(List<OrderMenuItem> list)
        {
            foreach (var om in list)
            {
                lvMenu.AddItem(om, true);
            }
        }

        private void InitOrder(DataTable dt)
        {
            // Uses at most the first three rows, one per panel; extra rows are ignored.
            for (int i = 0; i < dt.Rows.Count && i < 3; i++)
            {
                _cList[i].SetOrderDetail(dt.Rows[i]);
            }
            if (dt.Rows.Count > 0)
            {
                _cList[0].SetSelect(true);
                // The first row's "ID" column gives the order whose items are loaded at once.
                GetCustomerOrderDetail(Convert.ToInt32(dt.Rows[0]["ID"]));
            }
            else
            {
                MessageBox.Show("No historical order");
            }
        }

        private void GetOrderComplete(IAsyncResult ar)
        {
            if (ar.IsCompleted)
            {
                //结束动画效果
                Invoke((MethodInvoker)(() => pictureBox1.Visible = false));
                // A null table, from a failed request or a result without exactly one table, shows
                // nothing and no message.
                DataTable dt = _ms.EndInvoke(ar);
                if (dt != null)
                {
                    if (InvokeRequired)
                    {
                        var d = new InitOrderTableMethod(InitOrder);
                        Invoke(d, new object[] { dt });
                    }
                    else
                    {
                        InitOrder(dt);
                    }
                }
            }
        }

        private DataTable GetOrder()
        {
            // Parameters here put the customer id first, e.g. customer 12 in shop 3 gives "12|3".
            using (DataSet ds = Common.WebRequestDataSet("GetCustomerOrder",
                                               _customerId + "|" +
                                               Common.ShopId,Common.BackOfficeUrl+"WebAPI/ReOrder.ashx"))
            {
                // Accepts only a result with exactly one table.
                if (ds != null && ds.Tables.Count == 1)
                    return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Delegate types used with BeginInvoke for the background fetches and with Control.Invoke
        /// for the UI updates.
        /// </summary>
        private delegate void InitOrderTableMethod(DataTable dt);

        private delegate DataTable GetOrderMethod();

        private delegate List<OrderMenuItem> GetOrderDetailMethod(int orderId);

        private delegate void InitOrderDetailMethod(List<OrderMenuItem> list);
    }
}
