/*
 * Turns one stored order into printable HTML: full and simple receipts, kitchen reminders, and one
 * label per dish portion. The print methods send that HTML to printers through
 * PrintControlForm.AddPrintCache. PrepareOrderInfo runs once per order id and loads three things:
 * the order header, the payments and the bonus figures into the Od struct, and the dish tables
 * into _dsMenu. Each print or generate entry point then reloads the layout set (_dsPrintPar) for
 * the order type and logical printer, and fills a resource template whose $$Key$$ placeholders
 * take text from the layout's Content rows. Region and Content rows also become CSS that hides
 * blocks with nothing to show. The class owns both DataSets and releases them in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Web.UI;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using EposControl;
using Epos.DAL.Common;
using Epos.DAL.Dao;

namespace Epos.DAL.Print
{
    /// <summary>
    /// An order must be loaded, by a non-zero id in the constructor or by SetOrderId, before any
    /// print or generate call, because those calls unbox _modelOrder.OrderTypeId and read _dsMenu.
    /// </summary>
    public sealed class PrintOrder : IDisposable
    {
        /// <summary>
        /// Holds the order header as read by PrepareOrderInfo. Most members keep the raw boxed
        /// column value, so readers cast or convert them. Those casts require the column types that
        /// the loader produced, for example (int) needs a boxed Int32.
        /// </summary>
        private struct Od
        {
            internal object OrderTypeId;
            internal object CreatedTime;
            internal object ReadyTime;
            internal object InDayNumber;
            internal object ReferenceId;
            internal string JusteatNumber;
            internal bool IsJusteat;
            internal object OrderOpenStaff;
            internal object EndStaffName;
            internal object Cost;
            internal object DeliveryCharge;
            internal object CountPrice;
            internal object CountReason;
            internal object Vat;
            internal object BillComment;
            internal object CustomerName;
            internal object CustomerPhone;
            internal object CustomerPhone2;
            internal object CustomerAddress;
            internal object CustomerDistance;
            internal object PaidType;
            internal object ItemCount;
            /// <summary>
            /// Written by GetDishInfomation as the count of non-header rows with a quantity. The
            /// first Print overload reads it to skip receipts with nothing to print.
            /// </summary>
            internal object PrintItemCount;
            internal object TraceNum;
            /// <summary>
            /// Eight slots, indexed by PaidType - 1, so they line up with the eight labels in
            /// _cashType.
            /// </summary>
            internal decimal[] Cash;
            internal decimal Bonus;
            internal decimal EarnBonus;
            internal decimal UsedBonus;
            internal string TableName;
            /// <summary>
            /// Taken from the TableNumber column. Zero means no table, and GetOrderInfomation then
            /// blanks the table name and cover lines.
            /// </summary>
            internal int OrderCover;
            internal object CouponDiscount;
            internal bool CouponEasydishPay;
            internal int TableID;
            internal object PaymentFee;
            internal object ServiceFee;
            internal object DepositPrice;
            internal bool IsCanceled;
        }

        #region 模板备份

        /// <summary>
        /// Opens the dish table that GetDishInfomation fills. Its first row of 1px-high cells fixes
        /// the seven column widths that the dish row templates below rely on. It is used instead of
        /// TplDishTable when OrdersBean.OrderType is 5.
        /// </summary>
        private const string TplDishIsTable =
        @"<tr><td class=""one_px""><table cellpadding=""0"" cellspacing=""0"" Class=""DishMenu""><tbody>
<tr>
<td style=""width: 6%; height: 1px""></td>
<td style=""width: 4%; height: 1px""></td>
<td style=""width: 2%; height: 1px""></td>
<td style=""width: 0%; height: 1px""></td>
<td style=""width: 2%; height: 1px""></td>
<td style=""width: 68%; height: 1px""></td>
<td style=""width: 18%; height: 1px""></td>
</tr>";

        private const string TplDishTable =
        @"<tr><td class=""one_px""><table cellpadding=""0"" cellspacing=""0"" Class=""DishMenu""><tbody>
<tr>
<td style=""width: 6%; height: 1px""></td>
<td style=""width: 4%; height: 1px""></td>
<td style=""width: 2%; height: 1px""></td>
<td style=""width: 0%; height: 1px""></td>
<td style=""width: 2%; height: 1px""></td>
<td style=""width: 68%; height: 1px""></td>
<td style=""width: 18%; height: 1px""></td>
</tr>";

        /// <summary>
        /// Header line for a dish class or a type 6 row. The two spans take the first and second
        /// language names through ReplaceLabel.
        /// </summary>
        private const string TplSeparator =
                @"
<tr>
<td colspan=""4""></td>
<td colspan=""2""><div class=""Separator""><span class=""S_Language1"">$$S_Language1$$</span><span class=""S_Language2"">$$S_Language2$$</span></div></td>
</tr>
";

        /// <summary>
        /// Row for a main dish (types 1 and 3). $$Gap1$$, $$Gap2$$ and $$IsTwoLineMode$$ are left
        /// in place and filled on the whole menu after each row is appended.
        /// </summary>
        private const string TplDishInfomation =
                @"
<tr>
<td align=""left""><span class=""DI_Quantity"">$$DI_Quantity$$</span>$$Gap1$$</td>
<td align=""left"">$$MultiplySymbol$$$$Gap2$$</td>
<td align=""left""></td>
<td></td>
<td align=""left"" colspan=""2""><span class=""DI_Language1"">$$DI_Language1$$</span><span class=""DI_Language2"">$$IsTwoLineMode$$$$DI_Language2$$</span><span class=""DI_Abbreviation"">$$DI_Abbreviation$$</span></td>
<td align=""right""><span class=""DI_Price"">$$DI_Price$$</span></td>
</tr>";

        /// <summary>
        /// Same layout as TplDishInformation, but without the multiply symbol or a price cell. It
        /// is used for type 2 sub-dish rows.
        /// </summary>
        private const string TplSubDish =
                @"
<tr>
<td align=""left""><span class=""DI_Quantity"">$$DI_Quantity$$</span>$$Gap1$$</td>
<td align=""left"">$$Gap2$$</td>
<td align=""left""></td>
<td></td>
<td align=""left"" colspan=""2""><span class=""DI_Language1"">$$DI_Language1$$</span><span class=""DI_Language2"">$$IsTwoLineMode$$$$DI_Language2$$</span><span class=""DI_Abbreviation"">$$DI_Abbreviation$$</span></td>
<td align=""right""></td>
</tr>";

        /// <summary>
        /// Comment row (type 4) with both languages stacked in an inner table. The price cell is
        /// left empty when the cost is 0.00.
        /// </summary>
        private const string TplDishComment =
                @"
<tr>
<td align=""left"" colspan=""3""></td>
<td></td>
<td ></td>
<td align=""left""><table cellspacing=0 cellpadding=0><tr><td><span class=""DC_Language1"">$$DC_Language1$$</span></td></tr><tr><td><span class=""DC_Language2"">$$DC_Language2$$</span></td></tr></table></td><td align=""right""><span class=""DI_Price"">$$DI_Price$$</span></td>
</tr>";

        /// <summary>
        /// Topping row (type 5): one language line plus an optional price.
        /// </summary>
        private const string TplTopping =
                @"
<tr>
<td align=""left"" colspan=""3""></td>
<td></td>
<td></td>
<td align=""left""><span class=""DC_Language1"">$$DC_Language1$$</span></td>
<td align=""right""><span class=""DI_Price"">$$DI_Price$$</span></td>
</tr>";

        /// <summary>
        /// The label templates (TplDishName to TplDishNameSeparator) use fixed font sizes.
        /// PrintDishLabel later searches for the exact text of the comment row and its 14px size
        /// when it compresses long labels, so changing these strings changes that behaviour.
        /// </summary>
        private const string TplDishName =
                @"
<tr>
<td><span style=""font-size:18px;"">$$DI_Language1$$</span><br /></td>
</tr>";

        private const string TplDishNameComment = @"
<tr>
<td id=""comment""><span style=""font-size:14px;"">$$DC_Language1$$</span></td>
</tr>";

        private const string TplDishNameTopping = @"
<tr>
<td id=""comment""><span style=""font-size:10px;"">$$DC_Language1$$</span></td>
</tr>";

        private const string TplDishNameSeparator = @"
<tr>
<td><span style=""font-size:10px;"">$$S_Language1$$</span><br /></td>
</tr>";

        /// <summary>
        /// Preview version of a dish label. It shows the order type image, the in-day number, the
        /// ready date and time, the portion counter $$ItemSub$$/$$Item$$ and the dish rows.
        /// PrintDishLabel returns these copies for display, while the printed labels use the
        /// resource template.
        /// </summary>
        private const string TplLabelPreview =
                @"
<table style=""border-bottom: 1px solid black;width:360px;"">
<tr>
<td style=""width:80px"">
<table style=""text-align: center;border-right: 1px black solid;"" cellpadding=""0"" cellspacing=""0"">
<tr>
<td colspan=""2"">$$OrderTypeImage$$</td>
</tr>
<tr>
<td colspan=""2"">
<span style=""font-weight: bold;font-size: 24px;"">$$OI_InDayNumber$$</span>
</td>
</tr>
<tr>
<td colspan=""2"" style=""border-bottom: 1px black solid;padding: 5px 0px 5px 0px;"">
<span style=""font-size: 10px;"">$$OI_InDate$$</span>
<br/>
<span style=""font-size: 10px;"">$$OI_InTime$$</span>
</td>
</tr>
<tr style=""height:55px""><td colspan=""2""><span style=""font-size:20px;font-weight: bold;"">$$ItemSub$$/$$Item$$</span></td></tr>
</table>
</td>
<td>
<table>$$DishInfomation$$</table>
</td>
</tr>
</table>";

        #endregion 模板

        #region Private Member Variables

        //单据id
        private int _orderId;

        //是否修改
        private bool _isChange;

        //是否为原单
        private bool _isOriginal;

        //订单样式
        private string _regionStyle;

        //消息配制原表
        private DataSet _dsPrintPar;

        //菜单明细
        private DataSet _dsMenu;

        //订单打印所需
        private Od _modelOrder;

        /// <summary>
        /// A non-zero width is written directly into $$PrintWidth$$. Zero leaves the width to the
        /// layout's PrintWidth content text.
        /// </summary>
        private readonly int _printWidth;
        /// <summary>
        /// _cost and _vat are filled as out values by NewMenuBiz.GetPrintOrder when the menu is
        /// loaded.
        /// </summary>
        private decimal _cost;
        private decimal _vat;

        /// <summary>
        /// Passed to GetPrintOrder. It also suppresses the duplicate-copy banner for unpaid orders
        /// in GetOrderHtml.
        /// </summary>
        private readonly bool _sendKitchen;

        /// <summary>
        /// Payment labels indexed by PaidType - 1, so PaidType 1 maps to the first entry and 8 to
        /// the last. A PaidType outside 1 to 8 would index out of range.
        /// </summary>
        private readonly string[] _cashType =
        {
            "Cash : ", "JustEat : ", "Bonus : ", "Online Payment : ", "Credit Card : ", "Web Credit : ",
            "Recharge Card : ", "Refund : "
        };

        #endregion Private Member Variables

        #region Constructor

        /// <summary>
        /// 创建实例化，参数：订单号
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="width"></param>
        /// <param name="seatList"></param>
        /// <param name="sendKitchen"></param>
        public PrintOrder(int orderId, int width = 0, string seatList = "", bool sendKitchen = false)
        {
            _orderId = orderId;
            _printWidth = width;
            _seatList = seatList;
            _sendKitchen = sendKitchen;
            // An order id of 0 creates an empty printer. SetOrderId must load an order before
            // anything is generated.
            if (orderId != 0)
            {
                PrepareOrderInfo();
            }
        }

        /// <summary>
        /// 设置订单ID
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="seatList"></param>
        public void SetOrderId(int orderId, string seatList = "")
        {
            // Replaces the order and seat filter and reloads every order field and the dish
            // tables.
            _orderId = orderId;
            _seatList = seatList;
            PrepareOrderInfo();
        }

        /// <summary>
        /// 准备 订单固定信息
        /// </summary>
        private void PrepareOrderInfo()
        {
            // Table 0 of this DataSet holds the order header row, table 1 holds payment totals per
            // PaidType, and table 2 holds bonus issue and redeem figures.
            using (var ds = PrinterDao.GetOrderPrinterMessage(_orderId))
            {
                var dt = ds.Tables[0];
                // When the order row is missing, the Od fields keep their previous or default
                // values, but the dish tables are still loaded below.
                if (dt.Rows.Count != 0)
                {
                    // A null TableID becomes 0. Other columns of this kind fall back to 0M, so
                    // later decimal casts work.
                    _modelOrder.TableID = dt.Rows[0]["TableID"] == DBNull.Value
                        ? 0
                        : Convert.ToInt32(dt.Rows[0]["TableID"]);
                    _modelOrder.OrderTypeId = dt.Rows[0]["OrderTypeID"];
                    _modelOrder.Cost = dt.Rows[0]["Cost"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["Cost"];
                    _modelOrder.CreatedTime = dt.Rows[0]["CreatedTime"];
                    _modelOrder.IsCanceled = dt.Rows[0]["IsCanceled"].ToBoolean();
                    _modelOrder.IsJusteat = dt.Rows[0]["IsJusteat"].ToBoolean();
                    // With a seat list, the charge is the service charge for those seats only, not
                    // the order's stored delivery charge.
                    if (_seatList.Length != 0)
                    {
                        _modelOrder.DeliveryCharge = TableBiz.GetSeatServiceCharge(_orderId, _seatList);
                    }
                    else
                    {
                        _modelOrder.DeliveryCharge = dt.Rows[0]["DeliveryCharge"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["DeliveryCharge"];
                    }
                    _modelOrder.InDayNumber = dt.Rows[0]["InDayNumber"];
                    _modelOrder.BillComment = dt.Rows[0]["BillComment"];
                    _modelOrder.OrderOpenStaff = dt.Rows[0]["OrderOpenStaff"];
                    _modelOrder.ReadyTime = dt.Rows[0]["ReadyTime"];
                    _modelOrder.ReferenceId = dt.Rows[0]["ReferenceID"];
                    _modelOrder.JusteatNumber = Common.Common.ToString(dt.Rows[0]["JusteatNumber"]);
                    // The VAT is scaled by the share of OrdersBean.OrderCost left after discount,
                    // points and coupon. The discount is OrderCost*(1-CountRate) when CountRate is
                    // not -1, otherwise CountPrice. The coupon amount is the rate share of
                    // OrderCost, or its value capped at OrderCost. Example: OrderVat 10, OrderCost
                    // 50, CountRate 0.9 and nothing else gives 10*(50-5)/50 = 9. A zero OrderCost
                    // gives 0 and avoids the division. These inputs come from OrdersBean, not from
                    // this order row.
                    _modelOrder.Vat = OrdersBean.OrderCost != 0 ? (OrdersBean.OrderVat * (OrdersBean.OrderCost -
                        (OrdersBean.CountRate != -1 ? OrdersBean.OrderCost * (1 - OrdersBean.CountRate) : OrdersBean.CountPrice) -
                        OrdersBean.PointRedeem - (OrdersBean.CouponDiscount > 0 ? (OrdersBean.CpUsed.Rate > 0 ? OrdersBean.OrderCost * OrdersBean.CpUsed.Rate : (OrdersBean.CpUsed.Value > OrdersBean.OrderCost ? OrdersBean.OrderCost : OrdersBean.CpUsed.Value)) : 0))) / OrdersBean.OrderCost : 0;
                    _modelOrder.CountPrice = dt.Rows[0]["CountPrice"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["CountPrice"];
                    _modelOrder.CouponDiscount = dt.Rows[0]["CouponDiscount"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["CouponDiscount"];
                    _modelOrder.CouponEasydishPay = (!dt.Rows[0]["CouponEasydishPay"].Equals(DBNull.Value) && Convert.ToBoolean(dt.Rows[0]["CouponEasydishPay"]));
                    _modelOrder.PaymentFee = dt.Rows[0]["PaymentFee"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["PaymentFee"];
                    _modelOrder.ServiceFee = dt.Rows[0]["ServiceFee"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["ServiceFee"];
                    _modelOrder.DepositPrice = dt.Rows[0]["DepositPrice"].Equals(DBNull.Value) ? 0M : dt.Rows[0]["DepositPrice"];
                    _modelOrder.CountReason = dt.Rows[0]["CountComment"];
                    // For order types 1 and 5, a non-empty OrdersBean.CustomerName is preferred
                    // over the stored name.
                    if (Convert.ToInt32(_modelOrder.OrderTypeId) == 1 || Convert.ToInt32(_modelOrder.OrderTypeId) == 5)
                    {
                        if (!string.IsNullOrEmpty(OrdersBean.CustomerName))
                        {
                            _modelOrder.CustomerName = OrdersBean.CustomerName;
                        }
                        else
                        {
                            _modelOrder.CustomerName = dt.Rows[0]["Name"];
                        }
                    }
                    else
                    {
                        _modelOrder.CustomerName = dt.Rows[0]["Name"];
                    }
                    _modelOrder.CustomerPhone = dt.Rows[0]["PhoneNumber"];
                    _modelOrder.CustomerPhone2 = dt.Rows[0]["PhoneNumber2"];
                    // A null or "0" distance prints nothing. Otherwise the unit is appended, so
                    // 2.5 becomes "2.5mile".
                    _modelOrder.CustomerDistance = dt.Rows[0]["Distance"].Equals(DBNull.Value) ||
                    dt.Rows[0]["Distance"].ToString().Equals("0") ? "" : dt.Rows[0]["Distance"] + "mile";
                    // When an area name exists, it follows the address on a new line, as
                    // "Address<br>(Area:Name)".
                    _modelOrder.CustomerAddress = dt.Rows[0]["AreaName"].ToString().Length == 0
                        ? dt.Rows[0]["Address"]
                        : string.Format("{0}<br>(Area:{1})", dt.Rows[0]["Address"], dt.Rows[0]["AreaName"]);
                    _modelOrder.EndStaffName = dt.Rows[0]["EndStaffName"];
                    _modelOrder.PaidType = dt.Rows[0]["PaidType"];
                    // Counted with the seat filter but without the flag that GetPrintOrder
                    // receives. The result fills $$Item$$ on receipts.
                    _modelOrder.ItemCount = PrinterDao.GetOrderItems(_orderId, false, _seatList);
                    // Trace numbers longer than 12 characters get dashes after every four
                    // characters. Each insert index counts the dashes already added, so
                    // "1234567890123456" becomes "1234-5678-9012-3456".
                    _modelOrder.TraceNum = dt.Rows[0]["TraceNum"].ToString().Length > 12 ? dt.Rows[0]["TraceNum"].ToString().Insert(4, "-").Insert(9, "-").Insert(14, "-") : dt.Rows[0]["TraceNum"].ToString();
                    // A fresh array per load means payment totals from an earlier order never
                    // carry over.
                    _modelOrder.Cash = new decimal[8];
                    foreach (DataRow payRow in ds.Tables[1].Rows)
                    {
                        _modelOrder.Cash[Convert.ToInt32(payRow["PaidType"]) - 1] = Convert.ToDecimal(payRow["PayCount"]);
                    }
                    // A table cover only counts when TableNumber is not null, not an empty string
                    // and not a boxed int 0. The table name is then looked up by order id.
                    if (!dt.Rows[0]["TableNumber"].Equals(DBNull.Value) && !dt.Rows[0]["TableNumber"].Equals("") && !dt.Rows[0]["TableNumber"].Equals(0))
                    {
                        _modelOrder.OrderCover = Convert.ToInt32(dt.Rows[0]["TableNumber"]);
                        _modelOrder.TableName = TableBiz.GetTableNameByOrderId(dt.Rows[0]["ID"].ToString());
                    }
                    else
                    {
                        _modelOrder.TableName = "";
                        _modelOrder.OrderCover = 0;
                    }
                }

                // _dsMenu tables: 0 holds all items, 1 the original order, 2 added items, 3
                // removed items and 4 edited items. The same seat filter and the same kitchen flag
                // are applied here as everywhere else in this method.
                _dsMenu = NewMenuBiz.GetPrintOrder(_orderId, out _cost, out _vat, _seatList, _sendKitchen);
                var dsMenu = _dsMenu.Tables[0];
                // Bonus figures are read only when bonus use is enabled. PointAmount is the
                // customer's balance, and Issue and Redeem are this order's earned and used
                // points.
                if (Common.Common.IsUseBonus)
                {
                    var dtEarn = ds.Tables[2];
                    _modelOrder.Bonus = dt.Rows[0]["PointAmount"].Equals(DBNull.Value) ? 0.0M : Convert.ToDecimal(dt.Rows[0]["PointAmount"]);
                    if (dtEarn.Rows.Count != 0)
                    {
                        _modelOrder.EarnBonus = dtEarn.Rows[0]["Issue"].Equals(DBNull.Value) ? 0.0M : Convert.ToDecimal(dtEarn.Rows[0]["Issue"]);
                        _modelOrder.UsedBonus = dtEarn.Rows[0]["Redeem"].Equals(DBNull.Value) ? 0.0M : Convert.ToDecimal(dtEarn.Rows[0]["Redeem"]);
                    }
                }

                // For a seat bill, the total is rebuilt from the seat rows instead of using the
                // order's stored Cost. It is the sum of every row's Cost plus the seat service
                // charge plus every row's deposit. Example: dishes 8 and 4, a seat row of 2, a
                // charge of 1.5 and a deposit of 0.1 give 15.6.
                if (_seatList.Length > 0)
                {
                    _modelOrder.Cost = 0;
                    //部分金额
                    _modelOrder.DepositPrice = 0M;
                    var seatCost = 0M;
                    for (var i = 0; i < _dsMenu.Tables[0].Rows.Count; i++)
                    {
                        if (!dsMenu.Rows[i]["IsSeat"].Equals(DBNull.Value) && Convert.ToInt32(dsMenu.Rows[i]["IsSeat"]) == 1)
                        {
                            seatCost += Convert.ToDecimal(dsMenu.Rows[i]["Cost"]);
                        }
                        else if (!dsMenu.Rows[i]["Cost"].Equals(DBNull.Value) && !dsMenu.Rows[i]["Cost"].Equals(""))
                        {
                            _modelOrder.Cost = Convert.ToDecimal(_modelOrder.Cost) +
                                           Convert.ToDecimal(dsMenu.Rows[i]["Cost"]);
                        }
                        _modelOrder.DepositPrice = Convert.ToDecimal(_modelOrder.DepositPrice) + Common.Common.ToDecimal(dsMenu.Rows[i]["DepositPrice"]);
                    }
                    _modelOrder.Cost = Convert.ToDecimal(_modelOrder.Cost) + seatCost + Convert.ToDecimal(_modelOrder.DeliveryCharge) + Convert.ToDecimal(_modelOrder.DepositPrice);
                }
                // Rows of type 4 (a boxed Int32 4) whose name starts with "Discount" are summed,
                // and the negated sum is added to CountPrice. Rows costing -2.00 and -1.00
                // therefore raise CountPrice by 3.00, which GetAmount shows as a discount.
                var price = 0M;
                for (var i = 0; i < dsMenu.Rows.Count; i++)
                {
                    if (dsMenu.Rows[i]["Type"].Equals(4))
                    {
                        if (dsMenu.Rows[i]["NameLanguage1"].ToString().Trim().StartsWith("Discount") && !dsMenu.Rows[i]["Cost"].Equals(DBNull.Value))
                        {
                            price = price + Convert.ToDecimal(dsMenu.Rows[i]["Cost"]);
                        }
                    }
                }
                _modelOrder.CountPrice = (decimal)_modelOrder.CountPrice + price * -1;
            }
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Prints the full receipt and the simple receipt on one printer. The copy counts come from
        /// the layout's Copy and CustomerSimpleReceiptCopy values, and the two jobs are tagged "A"
        /// and "B" plus the logical printer id.
        /// </summary>
        private void Print(string printerIp, string printerName, int logicPrinterId)
        {
            _dsPrintPar = PrinterDao.GetPrinterPar((int)_modelOrder.OrderTypeId,
                logicPrinterId);
            var htmlContext = GenerateReceiptHtml(logicPrinterId, "Receipt");
            // GenerateReceiptHtml updates PrintItemCount while building the dish list. A count of
            // 0, which is also what a null gives through Convert.ToInt32, stops both receipts.
            if (Convert.ToInt32(_modelOrder.PrintItemCount) <= 0)
            {
                return;
            }

            // Each queued job is also written to the log with the full HTML, under log type 10.
            if (Copy > 0)
            {
                PrintControlForm.AddPrintCache(htmlContext, printerIp, printerName, Copy, "A" + logicPrinterId,
                    _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                        Convert.ToInt32(_modelOrder.OrderTypeId)));
                Common.Common.SaveLogicText(10, string.Format("{0} {1}  printerName:{2}  printerIp:{3}" +
                      "\r\nCopy:{4}" + "\r\nlogicPrinterId:A{5}" +
                      "\r\nhtmlContext:{6}", _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                        Convert.ToInt32(_modelOrder.OrderTypeId)), printerName, printerIp,
                      Copy, logicPrinterId, htmlContext), false);
            }
            // The simple receipt is always generated, even when CustomerSimpleReceiptCopy is 0 and
            // nothing is queued.
            var htmlContext2 = GenerateReceiptHtml(logicPrinterId, "SimpleReceipt");
            if (CustomerSimpleReceiptCopy > 0)
            {
                PrintControlForm.AddPrintCache(htmlContext2, printerIp, printerName, CustomerSimpleReceiptCopy,
                    "B" + logicPrinterId, _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                        Convert.ToInt32(_modelOrder.OrderTypeId)));
                Common.Common.SaveLogicText(10,
                    string.Format("{0} {1}  printerName:{2}\r\nprinterIp:{3}" +
                    "\r\nCustomerSimpleReceiptCopy:{4}" + "\r\nlogicPrinterId:B{5}" +
                    "\r\nhtmlContext2:{6}", _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                        Convert.ToInt32(_modelOrder.OrderTypeId)), printerName, printerIp,
                    CustomerSimpleReceiptCopy, logicPrinterId, htmlContext2), false);
            }
        }

        //盘签文档
        /// <summary>
        /// 打印订单标签
        /// </summary>
        /// <param name="printerIp">打印机IP</param>
        /// <param name="printerName"></param>
        /// <param name="logicPrinterId"></param>
        /// <param name="isLabelPrinter"></param>
        /// <param name="num">copy版数</param>
        /// <param name="isAllLabel"></param>
        /// <param name="isPrint"></param>
        /// <returns></returns>
        public string Print(string printerIp, string printerName, int logicPrinterId, bool isLabelPrinter, int num = 0, int isAllLabel = 0, bool isPrint = true)
        {
            string htmlContext;
            _dsPrintPar = PrinterDao.GetPrinterPar((int)_modelOrder.OrderTypeId,
                logicPrinterId);
            // num 0 means the layout's Copy decides the copy count, and a Copy of 0 returns an
            // empty string. Any other num is used as the copy count directly.
            if (num == 0)
            {
                if (Copy > 0)
                {
                    htmlContext = PrintOrderLabel(logicPrinterId, printerIp, printerName, "OrderLabelPrint", Copy, isAllLabel, isPrint);
                }
                else
                {
                    htmlContext = "";
                }
            }
            else
            {
                htmlContext = PrintOrderLabel(logicPrinterId, printerIp, printerName, "OrderLabelPrint", num, isAllLabel, isPrint);
            }
            return htmlContext;
        }

        /// <summary>
        /// 打印订单
        /// </summary>
        /// <param name="printerIp">打印机IP</param>
        /// <param name="printerName">打印机名</param>
        /// <param name="logicPrinterId">逻辑打印机ID</param>
        /// <param name="printCopy">打印订单份数</param>
        /// <param name="isChange"></param>
        private void Print(string printerIp, string printerName, int logicPrinterId, int printCopy, int isChange = 0)
        {
            // Unlike the first overload, this one queues printCopy copies without checking
            // PrintItemCount. isChange picks the edit layout in GetOrderHtml.
            _dsPrintPar = PrinterDao.GetPrinterPar((int)_modelOrder.OrderTypeId,
                logicPrinterId);
            var htmlContext = GenerateReceiptHtml(logicPrinterId, "Receipt", isChange);
            PrintControlForm.AddPrintCache(htmlContext, printerIp, printerName, printCopy,
                "A" + logicPrinterId, _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                    Convert.ToInt32(_modelOrder.OrderTypeId)));

            Common.Common.SaveLogicText(10,
                string.Format("{0} {1}  Print printerName:{2}" +
                    "\r\nprinterIp:{3}" + "\r\nprintCopy:{4}" +
                    "\r\nlogicPrinterId:A{5}" + "\r\nhtmlContext:{6}", _orderId,
                    GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                        Convert.ToInt32(_modelOrder.OrderTypeId)),
                    printerName, printerIp, printCopy, logicPrinterId, htmlContext), false);
        }

        /// <summary>
        /// 打印催菜单
        /// </summary>
        /// <param name="printerIp"></param>
        /// <param name="printerName"></param>
        /// <param name="logicPrinterId"></param>
        /// <param name="printCopy"></param>
        private void PrintReminder(string printerIp, string printerName, int logicPrinterId, int printCopy)
        {
            // The reminder uses its own template and the "Reminder" resource. It is tagged "A"
            // plus the logical printer id, like a receipt.
            _dsPrintPar = PrinterDao.GetPrinterPar(
                (int)_modelOrder.OrderTypeId,
                logicPrinterId);
            var htmlContext = GenerateReminderHtml(logicPrinterId, "Reminder");
            PrintControlForm.AddPrintCache(htmlContext, printerIp, printerName, printCopy,
                "A" + logicPrinterId, _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                    Convert.ToInt32(_modelOrder.OrderTypeId)));
            Common.Common.SaveLogicText(10,
                string.Format("{0} {1}  PrintReminder printerName:{2}" +
                "\r\nprinterIp:{3}" + "\r\nprintCopy:{4}" +
                "\r\nlogicPrinterId:A{5}" + "\r\nhtmlContext:{6}",
                    _orderId, GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                    Convert.ToInt32(_modelOrder.OrderTypeId)),
                    printerName, printerIp, printCopy, logicPrinterId, htmlContext), false);
        }

        /// <summary>
        /// 打印本身
        /// </summary>
        public void Print()
        {
            // Sends the order to every logical printer linked to its order type, through the
            // kitchen path of Print(posId, ...) with num 0.
            using (var ptDt = PrinterDao.GetPrinterByClassType(_modelOrder.OrderTypeId.ToString()))
            {
                for (var j = 0; j < ptDt.Rows.Count; j++)
                {
                    Print(0, Convert.ToInt32(ptDt.Rows[j]["PT_LogicPrinterID"]), 0, true, 0);
                }
            }
        }

        /// <summary>
        /// 打印厨房／标签
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="logicPrinterId"></param>
        /// <param name="num"></param>
        /// <param name="isSendKitchen"></param>
        /// <param name="isChange"></param>
        public void Print(int posId, int logicPrinterId, int num = 0, bool isSendKitchen = false, int isChange = 0)
        {
            // On the kitchen path (isSendKitchen with num other than 1), printers with a blank
            // name or marked IsPos are skipped. Label printers get labels with the Copy count, and
            // the others get both receipts with their configured counts.
            var stPrinters = PrinterDao.GetPrinter(logicPrinterId, posId);
            if (isSendKitchen && num != 1)
            {
                foreach (var pr in stPrinters)
                {
                    if (pr.Name.Length > 0 && !pr.IsPos)
                    {
                        if (pr.IsLabelPrinter)
                        {
                            // An empty IP is passed when the printer belongs to this POS, that is
                            // when PosId equals Common.EposId. Otherwise the printer's IP is
                            // passed.
                            Print(pr.PosId.Equals(Common.Common.EposId) ? "" : pr.PrinterIp,
                            pr.Name, logicPrinterId, true);
                        }
                        else
                        {
                            Print(pr.PosId.Equals(Common.Common.EposId) ? "" : pr.PrinterIp,
                            pr.Name, logicPrinterId);
                        }
                    }
                }
            }
            else
            {
                // On the other path, each named printer is used. num is the copy count, and
                // isChange is passed on as the label overload's isAllLabel, so a non-zero value
                // prints labels for all dishes.
                foreach (var pr in stPrinters)
                {
                    if (pr.Name.Length > 0)
                    {
                        if (pr.IsLabelPrinter)
                        {
                            Print(pr.PosId.Equals(Common.Common.EposId) ? "" : pr.PrinterIp, pr.Name,
                            logicPrinterId, true, num, isChange);
                        }
                        else
                        {
                            Print(pr.PosId.Equals(Common.Common.EposId) ? "" : pr.PrinterIp, pr.Name,
                            logicPrinterId, num, isChange);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打印 催菜单
        /// </summary>
        public void PrintReminder()
        {
            // Finds reminder printers for this order type and for the dish class held in
            // TableBean.DishClassTypeId, and prints one copy on each.
            using (var ptDt = PrinterDao.GetReminderPrinterByClassType(
                _modelOrder.OrderTypeId.ToString(), TableBean.DishClassTypeId))
            {
                for (var j = 0; j < ptDt.Rows.Count; j++)
                {
                    PrintReminder(0, Convert.ToInt32(ptDt.Rows[j]["PT_LogicPrinterID"]), 1);
                }
            }
        }

        /// <summary>
        /// 打印催菜单
        /// </summary>
        /// <param name="dishClassTypeId"></param>
        public void PrintReminder(int dishClassTypeId)
        {
            // Same as the overload without arguments, but the order type is fixed at "5" and the
            // dish class is supplied by the caller.
            using (var ptDt = PrinterDao.GetReminderPrinterByClassType("5", dishClassTypeId))
            {
                for (var j = 0; j < ptDt.Rows.Count; j++)
                {
                    PrintReminder(0, Convert.ToInt32(ptDt.Rows[j]["PT_LogicPrinterID"]), 1);
                }
            }
        }

        /// <summary>
        /// Prints num copies of the reminder on every named printer of the logical printer. The IP
        /// rule is the same as in Print(posId, ...).
        /// </summary>
        public void PrintReminder(int posId, int logicPrinterId, int num)
        {
            var stPrinters = PrinterDao.GetPrinter(logicPrinterId, posId);
            foreach (var pr in stPrinters)
            {
                if (pr.Name.Length > 0)
                {
                    PrintReminder(pr.PosId.Equals(Common.Common.EposId) ? "" : pr.PrinterIp,
                        pr.Name, logicPrinterId, num);
                }
            }
        }

        /// <summary>
        /// Generates the receipt HTML.
        /// </summary>
        /// <param name="logicPrinterId"></param>
        /// <param name="type"></param>
        /// <param name="isChange"></param>
        /// <param name="isOriginal">是否为原单</param>
        /// <returns></returns>
        public string GenerateReceiptHtml(int logicPrinterId, string type, int isChange = 0, bool isOriginal = false)
        {
            // The layout set is reloaded on every call, so a receipt always follows the current
            // layout for this order type and printer.
            _dsPrintPar = PrinterDao.GetPrinterPar((int)_modelOrder.OrderTypeId,
                logicPrinterId);
            return GetOrderHtml(type, isChange, isOriginal);
        }

        /// <summary>
        /// Builds the same HTML as GenerateReceiptHtml through GetOrderHtml. Only the resource
        /// named by type decides the layout.
        /// </summary>
        public string GenerateLabelHtml(int logicPrinterId, string type, int isChange = 0, bool isOriginal = false)
        {
            _dsPrintPar = PrinterDao.GetPrinterPar((int)_modelOrder.OrderTypeId,
                logicPrinterId);
            return GetOrderHtml(type, isChange, isOriginal);
        }

        /// <summary>
        /// Generates the reminder HTML.
        /// </summary>
        /// <param name="logicPrinterId"></param>
        /// <param name="type"></param>
        public string GenerateReminderHtml(int logicPrinterId, string type)
        {
            // Reloads the layout and then builds the reminder. GetReminderHtml reads the layout's
            // Content and Region tables.
            _dsPrintPar = PrinterDao.GetPrinterPar((int)_modelOrder.OrderTypeId,
                logicPrinterId);
            return GetReminderHtml(type);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// 催菜单
        /// </summary>
        /// <returns></returns>
        private string GetReminderHtml(string type)
        {
            // A reminder fills only header details: width, margin, customer, comment, current date
            // and time, order info, table name and dish class. It has no dish list, amounts or
            // Content label loop.
            var sbPrintMessage = new StringBuilder(GetTemple(type));

            //print content with
            if (_printWidth != 0)
            {
                sbPrintMessage.Replace("$$PrintWidth$$", _printWidth.ToString());
            }
            else
            {
                // With no fixed width, the layout's PrintWidth content text becomes the width.
                ReplaceLabel(ref sbPrintMessage, "PrintWidth");
            }

            ReplaceLabel(ref sbPrintMessage, "MarginLeft");
            // BuildStyle must run before regionStyle is copied, because it rebuilds _regionStyle
            // from the layout just loaded.
            BuildStyle();
            var regionStyle = new StringBuilder(_regionStyle);
            GetCustomerInformation(ref sbPrintMessage, ref regionStyle);
            GetOrderComment(ref sbPrintMessage, regionStyle);

            // The date uses dd/MM/yyyy and the time uses hh:mm, a 12-hour clock with no AM/PM, so
            // 14:05 prints as 02:05.
            sbPrintMessage.Replace("$$DateNowDetail$$", $"Date:{DateTime.Now:dd/MM/yyyy}");
            sbPrintMessage.Replace("$$TimeNowDetail$$", $"Time:{DateTime.Now:hh:mm}");
            GetOrderInfomation(ref sbPrintMessage);
            // The table name is the first TableBean.DtTable row whose ID matches
            // TableBean.TableId.
            sbPrintMessage.Replace("$$TableNameDetail$$", TableBean.DtTable.Select($"ID = '{TableBean.TableId}'")[0]["TableName"].ToString());
            sbPrintMessage.Replace("$$DishTypeDetail$$", TableBean.DishClassType);

            sbPrintMessage.Replace("$$RegionStyle$$", regionStyle.ToString());
            sbPrintMessage.Replace("$$PrintContentStyle$$", GetPrintContentStyle());

            return sbPrintMessage.ToString();
        }

        /// <summary>
        /// 订单requirement html
        /// </summary>
        /// <returns></returns>
        private static string GetTemple(string type)
        {
            // Reads the named HTML template from the Template resource set. Its $$Key$$
            // placeholders are what the Replace calls in this class fill.
            return Template.ResourceManager.GetString(type);
        }

        /// <summary>
        /// Builds the label HTML and, when isPrint is true, queues each label as it is made.
        /// </summary>
        private string PrintOrderLabel(int logicPrinterId, string printerIp, string printerName,
            string type, int printNum, int isAllLabel = 0, bool isPrint = true)
        {
            var htmlContext = "";

            // isAllLabel 0 labels only new (table 2) and edited (table 4) dishes, so a resend does
            // not relabel dishes already out. Any other value labels the whole order from table 0.
            if (isAllLabel == 0)
            {
                //新点菜品
                if (_dsMenu.Tables[2].Rows.Count > 0)
                {
                    htmlContext += PrintDishLabel(logicPrinterId, printerIp, printerName, type,
                    _dsMenu.Tables[2], printNum, isPrint);
                }

                //编辑菜品
                if (_dsMenu.Tables[4].Rows.Count > 0)
                {
                    htmlContext += PrintDishLabel(logicPrinterId, printerIp, printerName, type,
                    _dsMenu.Tables[4], printNum, isPrint);
                }
            }
            else if (_dsMenu.Tables[0].Rows.Count > 0)
            {
                //全部菜品
                htmlContext += PrintDishLabel(logicPrinterId, printerIp, printerName, type,
                    _dsMenu.Tables[0], printNum, isPrint);
            }
            // The collected label previews are wrapped in one XHTML page for display. The printed
            // labels were queued one by one inside PrintDishLabel.
            htmlContext = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head>
<meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"" />
<title>order label print</title>
</head>
<body style=""word-break:break-all;"">" + htmlContext + @"
</body></html>";

            return htmlContext;
        }

        /// <summary>
        /// 获取价格表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isChange">0  本身</param>
        /// <param name="isOriginal">是否为原单</param>
        /// <returns>
        /// 价格表html
        /// </returns>
        private string GetOrderHtml(string type, int isChange = 0, bool isOriginal = false)
        {
            // isChange 0 takes the edit-section flag from the layout's Gap1 column, true only when
            // the cell holds a boxed int 1. 1 forces a plain receipt and 2 forces the edit
            // sections. The Gap1 property reads the same column as a dash count.
            switch (isChange)
            {
                case 0:
                    _isChange = _dsPrintPar.Tables["Contribute"].Rows[0]["Gap1"].Equals(1);
                    break;
                case 1:
                    _isChange = false;
                    break;
                case 2:
                    _isChange = true;
                    break;
            }
            // The original order section is shown when the caller asks for it or when the layout's
            // Gap2 cell holds a boxed int 1.
            _isOriginal = isOriginal || _dsPrintPar.Tables["Contribute"].Rows[0]["Gap2"].Equals(1);
            var sbPrintMessage = new StringBuilder(GetTemple(type));

            // Building the full list first also removes rows with id "-2" from table 0 and sets
            // PrintItemCount. A later GetDishInfomation call on a non-empty table overwrites that
            // count.
            var itemHtml = GetDishInfomation(_dsMenu.Tables[0]);
            bool isEdited;
            // The order counts as edited unless three things hold: no original rows or no added
            // rows, no removed rows, and no edited rows. Example: original rows plus one added row
            // makes it edited and shows the edited banner.
            if (((_dsMenu.Tables[1].Rows.Count == 0) || ((_dsMenu.Tables[1].Rows.Count != 0) && (_dsMenu.Tables[2].Rows.Count == 0))) &&
                (_dsMenu.Tables[3].Rows.Count == 0) && (_dsMenu.Tables[4].Rows.Count == 0))
            {
                isEdited = false;
                sbPrintMessage.Replace("$$IsEdited$$", "");
            }
            else
            {
                sbPrintMessage.Replace("$$IsEdited$$", "<tr><td class=\"one_px\"><span class=\"OI_IsRacall1\">***Order Edited***</span></td></tr> <tr><td class=\"one_px\"><span class=\"OI_IsRacall2\">***订单已修改***</span></td></tr>");
                isEdited = true;
            }
            // An unpaid order sent to the kitchen never gets the duplicate banner. Otherwise
            // isChange 1 adds the English and Chinese duplicate copy lines.
            if (_sendKitchen && Convert.ToInt32(_modelOrder.PaidType) == 0)
            {
                sbPrintMessage.Replace("$$OI_IsRacall$$", "");
                sbPrintMessage.Replace("$$OI_IsRacall2$$", "");
            }
            else
            {
                if (isChange == 1)
                {
                    sbPrintMessage.Replace("$$OI_IsRacall$$", "<tr><td><span class=\"OI_IsRacall1\">***Duplicate copy*** </span></td></tr>");
                    sbPrintMessage.Replace("$$OI_IsRacall2$$", "<tr><td><span class=\"OI_IsRacall2\">***副本*** </span></td></tr>");
                }
                else
                {
                    sbPrintMessage.Replace("$$OI_IsRacall$$", "");
                    sbPrintMessage.Replace("$$OI_IsRacall2$$", "");
                }
            }
            if (itemHtml.Length == 0)
            {
                return string.Empty;
            }
            // With edit sections on, the receipt shows the original order only when _isOriginal is
            // set. It then shows an added, removed or edited section for each non-empty table 2, 3
            // or 4, and every unused placeholder is blanked.
            if (isEdited && _isChange)
            {
                sbPrintMessage.Replace("$$DishInfomation$$", _isOriginal ? GetDishInfomation(_dsMenu.Tables[1]) : "");
                sbPrintMessage.Replace("$$IsEditedDish$$", _isOriginal ? "<tr><td><span class=\"OI_IsRacall1\">***Original Order***</span></td></tr> <tr><td><span class=\"OI_IsRacall2\">***原始订单***</span></td></tr>" : "");
                if (_dsMenu.Tables[2].Rows.Count > 0)
                {
                    sbPrintMessage.Replace("$$IsEditedAdd$$", "<tr><td><span class=\"OI_IsRacall1\">***Add Item***</span></td></tr> <tr><td><span class=\"OI_IsRacall2\">***添加菜***</span></td></tr>");
                    sbPrintMessage.Replace("$$AddDishInfomation$$", GetDishInfomation(_dsMenu.Tables[2]));
                }
                else
                {
                    sbPrintMessage.Replace("$$IsEditedAdd$$", "");
                    sbPrintMessage.Replace("$$AddDishInfomation$$", "");
                }
                if (_dsMenu.Tables[3].Rows.Count > 0)
                {
                    sbPrintMessage.Replace("$$IsEditedSub$$", "<tr><td><span class=\"OI_IsRacall1\">***Remove Item***</span></td></tr> <tr><td><span class=\"OI_IsRacall2\">***删减菜***</span></td></tr>");
                    sbPrintMessage.Replace("$$SubDishInfomation$$", GetDishInfomation(_dsMenu.Tables[3]));
                }
                else
                {
                    sbPrintMessage.Replace("$$IsEditedSub$$", "");
                    sbPrintMessage.Replace("$$SubDishInfomation$$", "");
                }
                if (_dsMenu.Tables[4].Rows.Count > 0)
                {
                    sbPrintMessage.Replace("$$IsEditedChange$$", "<tr><td><span class=\"OI_IsRacall1\">***Edited Item***</span></td></tr> <tr><td><span class=\"OI_IsRacall2\">***编辑菜***</span></td></tr>");
                    sbPrintMessage.Replace("$$EditDishInfomation$$", GetDishInfomation(_dsMenu.Tables[4]));
                }
                else
                {
                    sbPrintMessage.Replace("$$IsEditedChange$$", "");
                    sbPrintMessage.Replace("$$EditDishInfomation$$", "");
                }
            }
            else
            {
                // The plain layout puts the full list in $$DishInfomation$$ and clears every edit
                // placeholder, so no raw $$ markers reach the printout.
                sbPrintMessage.Replace("$$DishInfomation$$", itemHtml);
                sbPrintMessage.Replace("$$IsEditedSub$$", "");
                sbPrintMessage.Replace("$$SubDishInfomation$$", "");
                sbPrintMessage.Replace("$$IsEditedAdd$$", "");
                sbPrintMessage.Replace("$$AddDishInfomation$$", "");
                sbPrintMessage.Replace("$$IsEditedDish$$", "");
                sbPrintMessage.Replace("$$IsEditedChange$$", "");
                sbPrintMessage.Replace("$$EditDishInfomation$$", "");
            }

            //print content with
            if (_printWidth != 0)
            {
                sbPrintMessage.Replace("$$PrintWidth$$", _printWidth.ToString());
            }
            else
            {
                ReplaceLabel(ref sbPrintMessage, "PrintWidth");
            }

            ReplaceLabel(ref sbPrintMessage, "MarginLeft");

            // For each Content row except Name3, $$Comment$$ becomes a span holding the row's
            // BodyText, or nothing when BodyText is empty. The $V$ marker inside that text is then
            // turned back into $$Comment$$, so later Replace calls, such as "$$OI_InTime$$" in
            // GetOrderInfomation, drop the live value into the label. The loop must therefore run
            // before those calls.
            foreach (DataRow dr in _dsPrintPar.Tables["Content"].Rows)
            {
                var value = string.Empty;
                if (!dr["Comment"].ToString().Equals("Name3"))
                {
                    if (dr["BodyText"] != null && !string.IsNullOrEmpty(dr["BodyText"].ToString()))
                    {
                        value = "<span class=\"" + dr["Comment"] + "\">" + dr["BodyText"] + "</span>";
                    }
                    sbPrintMessage.Replace("$$" + dr["Comment"] + "$$", value).Replace("$V$",
                        "$$" + dr["Comment"] + "$$");
                }
            }

            // BuildStyle must run before regionStyle is copied, because it rebuilds _regionStyle
            // from the layout just loaded.
            BuildStyle();

            var regionStyle = new StringBuilder(_regionStyle);

            // Customer and comment fields may add display:none rules to regionStyle. The result is
            // written into $$RegionStyle$$ only after every such rule has been added.
            GetCustomerInformation(ref sbPrintMessage, ref regionStyle);
            GetOrderComment(ref sbPrintMessage, regionStyle);
            sbPrintMessage.Replace("$$Item$$", _modelOrder.ItemCount.ToString());
            // GetAmount and GetVatDetail return finished table rows. Their placeholders are not
            // Content keys, so the label loop above leaves them alone.
            sbPrintMessage.Replace("$$AmountDetail$$", GetAmount());
            GetOrderInfomation(ref sbPrintMessage);

            sbPrintMessage.Replace("$$VatDetail$$", GetVatDetail());
            sbPrintMessage.Replace("$$RegionStyle$$", regionStyle.ToString());
            sbPrintMessage.Replace("$$PrintContentStyle$$", GetPrintContentStyle());
            sbPrintMessage.Replace("$$OrderNumQR$$", GetOrderNumQR());
            var ncCouponCode = MarketingDao.GetNcCouponCode(_orderId);
            sbPrintMessage.Replace("$$NcCouponCode$$", ncCouponCode);
            // The logo text and size come from LocalBean.Gc with id 124. A null size counts as 1,
            // which gives the 160px width.
            var strFlag = LocalBean.Gc(124, "TextFlag").Equals(DBNull.Value) ? "" : LocalBean.Gc(124, "TextFlag").ToString(); //QR图片文本
            var intFlag = LocalBean.Gc(124, "IntFlag").Equals(DBNull.Value) ? 1 : Convert.ToInt32(LocalBean.Gc(124, "IntFlag"));  //QR图片尺寸
            // The logo is embedded as base64 only when the text value is non-empty and
            // Print\Images\pos_logo.png exists. Otherwise $$Name3$$ is cleared.
            if (strFlag.Length > 0 && System.IO.File.Exists(System.IO.Path.Combine(Common.Common.CurrentDirectory, "Print\\Images\\pos_logo.png")))
            {
                var strPath = Common.Common.ImageConvertBase64(string.Format(@"{0}/Print/Images/pos_logo.png", Environment.CurrentDirectory.Replace(@"\", "/")));
                if (strPath.Length > 0)
                {
                    // Size flag 1 gives a 160px wide logo, and any other value gives 80px.
                    sbPrintMessage.Replace("$$Name3$$", string.Format("<img src='{0}' style='width:{1}px'/>", strPath, intFlag == 1 ? "160" : "80"));
                }
                else
                {
                    sbPrintMessage.Replace("$$Name3$$", "");
                }
            }
            else
            {
                sbPrintMessage.Replace("$$Name3$$", "");
            }
            return sbPrintMessage.ToString();
        }

        /// <summary>
        /// Fills the order header placeholders (type image, times, in-day number, reference, staff,
        /// table) and then builds the payment and bonus rows.
        /// </summary>
        private void GetOrderInfomation(ref StringBuilder htmlOrder)
        {
            // The type image is Print\Images\<OrderTypeId>.gif under the current directory,
            // embedded as base64. It appears only when the layout's IsOrderTypeImage is a boxed
            // true.
            htmlOrder.Replace("$$OrderTypeImage$$", IsOrderTypeImage
                ? $@"<img src='{Common.Common.ImageConvertBase64(string.Format(@"{1}/Print/Images/{0}.gif", _modelOrder.OrderTypeId, Environment.CurrentDirectory.Replace(@"\", "/")))}' />"
                : "");

            var inTimeValue = string.Empty;
            var inDateValue = string.Empty;
            // The created time is shown only for a positive order type. The cast requires
            // CreatedTime to be a boxed DateTime.
            if ((int)_modelOrder.OrderTypeId > 0)
            {
                var dt = (DateTime)_modelOrder.CreatedTime;
                inTimeValue = dt.ToString("HH:mm");
                inDateValue = dt.ToShortDateString();
            }

            htmlOrder.Replace("$$OI_InTime$$", inTimeValue);
            htmlOrder.Replace("$$OI_InDate$$", inDateValue);
            //------
            var outTimeValue = string.Empty;
            var outTimeDesValue = string.Empty;
            // A null ReadyTime gives an empty string and is skipped. When ready and created times
            // match to the minute, the out time prints as "ASAP". Otherwise it prints as HH:mm
            // with a "To be ready at" line, for example created 18:05 and ready 18:30 gives "To be
            // ready at 18:30".
            if (_modelOrder.ReadyTime.ToString().Length > 0)
            {
                var dt = (DateTime)_modelOrder.ReadyTime;
                outTimeValue = dt.ToString("HH:mm");

                if (inTimeValue == outTimeValue)
                {
                    outTimeValue = "ASAP";
                }
                else
                {
                    outTimeDesValue = "To be ready at " + outTimeValue;
                }
            }
            htmlOrder.Replace("$$OI_OutTime$$", outTimeValue);
            htmlOrder.Replace("$$OI_OutTime_DES$$", outTimeDesValue);
            //-----
            htmlOrder.Replace("$$OI_InDayNumber$$", GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                Convert.ToInt32(_modelOrder.OrderTypeId)));
            htmlOrder.Replace("$$OI_PrintedTime$$", DateTime.Now.ToString());
            // The d5 format pads an integer reference to five digits, so 42 prints as "Ref:00042".
            htmlOrder.Replace("$$OI_ReferenceNumber$$", $"Ref:{_modelOrder.ReferenceId:d5}");
            htmlOrder.Replace("$$OI_JusteatNumber$$", _modelOrder.JusteatNumber.Length > 0 ? " (" + _modelOrder.JusteatNumber + ")" : "");
            htmlOrder.Replace("$$OI_IsJusteat$$", _modelOrder.IsJusteat ? "just eat" : "");
            htmlOrder.Replace("$$OI_OrderStaff$$", $"Start:{_modelOrder.OrderOpenStaff}<br/>End:{_modelOrder.EndStaffName}");
            htmlOrder.Replace("$$OI_POS$$", $"System: {PrinterDao.GetPosName()}");
            htmlOrder.Replace("$$OI_TraceNum$$", _modelOrder.TraceNum.ToString());

            //Order cover
            if (_modelOrder.OrderCover != 0)
            {
                htmlOrder.Replace("$$OI_TableName$$", "Table Name:" + _modelOrder.TableName);
                htmlOrder.Replace("$$OI_TableCover$$", "Order Cover:" + _modelOrder.OrderCover);
            }
            else
            {
                htmlOrder.Replace("$$OI_TableName$$", "");
                htmlOrder.Replace("$$OI_TableCover$$", "");
            }
            // Order type 4 shows the raw TableID, for example "Table Name:No 12", rather than the
            // looked-up table name.
            if (_modelOrder.OrderTypeId.ToString() == "4")
            {
                htmlOrder.Replace("$$OI_TableNum$$", "Table Name:No " + _modelOrder.TableID);
            }
            else
            {
                htmlOrder.Replace("$$OI_TableNum$$", "");
            }

            //付款细节
            var html = new StringBuilder();
            var payMoeny = 0M;
            var IsRefunded = false;
            var refundValue = (decimal)0;
            // Builds one row per payment from the paid detail, plus a Change row and a Due row
            // when needed.
            var dtpay = PrinterDao.GetPaidDetail(_orderId);
            for (int i = 0; i < dtpay.Rows.Count; i++)
            {
                // Payments with PaidType 4 set IsRefunded and add Amount - Change to refundValue.
                // The status switch below uses both.
                if (!IsRefunded && Convert.ToInt32(dtpay.Rows[i]["PaidType"]) == 4)
                {
                    IsRefunded = true;
                }
                if (Convert.ToInt32(dtpay.Rows[i]["PaidType"]) == 4)
                {
                    refundValue = refundValue + Convert.ToDecimal(dtpay.Rows[i]["Amount"]) - Convert.ToDecimal(dtpay.Rows[i]["Change"]);
                }
                // Rows where both Amount and Change are 0 are ignored completely.
                if (!(Convert.ToDecimal(dtpay.Rows[i]["Amount"]) == 0 && Convert.ToDecimal(dtpay.Rows[i]["Change"]) == 0))
                {
                    // The change shown is the stored Change when non-zero. Otherwise it is Amount
                    // - Cost for a positive amount, or -Amount for a negative one. Example: Amount
                    // 20, Change 0 and Cost 17.50 gives 2.50.
                    decimal change = Convert.ToDecimal(dtpay.Rows[i]["Change"]) != 0 ? Convert.ToDecimal(dtpay.Rows[i]["Change"])
                        : (Convert.ToDecimal(dtpay.Rows[i]["Amount"]) > 0 ? Convert.ToDecimal(dtpay.Rows[i]["Amount"]) - Convert.ToDecimal(dtpay.Rows[i]["Cost"]) : -Convert.ToDecimal(dtpay.Rows[i]["Amount"]));
                    // The running paid total adds Amount - Change. It is later compared with the
                    // order total to find what is still due.
                    payMoeny = payMoeny + Convert.ToDecimal(dtpay.Rows[i]["Amount"]) - Convert.ToDecimal(dtpay.Rows[i]["Change"]);
                    if (Convert.ToDecimal(dtpay.Rows[i]["Amount"]) > 0)
                    {
                        // Only positive amounts get a line, labelled by _cashType[PaidType - 1].
                        // For PaidType 4 with a positive PaymentFee, the fee is added to the
                        // amount shown.
                        html.Append(string.Format("<tr class=\"OI_PaidDetail\"><td colspan='2' style=\"width:100%; border-top:1px solid #888;\"><span class=\"OI_PaidDetail\">{0}</span></td><td colspan='3' style='text-align: right;width:100%; border-top:1px solid #888;'><span class=\"OI_PaidDetail\">{2}{1:F2}</span></td></tr>\r\n",
                            _cashType[Convert.ToInt32(dtpay.Rows[i]["PaidType"]) - 1], (Convert.ToInt32(dtpay.Rows[i]["PaidType"]) == 4 && Convert.ToDecimal(_modelOrder.PaymentFee) > 0)
                            ? Convert.ToDecimal(dtpay.Rows[i]["Amount"]) + Convert.ToDecimal(_modelOrder.PaymentFee) : dtpay.Rows[i]["Amount"],
                                Common.Common.MonetaryUnit));
                    }
                    // Change lines are never printed for PaidType 2 or 5, and never when the
                    // change is 0 or negative.
                    if (Convert.ToInt32(dtpay.Rows[i]["PaidType"]) != 5 && change > 0 && Convert.ToInt32(dtpay.Rows[i]["PaidType"]) != 2)
                    {
                        html.Append(string.Format("<tr class=\"OI_PaidDetail\"><td colspan='2'><span class=\"OI_PaidDetail\">Change :</span></td><td colspan='3' style='text-align: right'><span class=\"OI_PaidDetail\">{1}{0:F2}</span></td></tr>\r\n", change, Common.Common.MonetaryUnit));
                    }
                }
            }
            // The first payment row's Cost is used as the order total. Example: Cost 30 with 20
            // paid adds "Due : 10.00".
            if (dtpay.Rows.Count > 0 && payMoeny < Convert.ToDecimal(dtpay.Rows[0]["Cost"]))
            {
                html.Append(string.Format("<tr class=\"OI_PaidDetail\"><td colspan='2' style=\"width:100%; border-top:1px solid #888;\"><span class=\"OI_PaidDetail\">Due :</span></td><td colspan='3' style='text-align: right;width:100%; border-top:1px solid #888;'><span class=\"OI_PaidDetail\">{1}{0:F2}</span></td></tr>\r\n",
                        (Convert.ToDecimal(dtpay.Rows[0]["Cost"]) - payMoeny), Common.Common.MonetaryUnit));
            }
            htmlOrder.Replace("$$OI_PaidDetail$$", html.ToString());
            var paidType = string.Empty;
            if (_modelOrder.PaidType != null)
            {
                // PaidType 0 prints Unpaid, 1 prints Partly Paid and 2 prints Paid. Any other
                // value leaves the status empty.
                switch (Convert.ToInt32(_modelOrder.PaidType))
                {
                    case 0:
                        paidType = "Unpaid";
                        break;

                    case 1:
                        paidType = "Partly Paid";
                        break;

                    case 2:
                        // "Paid(Refunded)" needs all three: a PaidType 4 row, a positive
                        // refundValue and a canceled order.
                        paidType = (IsRefunded && refundValue > 0&&_modelOrder.IsCanceled) ? "Paid(Refunded)" : "Paid";
                        break;
                }
            }

            htmlOrder.Replace("$$OI_PaidType$$", paidType);

            //Bonus Information

            if (Common.Common.IsUseBonus)
            {
                // A new builder is used so the payment rows already written are not repeated in
                // the bonus block.
                html = new StringBuilder();
                if (_modelOrder.EarnBonus > 0)
                {
                    html.AppendFormat("<tr class=\"OI_Bonus\"><td colspan='3' class = 'one_pxt'><span class=\"OI_Bonus\">Earned:</span></td><td colspan='2' style='text-align: right' class = 'one_pxt'><span class=\"OI_Bonus\">{0:F2}</span></td></tr>",
                        _modelOrder.EarnBonus);
                }
                if (_modelOrder.UsedBonus > 0)
                {
                    html.AppendFormat("<tr class=\"OI_Bonus\"><td colspan='3'><span class=\"OI_Bonus\">Redeemed:</span></td><td colspan='2' style='text-align: right'><span class=\"OI_Bonus\">{0:F2}</span></td></tr>", 0 - _modelOrder.UsedBonus);
                }
                if (_modelOrder.Bonus > 0)
                {
                    html.AppendFormat("<tr class=\"OI_Bonus\"><td colspan='3'><span class=\"OI_Bonus\">Reward Credit Balance:</span></td><td colspan='2' style='text-align: right'><span class=\"OI_Bonus\">{0:F2}</span></td></tr>", _modelOrder.Bonus);
                }
                // The closing bonus message is added only when at least one of earned, redeemed or
                // balance is positive. Otherwise the block is empty.
                if (_modelOrder.EarnBonus > 0 || _modelOrder.UsedBonus > 0 || _modelOrder.Bonus > 0)
                {
                    html.Append("<tr class=\"OI_Bonus\"><td colspan='5'><span class=\"OI_Bonus\">For Order Tracking and claim reward credits.Logon to MealPortal</span></td></tr>");
                }

                htmlOrder.Replace("$$OI_Bonus$$", html.ToString());
            }
            else
            {
                htmlOrder.Replace("$$OI_Bonus$$", "");
            }
        }

        /// <summary>
        /// For each customer field, either fills its label through ReplaceLabel or appends a
        /// display:none rule for its CSS class. When no field is shown, the whole
        /// CustomerInformation block is hidden.
        /// </summary>
        private void GetCustomerInformation(ref StringBuilder htmlOrder, ref StringBuilder styleRegion)
        {
            var ifhave = false;

            if (_modelOrder.CustomerName.ToString().Length == 0)
            {
                styleRegion.Append(".CustomerName {display:none;}\r\n");
            }
            else
            {
                ReplaceLabel(ref htmlOrder, "CustomerName", _modelOrder.CustomerName);
                ifhave = true;
            }
            if (_modelOrder.CustomerPhone.ToString().Length == 0)
            {
                styleRegion.Append(".CustomerPhone {display:none;}\r\n");
            }
            else
            {
                ReplaceLabel(ref htmlOrder, "CustomerPhone", _modelOrder.CustomerPhone);
                ifhave = true;
            }
            // The second phone is hidden when it is empty or the same as the first. It is filled
            // through the CustomerPhone content text, because ReplaceLabel maps that key.
            if (_modelOrder.CustomerPhone2.ToString().Length == 0 ||
                _modelOrder.CustomerPhone.ToString() == _modelOrder.CustomerPhone2.ToString())
            {
                styleRegion.Append(".CustomerPhone2 {display:none;}\r\n");
            }
            else
            {
                ReplaceLabel(ref htmlOrder, "CustomerPhone2", _modelOrder.CustomerPhone2);
                ifhave = true;
            }
            if (_modelOrder.CustomerAddress.ToString().Length == 0)
            {
                styleRegion.Append(".CustomerAddress {display:none;}\r\n");
            }
            else
            {
                ReplaceLabel(ref htmlOrder, "CustomerAddress", _modelOrder.CustomerAddress.ToString());
                ifhave = true;
            }
            if (_modelOrder.CustomerDistance.ToString().Length == 0)
            {
                styleRegion.Append(".CustomerDistance {display:none;}\r\n");
            }
            else
            {
                // Distance is written straight into $$CustomerDistance$$, not through a Content
                // label, so no BodyText wraps it.
                htmlOrder = htmlOrder.Replace("$$CustomerDistance$$", _modelOrder.CustomerDistance.ToString());
                ifhave = true;
            }
            if (ifhave == false)
            {
                styleRegion.Append(".CustomerInformation {display:none;}\r\n");
            }
        }

        /// <summary>
        /// Builds the amount rows: fees, subtotal, deposit, discount, coupon, reward credit,
        /// delivery or service charge, and the total from the order's Cost.
        /// </summary>
        private string GetAmount()
        {
            var htmlBuilder = new StringBuilder();
            // The subtotal works back from the total: it subtracts the charges and fees and adds
            // back the discount, points and coupon. Example: Cost 25, delivery 2, service fee 0.5,
            // payment fee 0.5, CountPrice 3 and UsedBonus 1 give 26. Adding the two fees back
            // shows 27.00, and 27 - 3 - 1 + 2 = 25 matches the total.
            var subtotal = (decimal)_modelOrder.Cost - (decimal)_modelOrder.DeliveryCharge - (decimal)_modelOrder.ServiceFee - (decimal)_modelOrder.PaymentFee -
                (decimal)_modelOrder.DepositPrice + (decimal)_modelOrder.CountPrice + _modelOrder.UsedBonus + (decimal)_modelOrder.CouponDiscount;
            if ((decimal)_modelOrder.ServiceFee > 0)
            {
                htmlBuilder.Append("<tr><td align=\"right\">\n" + "<span class=\"AmountTitle\">Online Service Fee:</span></td>\n" +
                "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" +
                Common.Common.MonetaryUnit + string.Format("{0:F2}", _modelOrder.ServiceFee) + "</span></td>\n</tr>\n");
                htmlBuilder.Append(@"<tr><td colspan=2 class=""one_pxt""></td></tr>");
            }
            if ((decimal)_modelOrder.PaymentFee > 0)
            {
                htmlBuilder.Append("<tr><td align=\"right\">\n" + "<span class=\"AmountTitle\">Online Payment Fee:</span></td>\n" +
                "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" +
                Common.Common.MonetaryUnit + string.Format("{0:F2}", _modelOrder.PaymentFee) + "</span></td>\n</tr>\n");
            }
            // A zero subtotal prints no subtotal line. The line shown adds the service and payment
            // fees back in.
            if (subtotal != 0)
            {
                htmlBuilder.Append("<tr><td align=\"right\">\n" + "<span class=\"AmountTitle\">Subtotal:</span></td>\n" +
                "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" + Common.Common.MonetaryUnit +
                string.Format("{0:F2}", subtotal + (decimal)_modelOrder.ServiceFee + (decimal)_modelOrder.PaymentFee)
                + "</span></td>\n</tr>\n");
            }
            if ((decimal)_modelOrder.DepositPrice > 0)
            {
                htmlBuilder.Append("<tr><td align=\"right\">\n" + "<span class=\"AmountTitle\">Deposit Return Scheme:</span></td>\n" +
                "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" +
                Common.Common.MonetaryUnit + string.Format("{0:F2}", _modelOrder.DepositPrice) + "</span></td>\n</tr>\n");
            }
            // CountPrice is printed negated, so a CountPrice of 3 shows as a -3.00 discount. The
            // reason line follows only when CountComment is non-empty.
            decimal discount = (decimal)_modelOrder.CountPrice * -1;
            if (discount != 0)
            {
                htmlBuilder.Append("<tr><td align=\"right\">\n" + "<span class=\"AmountTitle\">Discount:</span></td>\n" +
                "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" + Common.Common.MonetaryUnit +
                   string.Format("{0:F2}", discount) + "</span></td>\n</tr>\n");
                if (_modelOrder.CountReason.ToString().Length > 0)
                {
                    htmlBuilder.Append("<tr><td align=\"right\">\n" +
                        "<span class=\"AmountTitle\">Discount Reason:</span></td>\n" +
                        "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" +
                        _modelOrder.CountReason + "</span></td>\n</tr>\n");
                }
            }
            decimal couponDis = (decimal)_modelOrder.CouponDiscount * -1;
            if (couponDis != 0)
            {
                var couponText = "Coupon Discount:";
                // The coupon line is printed negated, and its title changes when CouponEasydishPay
                // is set.
                if (_modelOrder.CouponEasydishPay)
                {
                    couponText = "Coupon Paid By Easy Dish:";
                }
                htmlBuilder.Append("<tr><td align=\"right\">\n<span class=\"AmountTitle\">" + couponText + "</span></td>\n<td align=\"right\">\n" +
                        "<span class=\"AmountPrice\">" + Common.Common.MonetaryUnit +
                    string.Format("{0:F2}", couponDis) + "</span></td>\n</tr>\n");
            }
            if (_modelOrder.UsedBonus > 0)
            {
                htmlBuilder.Append("<tr><td align=\"right\">\n" +
                    "<span class=\"AmountTitle\">Reward Credit:</span></td>\n" +
                    "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" + Common.Common.MonetaryUnit +
                 string.Format("{0:F2}", (decimal)-1 * _modelOrder.UsedBonus) + "</span></td>\n</tr>\n");
            }
            // The same DeliveryCharge value is labelled Delivery Charge for every order type
            // except 5, where it is labelled Service Charge. For a seat bill it holds the seat
            // service charge.
            if ((int)_modelOrder.OrderTypeId != 5)
            {
                var deliveryCharge = (decimal)_modelOrder.DeliveryCharge;
                if (deliveryCharge != 0)
                {
                    htmlBuilder.Append("<tr><td align=\"right\">\n" +
                        "<span class=\"AmountTitle\">Delivery Charge:</span></td>\n" +
                        "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" + Common.Common.MonetaryUnit + string.Format("{0:F2}", deliveryCharge) + "</span></td>\n</tr>\n");
                }
            }
            if ((int)_modelOrder.OrderTypeId == 5)
            {
                var serviceCharge = (decimal)_modelOrder.DeliveryCharge;
                if (serviceCharge != 0)
                {
                    htmlBuilder.Append("<tr><td align=\"right\">\n" +
                        "<span class=\"AmountTitle\">Service Charge:</span></td>\n" +
                        "<td align=\"right\">\n" + "<span class=\"AmountPrice\">" + Common.Common.MonetaryUnit + string.Format("{0:F2}", serviceCharge) + "</span></td>\n</tr>\n");
                }
            }
            htmlBuilder.Append(@"<tr><td colspan=2 class=""one_pxt""></td></tr>");
            // The total is the order's Cost as loaded, or the rebuilt seat total, not a sum of the
            // lines above.
            var total = (decimal)_modelOrder.Cost;

            htmlBuilder.Append("<tr><td align=\"right\">\n" + "<span class=\"TotalAmount\">Total:</span></td>\n" + "<td align=\"right\">\n" + "<span class=\"TotalAmount\">" +
                Common.Common.MonetaryUnit + string.Format("{0:F2}", total) + "</span></td></tr>\n");
            return htmlBuilder.ToString();
        }

        /// <summary>
        /// Prints nothing when the VAT is 0. Otherwise it prints the VAT from PrepareOrderInfo and
        /// then one "Name @ amount" line per rate from OrderDao.GetOrderVat(2, orderId).
        /// </summary>
        private string GetVatDetail()
        {
            var sbVat = new StringBuilder();
            var vat = (decimal)_modelOrder.Vat;
            if (vat != 0)
            {
                sbVat.Append(
                    "<tr>\n" + "<td align=\"right\">\n<span class=\"Vat\">Vat:</span>\n" + "</td>\n" +
                    "<td align=\"right\">\n" + "<span class=\"Vat\">" + Common.Common.MonetaryUnit + string.Format("{0:F2}", vat) + "</span>\n" + "</td>\n</tr>\n");
                using (var dt = OrderDao.GetOrderVat(2, _orderId))
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        sbVat.Append("<tr><td align=\"right\"><span class=\"Vat\">" + dt.Rows[i]["Name"] + " @</span></td><td align=\"right\"><span class=\"Vat\">" + Common.Common.MonetaryUnit + string.Format("{0:F2}", dt.Rows[i]["VatAmount"]) + "</span></td></tr>\n");
                    }
                }
            }
            return sbVat.ToString();
        }

        /// <summary>
        /// An empty bill comment hides the OrderComment block through CSS. Otherwise its label is
        /// filled with the comment.
        /// </summary>
        private void GetOrderComment(ref StringBuilder htmlOrder, StringBuilder styleRegion)
        {
            if (string.IsNullOrEmpty(_modelOrder.BillComment.ToString()))
            {
                styleRegion.Append(".OrderComment {display:none;}\r\n");
            }
            else
            {
                ReplaceLabel(ref htmlOrder, "OrderComment", _modelOrder.BillComment);
            }
        }

        /// <summary>
        /// 打印盘签
        /// </summary>
        /// <param name="logicPrinterId"></param>
        /// <param name="printerIp"></param>
        /// <param name="printerName"></param>
        /// <param name="type"></param>
        /// <param name="dt"></param>
        /// <param name="printNum"></param>
        /// <param name="isPrint"></param>
        /// <returns></returns>
        private string PrintDishLabel(int logicPrinterId, string printerIp, string printerName, string type, DataTable dt, int printNum, bool isPrint = true)
        {
            // Two copies of each label are built: labelHtml from the resource template for
            // printing, and htmlOrder from TplLabelPreview for the returned preview. Both get the
            // ready time, not the created time, in HH:mm:ss and dd/MMM/yyyy, and a null ready time
            // leaves them blank.
            var htmlContext = "";
            var labelHtml = new StringBuilder((GetTemple(type)));
            var htmlOrder = new StringBuilder(TplLabelPreview);
            labelHtml.Replace("$$OrderTypeImage$$", $@"<img src=""{Common.Common.ImageConvertBase64(string.Format(@"{1}/Print/Images/{0}.gif", _modelOrder.OrderTypeId, Environment.CurrentDirectory.Replace(@"\", "/")))}"" style=""height:30px""/>");
            labelHtml.Replace("$$OI_InTime$$", Convert.IsDBNull(_modelOrder.ReadyTime) ? "" : Convert.ToDateTime(_modelOrder.ReadyTime).ToString("HH:mm:ss"));
            labelHtml.Replace("$$OI_InDate$$", Convert.IsDBNull(_modelOrder.ReadyTime) ? "" : Convert.ToDateTime(_modelOrder.ReadyTime).ToString("dd/MMM/yyyy"));
            labelHtml.Replace("$$OI_InDayNumber$$", GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                Convert.ToInt32(_modelOrder.OrderTypeId)));
            htmlOrder.Replace("$$OrderTypeImage$$", $@"<img src=""{Common.Common.ImageConvertBase64(string.Format(@"{1}/Print/Images/{0}.gif", _modelOrder.OrderTypeId, Environment.CurrentDirectory.Replace(@"\", "/")))}"" style=""height:30px""/>");
            htmlOrder.Replace("$$OI_InTime$$", Convert.IsDBNull(_modelOrder.ReadyTime) ? "" : Convert.ToDateTime(_modelOrder.ReadyTime).ToString("HH:mm:ss"));
            htmlOrder.Replace("$$OI_InDate$$", Convert.IsDBNull(_modelOrder.ReadyTime) ? "" : Convert.ToDateTime(_modelOrder.ReadyTime).ToString("dd/MMM/yyyy"));
            htmlOrder.Replace("$$OI_InDayNumber$$", GetIndayNumber(Convert.ToInt32(_modelOrder.InDayNumber),
                Convert.ToInt32(_modelOrder.OrderTypeId)));

            if (dt.Rows.Count != 0)
            {
                //去除备注菜
                for (var s = 0; s < dt.Rows.Count;)
                {
                    // Rows with id "-2" are removed from the passed table itself, which belongs to
                    // _dsMenu, so later uses of that table no longer see them. The index only
                    // advances when no row was removed, so no row is skipped.
                    if (dt.Rows[s]["id"].Equals("-2"))
                    {
                        dt.Rows.Remove(dt.Rows[s]);
                    }
                    else
                    {
                        s++;
                    }
                }

                // These three parallel lists hold, per item, the HTML rows, the portion count that
                // sets how many labels it gets, and the number of rows that decides compression.
                var itemList = new List<string>();
                var itemCountList = new List<int>();
                var dishRowsList = new List<int>();

                //变量配置文件
                for (var k = 0; k < _dsPrintPar.Tables["PT"].Rows.Count; k++)
                {
                    // Dishes are grouped in the order of the layout's PT class types. Rows whose
                    // ClassType is not in PT never get a label.
                    var dishRows = dt.Select(string.Format("ClassType = '{0}'",
                        _dsPrintPar.Tables["PT"].Rows[k]["ClassTypeID"]));
                    var quantityStr = "";
                    var isComment = true;
                    var quantity = 0;
                    var dishRaws = 0;
                    var itemHtml = new StringBuilder();
                    for (var i = 0; i < dishRows.Length; i++)
                    {
                        // Type 0 rows and "Topping Price:" rows are skipped. When such a row is
                        // the last one, it still closes a non-empty item.
                        if (!dishRows[i]["Type"].ToString().Equals("0") && dishRows[i]["NameLanguage1"].ToString().IndexOf("Topping Price:") <= -1)
                        {
                            // "Discount :" rows add nothing, but when one is the last row it
                            // closes the current item.
                            if (dishRows[i]["NameLanguage1"].ToString().IndexOf("Discount :") > -1)
                            {
                                if (i == dishRows.Length - 1)
                                {
                                    itemList.Add(itemHtml.ToString());
                                    itemCountList.Add(quantity);
                                    dishRowsList.Add(dishRaws);
                                }
                                continue;
                            }
                            // A non-zero Advanced value starts a new item. When rows are already
                            // collected, they are saved first and quantity and row count restart
                            // from this row.
                            var advanced = dishRows[i]["Advanced"].ToString().Equals("") ? 0 : Convert.ToInt32(dishRows[i]["Advanced"]);
                            //修正赠品菜显示bug
                            if (advanced != 0 && itemHtml.ToString().Length > 0)
                            {
                                itemList.Add(itemHtml.ToString());
                                itemCountList.Add(quantity);
                                dishRowsList.Add(dishRaws);
                                if (!dishRows[i]["Quantity"].ToString().Equals(""))
                                {
                                    quantity = Convert.ToInt32(dishRows[i]["Quantity"]);
                                    quantityStr = "";
                                }
                                dishRaws = 0;
                                itemHtml = new StringBuilder();
                            }
                            // A non-empty Quantity sets the portion count for the current item and
                            // clears any pending name prefix.
                            if (!dishRows[i]["Quantity"].ToString().Equals(""))
                            {
                                quantity = Convert.ToInt32(dishRows[i]["Quantity"]);
                                quantityStr = "";
                            }
                            var languge1 = dishRows[i]["NameLanguage1"].ToString();

                            var dishType = dishRows[i]["Type"].ToString();
                            // A row's IsComment flag, with null treated as false, decides whether
                            // following type 4, 5 and 7 rows are printed on the label.
                            isComment = dishRows[i]["IsComment"].Equals(DBNull.Value) ? false : Convert.ToBoolean(dishRows[i]["IsComment"]);

                            switch (dishType)
                            {
                                case "3":
                                case "1":

                                    var ifend = false;
                                    //菜加逗号 (厨房单打印ing)
                                    if (advanced == 6 || advanced == 3)
                                    {
                                        // Rows with Advanced 6 or 3 print nothing themselves.
                                        // Their name is kept in quantityStr and put in front of
                                        // later dish names until a row with a non-empty Quantity
                                        // clears it.
                                        ifend = true;
                                        quantityStr = languge1;
                                        if (isComment)
                                        {
                                            isComment = false;
                                        }
                                        continue;
                                    }
                                    itemHtml.Append(TplDishName);
                                    dishRaws++;
                                    // Adds one dish name row, with any pending prefix in front of
                                    // the name, and counts it towards the seven-row limit.
                                    ReplaceLabel(ref itemHtml, "DI_Language1", ifend == false ? quantityStr + languge1 : languge1);
                                    break;

                                case "2":

                                    if (isComment)
                                    {
                                        isComment = true;
                                    }
                                    itemHtml.Append(TplDishName);
                                    dishRaws++;
                                    ReplaceLabel(ref itemHtml, "DI_Language1", quantityStr + languge1);
                                    break;

                                case "5":
                                case "7":
                                case "4":

                                    // Comment, topping and type 7 rows appear only while the last
                                    // IsComment flag read is true.
                                    if (!isComment)
                                    {
                                        break;
                                    }
                                    itemHtml.Append(TplDishNameComment);
                                    dishRaws++;
                                    ReplaceLabel(ref itemHtml, "DC_Language1", languge1);

                                    break;

                                case "6":
                                    itemHtml.Append(TplDishNameSeparator);
                                    dishRaws++;
                                    ReplaceLabel(ref itemHtml, "S_Language1", languge1);

                                    break;
                            }
                            // The last row of the class type closes the item, so items never span
                            // two class types.
                            if (i == dishRows.Length - 1)
                            {
                                itemList.Add(itemHtml.ToString());
                                itemCountList.Add(quantity);
                                dishRowsList.Add(dishRaws);
                                if (!dishRows[i]["Quantity"].ToString().Equals(""))
                                {
                                    quantity = Convert.ToInt32(dishRows[i]["Quantity"]);
                                    quantityStr = "";
                                }
                                dishRaws = 0;
                                itemHtml = new StringBuilder();
                            }
                        }
                        else
                        {
                            // When a skipped row ends the class type, the item is still saved, but
                            // only if it has content.
                            if (i == dishRows.Length - 1 && itemHtml.Length > 0)
                            {
                                itemList.Add(itemHtml.ToString());
                                itemCountList.Add(quantity);
                                dishRowsList.Add(dishRaws);
                            }
                            continue;
                        }
                    }
                }
                //根据配置制订的长度生成文档
                var itemSubCount = 1; //已打印
                var itemCount = 0; //总量
                // The total for the "n/total" counter is the sum of all item quantities. Example:
                // items with quantities 2 and 1 give labels 1/3 and 2/3 for the first item and 3/3
                // for the second.
                for (int i = 0; i < itemCountList.Count; i++) itemCount += itemCountList[i];
                for (int i = 0; i < itemList.Count; i++)
                {
                    // One label is made per portion, so an item with quantity 0 gets no label.
                    for (int j = 0; j < itemCountList[i]; j++)
                    {
                        StringBuilder sbHtml = new StringBuilder();
                        sbHtml.Append(labelHtml);
                        sbHtml.Replace("$$ItemSub$$", itemSubCount.ToString());
                        sbHtml.Replace("$$Item$$", itemCount.ToString());
                        // Items with more than seven rows are compressed. The comment row openings
                        // and every row closing are removed, and 14px text becomes 10px with an
                        // 11px line height, so the rows run together to fit one label.
                        if (dishRowsList[i] > 7)
                        {
                            sbHtml.Replace("$$DishInfomation$$", itemList[i].Replace("\n<tr>\n<td id=\"comment\">", "").Replace("</td>\n</tr>", "").Replace("font-size:14px;", "font-size:10px;line-height:11px").ToString());
                        }
                        else
                        {
                            sbHtml.Replace("$$DishInfomation$$", itemList[i].ToString());
                        }
                        StringBuilder sbHtml2 = new StringBuilder();
                        sbHtml2.Append(htmlOrder);
                        sbHtml2.Replace("$$ItemSub$$", itemSubCount.ToString());
                        sbHtml2.Replace("$$Item$$", itemCount.ToString());
                        if (dishRowsList[i] > 7)
                        {
                            sbHtml2.Replace("$$DishInfomation$$", itemList[i].Replace("\n<tr>\n<td id=\"comment\">", "").Replace("</td>\n</tr>", "").Replace("font-size:14px;", "font-size:10px;line-height:11px").ToString());
                        }
                        else
                        {
                            sbHtml2.Replace("$$DishInfomation$$", itemList[i].ToString());
                        }
                        // Every label's preview is added to the returned HTML even when isPrint is
                        // false.
                        htmlContext = htmlContext + sbHtml2;
                        if (isPrint)
                        {
                            // There is a 100 ms pause before each queued label. Each job carries
                            // printNum copies, order id 0 and an empty display number.
                            Thread.Sleep(100);
                            PrintControlForm.AddPrintCache(sbHtml.ToString(), printerIp, printerName, printNum,
                            "A" + logicPrinterId, 0, "");
                        }
                        itemSubCount++;
                    }
                }
            }
            return htmlContext;
        }

        /// <summary>
        /// Renders a dish table in PT class type order using the row templates above, and records
        /// the number of printable rows in PrintItemCount.
        /// </summary>
        private string GetDishInfomation(DataTable dt)
        {
            // The opening template depends on OrdersBean.OrderType, not on this order's type.
            var sbMenu = OrdersBean.OrderType == 5 ? new StringBuilder(TplDishIsTable) : new StringBuilder(TplDishTable);
            if (dt.Rows.Count != 0)
            {
                // Removes rows with id "-2" from the passed table itself. The index advances only
                // when nothing was removed.
                for (var s = 0; s < dt.Rows.Count;)
                {
                    if (dt.Rows[s]["id"].Equals("-2"))
                    {
                        dt.Rows.Remove(dt.Rows[s]);
                    }
                    else
                    {
                        s++;
                    }
                }
                // cond counts the rows that are not type 0 and whose Quantity is not an empty
                // string. A null Quantity is still counted.
                var cond = 0;
                for (var i = 0; i < _dsPrintPar.Tables["PT"].Rows.Count; i++)
                {
                    // Rows whose ClassType is not in the layout's PT table are left off the
                    // receipt.
                    var rows = dt.Select(string.Format("ClassType = '{0}'", _dsPrintPar.Tables["PT"].Rows[i]["ClassTypeID"]));

                    foreach (var row in rows)
                    {
                        if (!(row["Type"].ToString().Equals("0")) && (!(row["Quantity"].Equals(""))))
                        {
                            cond++;
                        }

                        var sbItem = new StringBuilder();
                        switch (row["Type"].ToString())
                        {
                            case "0":

                                // A type 0 class header is printed only when the PT row's
                                // IsPrintSeparator reads "True". Type 6 separators always print.
                                if ((_dsPrintPar.Tables["PT"].Rows[i]["IsPrintSeparator"].ToString()) == "True")
                                {
                                    sbItem.Append(TplSeparator);
                                    ReplaceLabel(ref sbItem, "S_Language1", row["NameLanguage1"]);
                                    ReplaceLabel(ref sbItem, "S_Language2", row["NameLanguage2"]);
                                }

                                break;

                            case "1":
                                sbItem.Append(TplDishInfomation);
                                sbItem.Replace("$$SubDishPrefix$$", string.Empty);
                                ReplaceLabel(ref sbItem, "DI_Quantity", row["Quantity"]);
                                ReplaceLabel(ref sbItem, "DI_Abbreviation", row["Abbreviation"]);
                                ReplaceLabel(ref sbItem, "DI_Language1", row["NameLanguage1"]);
                                ReplaceLabel(ref sbItem, "DI_Language2", row["NameLanguage2"]);
                                ReplaceLabel(ref sbItem, "DI_Price", row["Cost"]);

                                break;

                            case "2":
                                sbItem.Append(TplSubDish);
                                ReplaceLabel(ref sbItem, "DI_Quantity", row["Quantity"]);
                                ReplaceLabel(ref sbItem, "DI_Abbreviation", row["Abbreviation"]);
                                ReplaceLabel(ref sbItem, "DI_Language1", row["NameLanguage1"]);
                                ReplaceLabel(ref sbItem, "DI_Language2", row["NameLanguage2"]);
                                break;

                            case "3":
                                sbItem.Append(TplDishInfomation);
                                ReplaceLabel(ref sbItem, "DI_Quantity", row["Quantity"]);
                                ReplaceLabel(ref sbItem, "DI_Abbreviation", row["Abbreviation"]);
                                ReplaceLabel(ref sbItem, "DI_Language1", row["NameLanguage1"]);
                                ReplaceLabel(ref sbItem, "DI_Language2", row["NameLanguage2"]);
                                ReplaceLabel(ref sbItem, "DI_Price", row["Cost"]);

                                break;

                            case "4":
                                sbItem.Append(TplDishComment);
                                ReplaceLabel(ref sbItem, "DC_Language1", row["NameLanguage1"]);
                                ReplaceLabel(ref sbItem, "DC_Language2", row["NameLanguage2"]);
                                // Comment prices print only when the cost text is not "0.00".
                                // Topping prices also skip an empty cost.
                                if (row["Cost"].ToString() != "0.00")
                                {
                                    ReplaceLabel(ref sbItem, "DI_Price", row["Cost"]);
                                }
                                else
                                {
                                    ReplaceLabel(ref sbItem, "DI_Price", string.Empty);
                                }
                                break;

                            case "5":
                                sbItem.Append(TplTopping);
                                ReplaceLabel(ref sbItem, "DC_Language1", row["NameLanguage1"]);
                                if (row["Cost"].ToString() != "0.00" && row["Cost"].ToString() != "")
                                {
                                    ReplaceLabel(ref sbItem, "DI_Price", row["Cost"]);
                                }
                                else
                                {
                                    ReplaceLabel(ref sbItem, "DI_Price", string.Empty);
                                }

                                break;

                            case "6":
                                sbItem.Append(TplSeparator);
                                ReplaceLabel(ref sbItem, "S_Language1", row["NameLanguage1"]);
                                ReplaceLabel(ref sbItem, "S_Language2", row["NameLanguage2"]);
                                break;
                        }
                        // The row is appended before the gap and two-line placeholders are filled.
                        // Those replaces run over the whole menu so far, but only the newest row
                        // still has them.
                        sbMenu.Append(sbItem);
                        var sbGap1 = new StringBuilder();
                        var sbGap2 = new StringBuilder();
                        for (var i1 = 0; i1 < Gap1; i1++)
                        {
                            sbGap1.Append("-");
                        }
                        for (var i2 = 0; i2 < Gap2; i2++)
                        {
                            sbGap2.Append("-");
                        }
                        // $$Gap1$$ becomes a run of dashes whose length is the Gap1 value, so a
                        // Gap1 of 3 gives "---".
                        sbMenu.Replace("$$Gap1$$", sbGap1.ToString());
                        sbMenu.Replace("$$Gap2$$", sbGap1.ToString());
                        // In two-line mode a line break separates the first and second language
                        // names.
                        sbMenu.Replace("$$IsTwoLineMode$$", IsTwoLineMode ? "<br />" : "");
                    }
                }
                // PrintItemCount is set only when the table had rows. An empty table leaves the
                // earlier value.
                _modelOrder.PrintItemCount = cond;
            }

            sbMenu.Append("</tbody></table></td></tr>");

            return sbMenu.ToString();
        }

        /// <summary>
        /// Returns HTML with a QR image and an instruction text when the setting from
        /// LocalBean.Gc(101, "IntFlag") is 1. Otherwise it returns an empty string.
        /// </summary>
        private string GetOrderNumQR()
        {
            var sbVat = "";
            var intFlag = LocalBean.Gc(101, "IntFlag").Equals(DBNull.Value) ? 0 : Convert.ToInt32(LocalBean.Gc(101, "IntFlag"));  //是否开启QR功能
            if (intFlag == 1)
            {
                var info = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Print\\OrderQR"));
                if (!info.Exists)
                    info.Create();
                // The file name is the current time as yyyyMMddhhmmss with a 12-hour hour. The
                // image is written to Print\OrderQR under the application startup path, which is
                // created if missing.
                var fileName = DateTime.Now.ToString("yyyyMMddhhmmss");
                // The payload joins three fields with "#": OrdersBean.OrderCost in hundredths with
                // no decimals (12.34 becomes 1234), OrdersBean.TraceNum, and the current time as
                // yyyyMMddHHmmss.
                var key = (Convert.ToDecimal(OrdersBean.OrderCost) * 100).ToString("0") + "#" + OrdersBean.TraceNum + "#" + DateTime.Now.ToString("yyyyMMddHHmmss");
                var strFlag = LocalBean.Gc(101, "TextFlag").Equals(DBNull.Value) ? "QR_KEY_PLACEHOLDER" : LocalBean.Gc(101, "TextFlag").ToString();  //密钥
                // Each byte of the payload, in the system default encoding, is XORed with the
                // character of the setting text at the same position, the text repeating as
                // needed. The result is Base64-encoded into sign.
                byte[] originalArray = System.Text.Encoding.Default.GetBytes(key);
                var ciphertextArray = originalArray;
                for (int i = 0; i < originalArray.Length; i++)
                {
                    ciphertextArray[i] = Convert.ToByte(originalArray[i] ^ strFlag[i % strFlag.Length]);
                }
                var sign = Convert.ToBase64String(ciphertextArray).ToString();
                // The number from LocalBean.Gc(21, "IntFlag"), or "0" when null, and the signed
                // payload form the path of the address encoded in the QR image.
                var qrCodeId = LocalBean.Gc(21, "IntFlag").Equals(DBNull.Value) ? "0" : LocalBean.Gc(21, "IntFlag").ToString();
                var html = $"http://loyalty-points.example/apache/app_loyalty/r/{qrCodeId}/{sign}";
                // The QR image uses byte mode, scale 4, error correction level H and version 10,
                // and is saved as PNG.
                var qrCodeEncoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder
                {
                    QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE,
                    QRCodeScale = 4,
                    QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.H,
                    QRCodeVersion = 10
                }; var image = qrCodeEncoder.Encode(html);
                image.Save(System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Print\\OrderQR"), fileName + ".png"));
                if(System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Print\\OrderQR"), fileName + ".png")))
                {
                    sbVat = $"<div style='font-size:12px'>Scan the QR code to get your Loyalty Points. To check your balance go to 'Loyalty Card' in the App.Don't have the App? Download from Apple or Android store\r\nfor FREE!</div><div style='text-align:center'><img src='file:///{Environment.CurrentDirectory.Replace(@"\", "/")}/Print/OrderQR/{fileName + ".png"}' width='182px' Height='182px'/></div>";
                }
                else
                {
                    sbVat = "";
                }
            }
            return sbVat;
        }

        /// <summary>
        /// 根据订单类型组成订单显示号码，如14位的量是4位，开头字母按订单类型区分
        /// </summary>
        /// <param name="indayNumber"></param>
        /// <param name="orderTypeId"></param>
        /// <returns></returns>
        private string GetIndayNumber(int indayNumber, int orderTypeId)
        {
            // Numbers shorter than four digits are zero-padded, and a letter for the order type
            // goes in front: 1 gives T, 2 D, 3 C, 4 Q and 5 E. Example: 7 with type 2 gives
            // "D0007", and 12345 stays "12345". Any other type returns an empty string.
            var indayNumberText = string.Empty;
            var resultIndayNumber = indayNumber.ToString().Length < 4 ? $"{indayNumber:D4}" : indayNumber.ToString();
            switch (Convert.ToInt16(orderTypeId))
            {
                case 1:
                    indayNumberText = "T" + resultIndayNumber;
                    break;

                case 2:
                    indayNumberText = "D" + resultIndayNumber;
                    break;

                case 3:
                    indayNumberText = "C" + resultIndayNumber;
                    break;

                case 4:
                    indayNumberText = "Q" + resultIndayNumber;
                    break;

                case 5:
                    indayNumberText = "E" + resultIndayNumber;
                    break;
            }

            return indayNumberText;
        }

        /// <summary>
        /// Replaces the label.
        /// </summary>
        /// <param name="html">HTML Content.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        private void ReplaceLabel(ref StringBuilder html, string key, object value)
        {
            // Replaces $$key$$ with the layout's BodyText for key (CustomerPhone2 reuses the
            // CustomerPhone text). It then replaces every $V$ in the builder with the value, so it
            // must run right after the row holding that marker is added. DI_Price values are
            // formatted with two decimals (3.5 becomes "3.50"), and an empty string stays empty.
            html.Replace("$$" + key + "$$", GetContent(key.Equals("CustomerPhone2") ? "CustomerPhone" : key)).Replace("$V$",
                key.Equals("DI_Price") ? value.Equals(string.Empty) ? "" : string.Format("{0:F2}", Convert.ToDecimal(value)) : value.ToString());
        }

        private void ReplaceLabel(ref StringBuilder html, string key)
        {
            // Puts in the layout text for key without a value, so any $V$ in that text stays until
            // a later replace.
            html.Replace("$$" + key + "$$", GetContent(key));
        }

        #endregion Private Methods

        #region Implementation of IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases both DataSets owned by this instance. The public Dispose always passes true.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (_dsMenu != null)
            {
                _dsMenu.Dispose();
            }
            if (_dsPrintPar != null)
            {
                _dsPrintPar.Dispose();
            }
        }

        #endregion Implementation of IDisposable

        #region Private Properties

        /// <summary>
        /// Reads a setting from the first row of the layout's Contribute table. It returns null
        /// when that table has no rows or lacks the column.
        /// </summary>
        private object GetContribute(string key)
        {
            if (_dsPrintPar.Tables["Contribute"].Rows.Count == 0 ||
                !_dsPrintPar.Tables["Contribute"].Columns.Contains(key))
            {
                return null;
            }
            return _dsPrintPar.Tables["Contribute"].Rows[0][key];
        }

        /// <summary>
        /// A non-empty comma-style seat list limits the bill to those seats. It changes the charge,
        /// the item count, the menu rows and the total in PrepareOrderInfo.
        /// </summary>
        private string _seatList = "";

        /// <summary>
        /// Copy, CustomerSimpleReceiptCopy, Gap1 and Gap2 turn their setting's text into an int,
        /// and text that does not parse gives 0.
        /// </summary>
        private int Copy
        {
            get
            {
                int value;
                if (!int.TryParse(GetContribute("Copy").ToString(), out value))
                {
                    return 0;
                }

                return value;
            }
        }

        private int CustomerSimpleReceiptCopy
        {
            get
            {
                int value;
                if (!int.TryParse(GetContribute("CustomerSimpleReceiptCopy").ToString(), out value))
                {
                    return 0;
                }

                return value;
            }
        }

        private int Gap1
        {
            get
            {
                int value;
                if (!int.TryParse(GetContribute("Gap1").ToString(), out value))
                {
                    return 0;
                }

                return value;
            }
        }

        private int Gap2
        {
            get
            {
                int value;
                if (!int.TryParse(GetContribute("Gap2").ToString(), out value))
                {
                    return 0;
                }

                return value;
            }
        }

        /// <summary>
        /// These flags are true only when the stored setting is a boxed bool true. A text "True" or
        /// an int 1 counts as false.
        /// </summary>
        private bool IsTwoLineMode => true.Equals(GetContribute("IsTwoLineMode"));

        private bool IsOrderTypeImage => true.Equals(GetContribute("IsOrderTypeImage"));

        /// <summary>
        /// Builds two CSS rule sets from the Content rows: one for the containers, with visibility
        /// and alignment, and one for the span text, with font and colour. Container rules come
        /// first.
        /// </summary>
        private string GetPrintContentStyle()
        {
            var sbContentClass = new StringBuilder();
            var sbClass = new StringBuilder();
            foreach (DataRow row in _dsPrintPar.Tables["Content"].Rows)
            {
                sbContentClass.Append("." + row["Comment"] + "{");
                sbClass.Append("span." + row["Comment"] + "{");
                // A field with no text that does not allow blanks is hidden. Name3 is the
                // exception and stays visible when the logo setting and the pos_logo.png file are
                // both present, because GetOrderHtml fills it with the image.
                if (string.IsNullOrEmpty(row["BodyText"].ToString()) && !bool.Parse(row["HasBlank"].ToString()))
                {
                    if (row["Comment"].ToString() == "Name3")
                    {
                        var strFlag = LocalBean.Gc(124, "TextFlag").Equals(DBNull.Value) ? "" : LocalBean.Gc(124, "TextFlag").ToString();
                        if (strFlag.Length > 0 && System.IO.File.Exists(System.IO.Path.Combine(Common.Common.CurrentDirectory, "Print\\Images\\pos_logo.png")))
                        {
                            //不需要处理
                        }
                        else
                        {
                            sbContentClass.Append("display:none;");
                        }
                    }
                    else
                    {
                        sbContentClass.Append("display:none;");
                    }
                }

                sbClass.Append(@"font-family:" + row["FontFamily"] + ";font-size:" + row["FontSize"] + "px;"
                    + "font-style:" + row["FontStyle"]
                    + ";font-weight:" + row["FontStyle"] + ";color:" + row["FontColor"] + ";");

                // Allignment 1 aligns left, 2 centres, and any other value aligns right. Without
                // HasAlign the container only gets full width.
                if (bool.Parse(row["HasAlign"].ToString()) && row["Allignment"] != null)
                {
                    // 0 = Right, 1 = Left, 2 = Center
                    switch (row["Allignment"].ToString())
                    {
                        case "1":
                            sbContentClass.Append("width:100%;text-align:left;");
                            break;

                        case "2":
                            sbContentClass.Append("width:100%;text-align:center;");
                            break;

                        default:
                            sbContentClass.Append("width:100%;text-align:right;");
                            break;
                    }
                }
                else
                {
                    sbContentClass.Append("width:100%;");
                }
                sbContentClass.Append("}\r\n");
                sbClass.Append("}\r\n");
            }

            return sbContentClass + sbClass.ToString();
        }

        /// <summary>
        /// Returns the BodyText of the first Content row whose Comment equals key, or an empty
        /// string when none matches.
        /// </summary>
        private string GetContent(string key)
        {
            var body = string.Empty;
            foreach (DataRow dr in _dsPrintPar.Tables["Content"].Rows)
            {
                if (dr["Comment"].ToString() == key)
                {
                    body = dr["BodyText"].ToString();
                    break;
                }
            }
            return body;
        }

        #endregion Private Properties

        /// <summary>
        /// Builds display:none rules for every Region row whose IsPrint is false and stores them in
        /// _regionStyle for the callers to copy.
        /// </summary>
        private void BuildStyle()
        {
            var regionStyle = new StringBuilder();

            // When there are more than 35 regions, regions 11 and 35 are linked: if either one
            // prints, the other is set to print too. This changes the loaded layout, which is
            // fetched fresh on each generate call.
            if (_dsPrintPar.Tables["Region"].Rows.Count > 35)
            {
                for (var i = 0; i < _dsPrintPar.Tables["Region"].Rows.Count; i++)
                {
                    if (Convert.ToInt32(_dsPrintPar.Tables["Region"].Rows[i]["RegionID"]) == 11 &&
                        Convert.ToBoolean(_dsPrintPar.Tables["Region"].Select("RegionID=35")[0]["IsPrint"]))
                    {
                        _dsPrintPar.Tables["Region"].Rows[i]["IsPrint"] = "True";
                    }
                    if (Convert.ToInt32(_dsPrintPar.Tables["Region"].Rows[i]["RegionID"]) == 35 &&
                        Convert.ToBoolean(_dsPrintPar.Tables["Region"].Select("RegionID=11")[0]["IsPrint"]))
                    {
                        _dsPrintPar.Tables["Region"].Rows[i]["IsPrint"] = "True";
                    }
                }
            }
            foreach (DataRow dr in _dsPrintPar.Tables["Region"].Rows)
            {
                if (!Convert.ToBoolean(dr["IsPrint"]))
                {
                    regionStyle.Append("." + dr["Comment"] + "{display:none;}\r\n");
                }
            }

            // Callers copy this text into their own builder before appending customer and comment
            // rules, so the shared field is not added to.
            _regionStyle = regionStyle.ToString();
        }
    }
}
