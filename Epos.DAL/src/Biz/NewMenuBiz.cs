/*
 * Turns order data loaded by NewMenuDao into display lines and print rows. Each loader returns a
 * DataSet in which table 0 holds order detail rows and later tables hold child rows keyed by
 * OrderDetailId: suite members in 1, comments in 2, toppings in 3, pizza settings in 4,
 * combination modules, parts and dishes in 5 to 7, and seat assignments in 8. GetOrderMenuList and
 * BuildMenuList walk table 0 and use GetDishItems, GetSuiteDishItem, GetCombinationDishItem and
 * GetPizzaDetail to flatten each dish and its children into OrderMenuItem lines. GetOrderMenuList
 * also writes price, VAT and deposit totals into the static OrdersBean. GetPrintOrder instead
 * fills five DataTables shaped by InitPrintTable through BuildPrintTable and its BuildPrint
 * helpers. Display names follow the language setting read from LocalBean.Gc(87, "IntFlag") each
 * time a name is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;
using EposControl;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// Holds no state of its own; everything it carries between calls lives in OrdersBean's static
    /// properties, which GetOrderMenuList and BuildOrderPrice overwrite, and in the LocalBean
    /// settings it reads.
    /// </summary>
    public static class NewMenuBiz
    {
        /// <summary>
        /// Builds the column layout used by every print table in GetPrintOrder. Price, cost,
        /// quantity and deposit are strings so that header, note and detail rows can hold ""
        /// instead of a number. Each call creates a separate table, so each of the five result
        /// tables gets its own schema and rows.
        /// </summary>
        private static DataTable InitPrintTable()
        {
            using (var dt = new DataTable())
            {
                // Later code writes some columns as "Type" and "cost". DataRow column lookup
                // ignores case when there is no exact match, so those names resolve to "type" and
                // "Cost" here.
                dt.Columns.Add("id", Type.GetType("System.String"));
                dt.Columns.Add("quantity", Type.GetType("System.String"));
                dt.Columns.Add("NameLanguage1", Type.GetType("System.String"));
                dt.Columns.Add("NameLanguage2", Type.GetType("System.String"));
                dt.Columns.Add("Abbreviation", Type.GetType("System.String"));
                dt.Columns.Add("price", Type.GetType("System.String"));
                dt.Columns.Add("Cost", Type.GetType("System.String"));
                dt.Columns.Add("DepositPrice", Type.GetType("System.String"));
                dt.Columns.Add("ClassType", Type.GetType("System.String"));
                // Row kind used by the printer: 0 for a class-type header, 1 and 3 for dish lines,
                // 2 for suite members and combination titles, 4 for discount, comment, note and
                // combination lines, 5 for pizza parts and toppings, and 6 for seat, split and
                // position labels.
                dt.Columns.Add("type", Type.GetType("System.Int16"));
                dt.Columns.Add("Advanced", Type.GetType("System.Int32"));
                dt.Columns.Add("IsComment", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsSeat", Type.GetType("System.Boolean"));
                return dt;
            }
        }

        /// <summary>
        /// Flattens a DataSet that the caller has already loaded. Every dish is given menu type 2,
        /// a share count of 1 and no seat lines, and no totals are written. Rows with Advanced 8
        /// also read tables 5 to 7, so a set that passes the five-table guard but holds combination
        /// dishes needs those tables as well.
        /// </summary>
        public static List<OrderMenuItem> BuildMenuList(DataSet ds)
        {
            var items = new List<OrderMenuItem>();
            // A null set or one with fewer than five tables gives an empty list rather than an
            // exception from the table indexes below.
            if (ds == null || ds.Tables.Count < 5)
            {
                return items;
            }
                foreach (DataRow drDish in ds.Tables[0].Rows)
                {
                    var qty = Convert.ToInt32(drDish["Qty"]);
                    var defaultQty = Convert.ToInt32(drDish["DefaultQuantity"]);
                    var advanced = Convert.ToInt32(drDish["Advanced"]);
                    // A row with both counts zero adds nothing. A row with Qty 0 but a nonzero
                    // default also adds nothing, because the block below requires Qty to be
                    // nonzero.
                    if (qty == 0 && defaultQty == 0)
                    {
                        continue;
                    }
                    var detailId = Convert.ToInt32(drDish["ID"]);
                    // A DataTable.Select expression shared by all child lookups of this dish;
                    // detail ID 42 gives "OrderDetailId=42".
                    var filter = "OrderDetailId=" + detailId;
                    if (qty != 0)
                    {
                        // The child arrays are passed as comments from table 2, toppings from
                        // table 3 and pizza settings from table 4, the order GetDishItems expects.
                        items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), 2, 1, qty, null));
                        // Advanced 3 and 6 add the suite member lines after the dish, and 8 adds
                        // the combination lines. Any other value leaves only the lines made by
                        // GetDishItems.
                        if (advanced == 3 || advanced == 6)
                        {
                            items.AddRange(GetSuiteDishItem(detailId, ds, 2, Convert.ToInt32(drDish["ClassTypeID"])));
                        }
                        else if (advanced == 8)
                        {
                            items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], 2, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                        }
                    }
                }
                return items;
        }

        /// <summary>
        /// get order menu list
        /// </summary>
        /// <returns></returns>
        public static List<OrderMenuItem> GetOrderMenuList(string orderIdList, int type, bool isSplit, string seatList = "")
        {
            // Loads the order rows for one or more comma-separated order IDs in the current
            // language, then does two things in the same pass. It adds each counted dish to the
            // running totals, and it turns the dish into lines, splitting bundle dishes against
            // their default quantity when isSplit is set. The set is disposed when the method
            // returns.
            using (var ds = NewMenuDao.GetOrderMenu(orderIdList, type, Epos_Resource.GetResource.LanguageType, seatList))
            {
                var items = new List<OrderMenuItem>();
                // A null set returns an empty list and leaves all OrdersBean totals unchanged.
                if (ds == null)
                {
                    return items;
                }
                    // The totals cover only rows that survive the filters below and are stored in
                    // OrdersBean.SelectCost, SelectVat and SelectDeposit at the end.
                    var dishSum = 0m;
                    var vatSum = 0m;
                    var depositSum = 0m;

                    foreach (DataRow drDish in ds.Tables[0].Rows)
                    {
                        var qty = Convert.ToInt32(drDish["Qty"]);
                        var defaultQty = Convert.ToInt32(drDish["DefaultQuantity"]);
                        var advanced = Convert.ToInt32(drDish["Advanced"]);
                        // Rows with nothing ordered and nothing included by default are ignored in
                        // both totals and lines.
                        if (qty == 0 && defaultQty == 0)
                        {
                            continue;
                        }
                        // Without splitting, a row with Qty 0 is dropped. With splitting, such a
                        // row is kept so that a bundle dish whose whole default quantity was
                        // removed can still show a reduced line.
                        if (!isSplit && qty == 0)
                        {
                            continue;
                        }
                        // A missing or zero share count becomes 1, so the per-share divisions in
                        // GetDishItems do not see zero from this caller.
                        var shareNum = !drDish["ShareNum"].Equals(DBNull.Value) && !drDish["ShareNum"].Equals(0) ? Convert.ToInt32(drDish["ShareNum"]) : 1;
                        var detailId = Convert.ToInt32(drDish["ID"]);
                        var filter = "OrderDetailId=" + detailId;
                        // Comparing the boxed value with true treats DBNull and false alike as not
                        // set.
                        var isBundle = drDish["IsBundle"].Equals(true);
                        var isFree = drDish["IsFree"].Equals(true);

                        // Stays null when there is no seat filter; GetDishItems then adds no seat
                        // label lines.
                        DataRow[] drSeat = null;
                        // seatList is inserted as-is into an SQL-style IN clause, so it holds
                        // comma-separated seat numbers. An empty string means the whole order is
                        // used.
                        if (seatList.Length != 0)
                        {
                            // When filtering by seat, a dish with no seat rows at all is skipped,
                            // so it appears in neither the totals nor the lines.
                            drSeat = ds.Tables[8].Select(filter);
                            if (drSeat.Length == 0)
                            {
                                continue;
                            }

                            var num = 0;
                            // num counts portions on the chosen seats only. For seats "101,102"
                            // with DishNum 1 and 2, num is 3, and a DishPrice of 5.00 adds 15.00
                            // to dishSum.
                            var dr = ds.Tables[8].Select(filter + " AND SeatNo IN (" + seatList + ")");
                            for (var i = 0; i < dr.Length; i++)
                            {
                                num += int.Parse(dr[i]["DishNum"].ToString());
                            }
                            // With a seat filter the totals use the seat portion count instead of
                            // the row's Qty.
                            var dish = Convert.ToDecimal(drDish["DishPrice"]) * num;
                            dishSum += dish;
                            vatSum += Convert.ToDecimal(drDish["Vat"]) * num;

                            //depositPrice
                            if (advanced == 3 || advanced == 6)
                            {
                                // Suite dishes take their deposit from the member rows in table 1,
                                // each multiplied by the portion count, instead of from the parent
                                // row's own DepositPrice.
                                depositSum += GetSuiteDishDepositPrice(num, ds.Tables[1].Select(filter));
                            }
                            else
                            {
                                depositSum += Common.Common.ToDecimal(drDish["DepositPrice"]) * num;
                            }
                        }
                        else
                        {
                            // Without seats every surviving row adds DishPrice, Vat and deposit
                            // times Qty, including bundle rows whose Qty is 0, which add nothing.
                            var dish = Convert.ToDecimal(drDish["DishPrice"]) * Convert.ToInt32(drDish["Qty"]);
                            dishSum += dish;
                            vatSum += Convert.ToDecimal(drDish["Vat"]) * Convert.ToInt32(drDish["Qty"]);

                            //depositPrice
                            if (advanced == 3 || advanced == 6)
                            {
                                depositSum += GetSuiteDishDepositPrice(Convert.ToInt32(drDish["Qty"]), ds.Tables[1].Select(filter));
                            }
                            else
                            {
                                depositSum += Common.Common.ToDecimal(drDish["DepositPrice"]) * Convert.ToInt32(drDish["Qty"]);
                            }
                        }


                        // In split mode a non-bundle dish is one line of menu type 2. A bundle
                        // dish is split against DefaultQuantity into up to two lines: a reduced
                        // part of type 4, an included part of type 1 (or 3 when IsFree), and an
                        // extra part of type 2.
                        if (isSplit)
                        {
                            if (!isBundle)
                            {
                                //是单点
                                if (qty != 0)
                                {
                                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), 2, shareNum, qty, drSeat));
                                    if (advanced == 3 || advanced == 6)
                                    {
                                        items.AddRange(GetSuiteDishItem(Convert.ToInt32(drDish["ID"]), ds, 2, Convert.ToInt32(drDish["ClassTypeID"])));
                                    }
                                    else if (advanced == 8)
                                    {
                                        items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], 2, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                                    }
                                }
                            }
                            else
                            {
                                // Fewer than the default were kept: DefaultQuantity 3 with Qty 1
                                // gives a reduced line of 2 and an included line of 1. With Qty 0
                                // only the reduced line of 3 appears.
                                if (qty < defaultQty)
                                {
                                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), 4, shareNum, defaultQty - qty, drSeat));
                                    if (advanced == 3 || advanced == 6)
                                    {
                                        items.AddRange(GetSuiteDishItem(detailId, ds, 4, Convert.ToInt32(drDish["ClassTypeID"])));
                                    }
                                    else if (advanced == 8)
                                    {
                                        items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], 4, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                                    }
                                    if (qty > 0)
                                    {
                                        items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), isFree ? 3 : 1, shareNum, qty, drSeat));
                                        if (advanced == 3 || advanced == 6)
                                        {
                                            items.AddRange(GetSuiteDishItem(detailId, ds, isFree ? 3 : 1, Convert.ToInt32(drDish["ClassTypeID"])));
                                        }
                                        else if (advanced == 8)
                                        {
                                            items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], isFree ? 3 : 1, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                                        }
                                    }
                                }
                                else if (qty > defaultQty)
                                {
                                    // More than the default were ordered: DefaultQuantity 2 with
                                    // Qty 5 gives an included line of 2 and an extra line of 3
                                    // with menu type 2.
                                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), isFree ? 3 : 1, shareNum, defaultQty, drSeat));
                                    if (advanced == 3 || advanced == 6)
                                    {
                                        items.AddRange(GetSuiteDishItem(detailId, ds, isFree ? 3 : 1, Convert.ToInt32(drDish["ClassTypeID"])));
                                    }
                                    else if (advanced == 8)
                                    {
                                        items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], isFree ? 3 : 1, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                                    }
                                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), 2, shareNum, qty - defaultQty, drSeat));
                                    if (advanced == 3 || advanced == 6)
                                    {
                                        items.AddRange(GetSuiteDishItem(Convert.ToInt32(drDish["ID"]), ds, 2, Convert.ToInt32(drDish["ClassTypeID"])));
                                    }
                                    else if (advanced == 8)
                                    {
                                        items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], 2, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                                    }
                                }
                                else
                                {
                                    // Qty equals the default, so there is one included line for
                                    // the whole default quantity.
                                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), isFree ? 3 : 1, shareNum, defaultQty, drSeat));
                                    if (advanced == 3 || advanced == 6)
                                    {
                                        items.AddRange(GetSuiteDishItem(detailId, ds, isFree ? 3 : 1, Convert.ToInt32(drDish["ClassTypeID"])));
                                    }
                                    else if (advanced == 8)
                                    {
                                        items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], isFree ? 3 : 1, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                                    }
                                }
                            }
                        }
                        else
                        {
                            //菜品详细列表中，不用做分单
                            if (qty == 0)
                            {
                                // Rows with Qty 0 add no lines in the plain list, even when a
                                // default quantity exists.
                                continue;
                            }
                            // Without seats there is one line for the full Qty. With seats there
                            // is one dish line per seat row of this detail, taken from all of its
                            // seats, not only those in seatList. Each line uses that seat's
                            // DishNum and the seat rows of that single seat, so its seat label
                            // follows it.
                            if (drSeat == null)
                            {
                                items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), 2, shareNum, qty, drSeat));
                            }
                            else
                            {
                                for (var i = 0; i < drSeat.Length; i++)
                                {
                                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), 2, shareNum, int.Parse(drSeat[i]["DishNum"].ToString()), ds.Tables[8].Select(string.Format("OrderDetailId={0} AND SeatNo={1}", detailId, drSeat[i]["SeatNo"]))));
                                }
                            }
                            // Suite or combination lines are added once after all seat lines of
                            // the dish, not once per seat.
                            if (advanced == 3 || advanced == 6)
                            {
                                items.AddRange(GetSuiteDishItem(Convert.ToInt32(drDish["ID"]), ds, 2, Convert.ToInt32(drDish["ClassTypeID"])));
                            }
                            else if (advanced == 8)
                            {
                                items.AddRange(GetCombinationDishItem(detailId, ds.Tables[5].Select(filter), ds.Tables[6].Select(filter), ds.Tables[7].Select(filter), ds.Tables[7], 2, Convert.ToInt32(drDish["ClassTypeID"]), Common.Common.ToInt32(drDish["PrintSeparate"]), Common.Common.ToString(drDish["SeparateStr"])));
                            }
                        }
                    }
                    //计算总价
                    var orderIds = orderIdList.Split(',');
                    // Order-level figures are refreshed only when exactly one ID was given. The
                    // whole string is parsed as that ID, and with several IDs the earlier
                    // OrdersBean order values remain.
                    if (orderIds.Length == 1)
                    {
                        BuildOrderPrice(int.Parse(orderIdList), type);
                    }

                    // Written on every call that reaches this point, so they always reflect the
                    // latest selection and seat filter.
                    OrdersBean.SelectCost = dishSum;
                    OrdersBean.SelectVat = vatSum;
                    OrdersBean.SelectDeposit = depositSum;

                    return items;
            }
        }

        /// <summary>
        /// Produces the text lines for a combination dish. If the dish's PrintSeparate is 2, all
        /// its combination dishes become one joined line. Otherwise each module is handled in turn:
        /// a module with PrintSeparate 2 becomes one joined line, and any other module is broken
        /// into its parts. Each part may get a title line and then either one line per dish (part
        /// mode 0 or 1) or one joined line (mode 2); any other part mode adds no dish lines.
        /// dtCombination is used only for its schema.
        /// </summary>
        private static IEnumerable<OrderMenuItem> GetCombinationDishItem(int orderDetailId, DataRow[] combinationModuleList, DataRow[] combinationPartList, DataRow[] combinationList, DataTable dtCombination, int menuType, int dishClassTypeID, int dishPrintSeparate, string dishSeparateStr)
        {
            var items = new List<OrderMenuItem>();

            // An empty dish-level separator becomes a single space before names are joined.
            dishSeparateStr = dishSeparateStr.Length > 0 ? dishSeparateStr : " ";

            if (dishPrintSeparate == 2)
            {
                //菜品不自动换行，菜品间空格相隔
                GetDishPrintSameName(menuType, dishClassTypeID, dishSeparateStr, combinationList, ref items);
            }
            else
            {
                foreach (var drCombinationModule in combinationModuleList)
                {
                    var moduleId = Common.Common.ToInt32(drCombinationModule["DishCombinationId"]);
                    var printSep = Common.Common.ToInt32(drCombinationModule["PrintSeparate"]);
                    var separateStr = Common.Common.ToString(drCombinationModule["SeparateStr"]);
                    var printTitle = Common.Common.ToBoolean(drCombinationModule["IsDisplayTitle"]);
                    var moduleName1 = Common.Common.ToString(drCombinationModule["ModuleName1"]);
                    var moduleName2 = Common.Common.ToString(drCombinationModule["ModuleName2"]);

                    //模块打印方式 = 菜品不自动换行，菜品间空格相隔
                    if (printSep == 2)
                    {
                        // Clone copies the columns but no rows. The matching rows are copied in
                        // through ItemArray so they can be passed on as a DataRow array, and
                        // Select("") returns all rows of the copy.
                        var dt = dtCombination.Clone();
                        foreach (var drCombination in combinationList)
                        {
                            // Only dishes of this module are joined; parts inside the module are
                            // ignored in this mode.
                            if (Common.Common.ToInt32(drCombination["DishCombinationId"]) == moduleId)
                            {
                                dt.Rows.Add(drCombination.ItemArray);
                            }
                        }
                        GetDishPrintSameName(menuType, dishClassTypeID, separateStr, dt.Select(""), ref items);
                        continue;
                    }


                    // Parts come from all parts of the combination, so each one is matched back to
                    // the current module by DishCombinationId.
                    foreach (DataRow drCombinationPart in combinationPartList)
                    {
                        if (Common.Common.ToInt32(drCombinationPart["DishCombinationId"]) != moduleId)
                        {
                            continue;
                        }

                        var partId = Common.Common.ToInt32(drCombinationPart["PartId"]);
                        var partPrintSep = Common.Common.ToInt32(drCombinationPart["PartPrintSeparate"]);
                        var partSeparateStr = Common.Common.ToString(drCombinationPart["PartSeparateStr"]);
                        var partPrintTitle = Common.Common.ToBoolean(drCombinationPart["PrintTitle"]);
                        var partName1 = Common.Common.ToString(drCombinationPart["PartName1"]);
                        var partName2 = Common.Common.ToString(drCombinationPart["PartName2"]);

                        //模块[%PartId%]区打印名称
                        if (printTitle && partName1.Length > 0)
                        {
                            var partName = "";
                            // The same language rule as dish names: when the setting is DBNull or
                            // both names match, the first name is used; 1 and 2 pick one language,
                            // 3 puts both on two lines, and any other value leaves the title
                            // empty.
                            if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || partName1 == partName2)
                            {
                                partName = partName1;
                            }
                            else
                            {
                                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                                {
                                    case 1:
                                        partName = partName1;
                                        break;
                                    case 2:
                                        partName = partName2;
                                        break;
                                    case 3:
                                        partName = partName1 + "\n" + partName2;
                                        break;
                                }
                            }
                            // Title lines carry ID -1 and Type 4 and are framed as "===name===" in
                            // the middle of the three name columns.
                            items.Add(new OrderMenuItem
                            {
                                ID = -1,
                                MenuType = menuType,
                                Name = new[] { "", "===" + partName + "===", "" },
                                Type = 4,
                                DishClassType = dishClassTypeID
                            });
                        }

                        switch (partPrintSep)
                        {
                            case 0: //单列 菜品自动换行，菜品间空格相隔
                            case 1: //左右 菜品自动换行，菜品间空格相隔
                                // A dish belongs to this part only when both its DishCombinationId
                                // and PartId match. Each matching dish becomes its own Type 4 line
                                // with the language chosen per row.
                                foreach (var drCombination in combinationList)
                                {
                                    if (Common.Common.ToInt32(drCombination["DishCombinationId"]) == moduleId && Common.Common.ToInt32(drCombination["PartId"]) == partId)
                                    {
                                        var name = "";
                                        // Names are trimmed for the equality test only; the stored
                                        // name keeps its own spacing.
                                        if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || drCombination["NameLanguage1"].ToString().Trim() == drCombination["NameLanguage2"].ToString().Trim())
                                        {
                                            name = drCombination["NameLanguage1"].ToString();
                                        }
                                        else
                                        {
                                            switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                                            {
                                                case 1:
                                                    name = drCombination["NameLanguage1"].ToString();
                                                    break;
                                                case 2:
                                                    name = drCombination["NameLanguage2"].ToString();
                                                    break;
                                                case 3:
                                                    name = drCombination["NameLanguage1"] + "\n" + drCombination["NameLanguage2"];
                                                    break;
                                            }
                                        }
                                        items.Add(new OrderMenuItem
                                        {
                                            ID = -1,
                                            MenuType = menuType,
                                            Name = new[] { "", name, "" },
                                            Type = 4,
                                            DishClassType = dishClassTypeID
                                        });
                                    }
                                }
                                break;
                            case 2: //菜品不自动换行，菜品间空格相隔
                                // Same copy-then-join approach as the module case, but limited to
                                // one part and using the part's separator.
                                var dt = dtCombination.Clone();
                                foreach (var drCombination in combinationList)
                                {
                                    if (Common.Common.ToInt32(drCombination["DishCombinationId"]) == moduleId && Common.Common.ToInt32(drCombination["PartId"]) == partId)
                                    {
                                        dt.Rows.Add(drCombination.ItemArray);
                                    }
                                }
                                GetDishPrintSameName(menuType, dishClassTypeID, partSeparateStr, dt.Select(""), ref items);
                                break;
                        }
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Joins the names of all given rows into a single Type 4 line with ID -1 and appends it to
        /// items; an empty array appends nothing. With language setting 3, the two languages are
        /// joined separately and then combined with a newline. A row whose two names match adds
        /// only to the first string, so rows A/a and B/B with separator ", " give "A, B" and "a".
        /// </summary>
        public static void GetDishPrintSameName(int menuType, int dishClassTypeID, string separateStr, DataRow[] combinationList, ref List<OrderMenuItem> items)
        {
            if (combinationList.Length > 0)
            {
                var name1 = "";
                var name2 = "";

                // An empty separator becomes a single space, so joined names never run together.
                separateStr = separateStr.Length > 0 ? separateStr : " ";

                foreach (var drCombination in combinationList)
                {
                    if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || drCombination["NameLanguage1"].ToString().Trim() == drCombination["NameLanguage2"].ToString().Trim())
                    {
                        name1 = (name1.Length > 0 ? name1 + separateStr : "") + drCombination["NameLanguage1"];
                    }
                    else
                    {
                        switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                        {
                            case 1:
                                name1 = (name1.Length > 0 ? name1 + separateStr : "") + drCombination["NameLanguage1"];
                                break;
                            case 2:
                                name1 = (name1.Length > 0 ? name1 + separateStr : "") + drCombination["NameLanguage2"];
                                break;
                            case 3:
                                name1 = (name1.Length > 0 ? name1 + separateStr : "") + drCombination["NameLanguage1"];
                                name2 = (name2.Length > 0 ? name2 + separateStr : "") + drCombination["NameLanguage2"];
                                break;
                        }
                    }
                }

                items.Add(new OrderMenuItem
                {
                    ID = -1,
                    MenuType = menuType,
                    Name = new[] { "", (name2.Length > 0 && name1.Length > 0 ? name1 + "\n" + name2 : name1), "" },
                    Type = 4,
                    DishClassType = dishClassTypeID
                });
            }
        }

        /// <summary>
        /// Finds the suite members of one parent detail in table 1. Each member's own ID then keys
        /// its comment, topping and pizza lookups, and the parent ID is passed as suiteId so every
        /// member line records which suite it belongs to.
        /// </summary>
        private static IEnumerable<OrderMenuItem> GetSuiteDishItem(int suiteId, DataSet ds, int menuType, int dishClassTypeID)
        {
            var items = new List<OrderMenuItem>();

            var drSuites = ds.Tables[1].Select("OrderDetailId=" + suiteId);
            foreach (var drSuite in drSuites)
            {
                var filter = "OrderDetailId=" + drSuite["ID"];
                items.AddRange(GetSuiteDishItem(drSuite, ds.Tables[2].Select(filter), ds.Tables[3].Select(filter), ds.Tables[4].Select(filter), dishClassTypeID, menuType, suiteId));
            }

            return items;
        }

        /// <summary>
        /// Adds each member's deposit times the parent's portion count. Members with 0.50 and 0.25
        /// and a count of 2 give 1.50, and no members give 0.
        /// </summary>
        private static decimal GetSuiteDishDepositPrice(int dishQty, DataRow[] drSuite)
        {
            var depositPrice = 0m;
            foreach (var drDish in drSuite)
            {
                depositPrice += Common.Common.ToDecimal(drDish["DepositPrice"]) * dishQty;
            }
            return depositPrice;
        }

        /// <summary>
        /// 根据DataRow数据集构建OrderMenuItem数据集
        /// </summary>
        /// <returns></returns>
        private static IEnumerable<OrderMenuItem> GetDishItems(DataRow drDish, DataRow[] drCommentList, DataRow[] drTopping, DataRow[] drPizza, int menuType, int shareNum, int qty, DataRow[] drSeat)
        {
            // Builds the lines for one dish in a fixed order: the dish line, one label per seat
            // row, a share line, a discount line, comment lines, pizza detail and finally the
            // note. Every line carries the same menu type and class type. The qty argument can be
            // only part of the row's QTY, for example the extra portion of a bundle.
            var items = new List<OrderMenuItem>();

            var dishClassTypeID = Convert.ToInt32(drDish["ClassTypeID"]);
            // An included bundle portion of a free dish is reported with menu type 3 instead of 1.
            if (menuType == 1 && drDish["IsFree"].Equals(true)) //免费套餐单独打印
            {
                menuType = 3;
            }
            // CanAdd and DishQty use the row's full QTY, not the qty argument. QTY 1 with
            // DefaultQuantity 3 gives CanAdd true on every line of this dish.
            var dQty = Convert.ToInt32(drDish["QTY"]);
            var defaultQty = drDish["DefaultQuantity"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drDish["DefaultQuantity"]);
            var dishName = "";
            // Language choice: a DBNull setting, or two names that match after trimming, gives the
            // first-language name. Setting 1 gives the first name, 2 the second, and 3 both joined
            // by a newline; any other value leaves the name empty.
            if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || drDish["NameLanguage1"].ToString().Trim() == drDish["NameLanguage2"].ToString().Trim())
            {
                dishName = drDish["NameLanguage1"].ToString();
            }
            else
            {
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 1:
                        dishName = drDish["NameLanguage1"].ToString();
                        break;
                    case 2:
                        dishName = drDish["NameLanguage2"].ToString();
                        break;
                    case 3:
                        dishName = drDish["NameLanguage1"] + "\n" + drDish["NameLanguage2"];
                        break;
                }
            }
            // The three name columns are quantity, name and price. A row with a nonzero
            // OrderDetailId is shown under its parent with a " + " prefix. The price is DishPrice
            // × qty ÷ shareNum, so 9.00 × 2 ÷ 3 shows "6.00".
            items.Add(new OrderMenuItem
            {
                ID = Convert.ToInt32(drDish["ID"]),
                MenuType = menuType,
                Name = new[] { "" + qty, drDish["OrderDetailId"].Equals(0) ? dishName : " + " + dishName, "" + string.Format("{0:F2}", Convert.ToDecimal(drDish["DishPrice"]) * qty / shareNum) },
                DishID = Convert.ToInt32(drDish["DishID"]),
                Type = 1,
                DishClassType = dishClassTypeID,
                Advanced = Convert.ToInt32(drDish["Advanced"]),
                CanAdd = dQty < defaultQty,
                DishQty = dQty,
                CanAddSide = drDish["CanAddSide"].Equals(true)
            });

            if (drSeat != null && drSeat.Length > 0)
            {
                foreach (var dr in drSeat)
                {
                    // SeatNo is split by the code into a table ID (÷ 100) and a seat number (%
                    // 100). A SeatNo of 1203 is shown as the name of table 12 followed by
                    // "(Seat3)".
                    items.Add(new OrderMenuItem
                    {
                        ID = Convert.ToInt32(drDish["ID"]),
                        MenuType = menuType,
                        Name = new[] { "", "" + TableBiz.GetTableNameByID(Convert.ToInt32(dr["SeatNo"]) / 100) + "(Seat" + (Convert.ToInt32(dr["SeatNo"]) % 100) + ")", "" },
                        DishID = Convert.ToInt32(drDish["DishID"]),
                        Type = 1,
                        DishClassType = dishClassTypeID,
                        Advanced = Convert.ToInt32(drDish["Advanced"]),
                        CanAdd = dQty < defaultQty,
                        DishQty = dQty,
                        CanAddSide = drDish["CanAddSide"].Equals(true)
                    });
                }
            }

            // From here on a share count of 0 is treated as 1. A "Share n" line is added only when
            // the dish is shared by more than one person.
            if (shareNum == 0)
            {
                shareNum = 1;
            }

            if (shareNum > 1)
            {
                items.Add(new OrderMenuItem
                {
                    ID = -1,
                    MenuType = menuType,
                    Name = new[] { "", "Share " + shareNum, "" },
                    Type = 4,
                    DishClassType = dishClassTypeID
                });
            }

            // A discount line appears only when CountPrice is neither decimal zero nor DBNull. The
            // price column shows the amount with its sign flipped: CountPrice 1.50 × qty 2 ÷ 1
            // shows "-3.00", and -1.50 shows "3.00".
            if (!drDish["CountPrice"].Equals(0m) && !drDish["CountPrice"].Equals(DBNull.Value))
            {
                var attachmentPrice = Convert.ToDecimal(drDish["CountPrice"]) * qty / shareNum;
                items.Add(new OrderMenuItem
                {
                    ID = -1,
                    MenuType = menuType,
                    Name = new[] { "", string.Format("Discount: {0:F2}", drDish["countComment"]), "" + (attachmentPrice >= 0 ? string.Format("-{0:F2}", attachmentPrice) : string.Format("{0:F2}", -attachmentPrice)) },
                    Type = 5,
                    DishClassType = dishClassTypeID
                });
            }

            //Comment List
            if (drCommentList.Length > 0)
            {
                foreach (var drComment in drCommentList)
                {
                    var commentName = "";
                    if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || drComment["NameLanguage1"].ToString().Trim() == drComment["NameLanguage2"].ToString().Trim())
                    {
                        commentName = drComment["NameLanguage1"].ToString();
                    }
                    else
                    {
                        switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                        {
                            case 1:
                                commentName = drComment["NameLanguage1"].ToString();
                                break;
                            case 2:
                                commentName = drComment["NameLanguage2"].ToString();
                                break;
                            case 3:
                                commentName = drComment["NameLanguage1"] + "\n" + drComment["NameLanguage2"];
                                break;
                        }
                    }
                    // Comment lines carry the comment row's ID and Type 3. Their price is scaled
                    // like the dish: CommentPrice × qty ÷ shareNum.
                    items.Add(new OrderMenuItem
                    {
                        DishClassType = dishClassTypeID,
                        ID = Convert.ToInt32(drComment["ID"]),
                        MenuType = menuType,
                        Name = new[] { "", " >>" + commentName, "" + string.Format("{0:F2}", Convert.ToDecimal(drComment["CommentPrice"]) * qty / shareNum) },
                        Type = 3
                    });
                }
            }

            //Pizza详细
            if (drDish["Advanced"].Equals(5) && drPizza.Length > 0)
            {
                // Only a dish whose Advanced value equals 5 and that has a pizza row gets pizza
                // detail, and only the first pizza row is used.
                items.AddRange(GetPizzaDetail(drPizza[0], drTopping, menuType, dishClassTypeID));
            }

            // Only a non-null, non-empty DishComment produces a Type 7 note line.
            if (!drDish["DishComment"].Equals(DBNull.Value) && !drDish["DishComment"].Equals(""))
            {
                items.Add(new OrderMenuItem
                {
                    DishClassType = dishClassTypeID,
                    ID = Convert.ToInt32(drDish["ID"]),
                    MenuType = menuType,
                    Name = new[] { "", "Note: " + drDish["DishComment"], "" },
                    Type = 7
                });
            }

            return items;
        }

        /// <summary>
        /// Lists a pizza's base, sauce and cheese choices, then its split count when it is not 1,
        /// then its toppings grouped by position. Each position with toppings gets a heading from
        /// LocalBean.GetPizzaPosition. All lines are Type 4 with ID -1.
        /// </summary>
        private static IEnumerable<OrderMenuItem> GetPizzaDetail(DataRow drPizza, DataRow[] drTopping, int menuType, int dishClassTypeID)
        {
            var items = new List<OrderMenuItem>();

            for (var i = 0; i < PizzaBase.Length; i++)
            {
                // Column names are built from PizzaBase, so "Base" reads the "BaseName" column.
                // Empty values produce no line.
                var name = PizzaBase[i] + "Name";
                if (drPizza[name].ToString().Length > 0)
                {
                    items.Add(new OrderMenuItem
                    {
                        ID = -1,
                        MenuType = menuType,
                        Name = new[] { "", "" + PizzaBase[i] + ": " + drPizza[name], "" },
                        Type = 4,
                        DishClassType = dishClassTypeID
                    });
                }
            }

            var split = Convert.ToInt32(drPizza["PizzaSplit"]);
            if (split != 1)
            {
                items.Add(new OrderMenuItem
                {
                    ID = -1,
                    MenuType = menuType,
                    Name = new[] { "", "Split: " + drPizza["PizzaSplit"], "" },
                    Type = 4,
                    DishClassType = dishClassTypeID
                });
            }

            // Positions run from 1 to split + 1 inclusive, so a split of 1 looks at positions 1
            // and 2, and a split of 2 at positions 1 to 3.
            for (var i = 1; i < split + 2; i++)
            {
                var dr = new List<DataRow>();
                foreach (var row in drTopping)
                {
                    // Equals on the boxed value matches only when Position holds an Int32 equal to
                    // i.
                    if (row["Position"].Equals(i))
                    {
                        dr.Add(row);
                    }
                }

                // A position heading is added only when that position has at least one topping.
                if (dr.Count > 0)
                {
                    items.Add(new OrderMenuItem
                    {
                        ID = -1,
                        MenuType = menuType,
                        Name = new[] { "", " ===" + LocalBean.GetPizzaPosition(i) + "===", "" },
                        Type = 4,
                        DishClassType = dishClassTypeID
                    });
                }

                foreach (var row in dr)
                {
                    items.Add(new OrderMenuItem
                    {
                        ID = -1,
                        MenuType = menuType,
                        Name = new[] { "", " " + row["Name"], "" },
                        Type = 4,
                        DishClassType = dishClassTypeID
                    });
                }
            }

            return items;
        }

        /// <summary>
        /// Builds lines for one suite member: a Type 2 name line prefixed " &gt;&gt;" with empty
        /// quantity and price columns, then comments, pizza detail and a note. Every line that
        /// carries SuiteId gets the parent detail ID.
        /// </summary>
        private static IEnumerable<OrderMenuItem> GetSuiteDishItem(DataRow drDish, DataRow[] drCommentList,
            DataRow[] drTopping, DataRow[] drPizza, int dishClassTypeID, int menuType, int suiteId)
        {
            var name = "";
            if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || drDish["NameLanguage1"].ToString().Trim() == drDish["NameLanguage2"].ToString().Trim())
            {
                name = drDish["NameLanguage1"].ToString();
            }
            else
            {
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 1:
                        name = drDish["NameLanguage1"].ToString();
                        break;
                    case 2:
                        name = drDish["NameLanguage2"].ToString();
                        break;
                    case 3:
                        name = drDish["NameLanguage1"] + "\n" + drDish["NameLanguage2"];
                        break;
                }
            }
            var items = new List<OrderMenuItem>
                       {
                           new OrderMenuItem
                           {
                               ID = Convert.ToInt32(drDish["ID"]),
                               MenuType = menuType,
                               Name = new[] {"", " >>" + name, ""},
                               DishID = Convert.ToInt32(drDish["DishID"]),
                               Type = 2,
                               DishClassType = dishClassTypeID,
                               Advanced = Convert.ToInt32(drDish["Advanced"]),
                               SuiteId = suiteId
                           }
                       };
            if (drCommentList.Length > 0)
            {
                foreach (var drComment in drCommentList)
                {

                    var commentName = "";
                    if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || drComment["NameLanguage1"].ToString().Trim() == drComment["NameLanguage2"].ToString().Trim())
                    {
                        commentName = drComment["NameLanguage1"].ToString();
                    }
                    else
                    {
                        switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                        {
                            case 1:
                                commentName = drComment["NameLanguage1"].ToString();
                                break;
                            case 2:
                                commentName = drComment["NameLanguage2"].ToString();
                                break;
                            case 3:
                                commentName = drComment["NameLanguage1"] + "\n" + drComment["NameLanguage2"];
                                break;
                        }
                    }
                    // Unlike GetDishItems, the member's comment price is shown as CommentPrice
                    // itself, not multiplied by a quantity or divided by a share count.
                    items.Add(new OrderMenuItem
                             {
                                 DishClassType = dishClassTypeID,
                                 ID = Convert.ToInt32(drComment["ID"]),
                                 MenuType = menuType,
                                 Name = new[] { "", " >>" + commentName, string.Format("{0:F2}", drComment["CommentPrice"]) },
                                 Type = 3,
                                 SuiteId = suiteId
                             });
                }
            }

            //Pizza详细
            if (drDish["Advanced"].Equals(5) && drPizza.Length > 0)
            {
                // Member pizza detail uses the member's own table 3 and 4 rows, looked up by the
                // member's ID.
                items.AddRange(GetPizzaDetail(drPizza[0], drTopping, menuType, dishClassTypeID));
            }

            if (!drDish["DishComment"].Equals(DBNull.Value) && !drDish["DishComment"].Equals(""))
            {
                items.Add(new OrderMenuItem
                {
                    DishClassType = dishClassTypeID,
                    ID = Convert.ToInt32(drDish["ID"]),
                    MenuType = menuType,
                    Name = new[] { "", "Note: " + drDish["DishComment"], "" },
                    Type = 7
                });
            }

            return items;
        }

        /// <summary>
        /// Copies the order-level figures from OrderBiz.GetOrderPrice into OrdersBean, skipping
        /// index 3 of the result. Items and calories are converted to integers.
        /// </summary>
        private static void BuildOrderPrice(int orderId, int typeId)
        {
            var typeArr = OrderBiz.GetOrderPrice(orderId, typeId);
            OrdersBean.OrderCost = typeArr[0];
            OrdersBean.OrderDishDisCount = typeArr[1];
            OrdersBean.OrderVat = typeArr[2];
            OrdersBean.OrderItems = Convert.ToInt32(typeArr[4]);
            OrdersBean.Calorie = Convert.ToInt32(typeArr[5]);
            OrdersBean.OrderDepositPrice = typeArr[6];
            // -1 marks a discount rate that has not been computed. It is set once here and kept on
            // later calls: OrderCost 100 with CountPrice 10 gives 0.9, and an OrderCost of 0 gives
            // a rate of 1.
            if (OrdersBean.CountRate == -1)
            {
                OrdersBean.CountRate = OrdersBean.OrderCost != 0 ? (OrdersBean.OrderCost - OrdersBean.CountPrice) / OrdersBean.OrderCost : 1;
            }
        }

        /// <summary>
        /// Appends pizza rows to a print table: base, sauce and cheese as type 5, an optional
        /// topping price row, a split row of type 6, and for each position a type 6 heading
        /// followed by type 5 topping rows. The class type comes from the dish so the rows print
        /// under it.
        /// </summary>
        private static void BuildPrintPizza(DataRow drDish, DataRow[] drToppingList, DataRow drPizza, ref DataTable dt)
        {
            for (var i = 0; i < PizzaBase.Length; i++)
            {
                var name = PizzaBase[i] + "Name";
                if (drPizza[name].ToString().Length > 0)
                {
                    var dr = dt.NewRow();
                    dr["quantity"] = "";
                    dr["ClassType"] = drDish["ClassTypeId"];
                    dr["Abbreviation"] = "";
                    dr["NameLanguage1"] = dr["NameLanguage2"] = "" + PizzaBase[i] + ": " + drPizza[name];
                    // "Type" resolves to the "type" column. Price and Cost are never set on these
                    // rows, so they stay DBNull rather than "".
                    dr["Type"] = 5;
                    dr["DepositPrice"] = "";
                    dt.Rows.Add(dr);
                }
            }

            // Topping price is printed per unit and as a total over the dish row's Qty: 1.25 with
            // Qty 2 gives a Cost of "2.50".
            if (!drPizza["ToppingPrice"].Equals(DBNull.Value) && !drPizza["ToppingPrice"].Equals(0m))
            {
                var dr = dt.NewRow();
                dr["quantity"] = "";
                dr["ClassType"] = drDish["ClassTypeId"];
                dr["Abbreviation"] = "";
                dr["NameLanguage1"] = "Topping Price: ";
                dr["NameLanguage2"] = "Topping Price: ";
                dr["price"] = "" + string.Format("{0:F2}", drPizza["ToppingPrice"]);
                dr["Cost"] = "" + string.Format("{0:F2}", Convert.ToDecimal(drPizza["ToppingPrice"]) * Convert.ToDecimal(drDish["Qty"]));
                dr["type"] = 5;
                dr["DepositPrice"] = "";
                dt.Rows.Add(dr);
            }

            // A split of exactly 1 prints no split row, matching GetPizzaDetail.
            if (Convert.ToInt32(drPizza["PizzaSplit"]) != 1)
            {
                var dr = dt.NewRow();
                dr["quantity"] = "";
                dr["ClassType"] = drDish["ClassTypeId"];
                dr["Abbreviation"] = "";
                dr["NameLanguage1"] = dr["NameLanguage2"] = "Split: " + drPizza["PizzaSplit"];
                dr["price"] = "";
                dr["Cost"] = "";
                dr["type"] = 6;
                dr["DepositPrice"] = "";
                dt.Rows.Add(dr);
            }

            // Same position range as GetPizzaDetail: 1 to split + 1 inclusive, each heading added
            // only when that position has toppings.
            for (var i = 1; i < Convert.ToInt32(drPizza["PizzaSplit"]) + 2; i++)
            {
                var dr = new List<DataRow>();
                foreach (var row in drToppingList)
                {
                    if (row["Position"].Equals(i))
                    {
                        dr.Add(row);
                    }
                }
                if (dr.Count > 0)
                {
                    var nr1 = dt.NewRow();
                    nr1["ClassType"] = drDish["ClassTypeId"];
                    nr1["NameLanguage1"] = nr1["NameLanguage2"] = LocalBean.GetPizzaPosition(i);
                    nr1["Abbreviation"] = "";
                    nr1["quantity"] = "";
                    nr1["price"] = "";
                    nr1["Cost"] = "";
                    nr1["type"] = 6;
                    nr1["DepositPrice"] = "";
                    dt.Rows.Add(nr1);
                }
                foreach (var row in dr)
                {
                    var nr = dt.NewRow();
                    nr["Abbreviation"] = "";
                    nr["quantity"] = "";
                    nr["price"] = "";
                    nr["Cost"] = "";
                    nr["type"] = 5;
                    nr["DepositPrice"] = "";
                    nr["NameLanguage1"] = nr["NameLanguage2"] = " " + row["Name"];
                    nr["ClassType"] = drDish["ClassTypeId"];
                    dt.Rows.Add(nr);
                }
            }
        }

        /// <summary>
        /// Used when a pizza dish has toppings but no pizza settings row. Each topping becomes one
        /// type 5 row with empty price and cost.
        /// </summary>
        private static void BuildPrintTopping(DataRow drDish, IEnumerable<DataRow> drToppingList, ref DataTable dt)
        {
            foreach (var row in drToppingList)
            {
                var dr = dt.NewRow();
                dr["quantity"] = "";
                dr["Abbreviation"] = "";
                dr["NameLanguage1"] = dr["NameLanguage2"] = row["Name"].ToString();
                dr["price"] = "";
                dr["Cost"] = "";
                dr["ClassType"] = drDish["ClassTypeId"];
                dr["type"] = 5;
                dr["DepositPrice"] = "";
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Appends one dish to a print table: the main row, then seat labels (type 1 only), a
        /// discount row, comment rows and a note row. Type 1 is a top-level dish, 2 a suite member
        /// and 3 a dish with a parent detail, as chosen by BuildPrintTable. Seat rows passed here
        /// are already limited to the chosen seats.
        /// </summary>
        private static void BuildPrintDish(DataRow drDish, IEnumerable<DataRow> drCommentList, int type, ref DataTable dt, int qty, DataRow[] drSeat = null)
        {
            var dr = dt.NewRow();
            dr["type"] = type;
            dr["ClassType"] = drDish["ClassTypeID"];
            dr["id"] = drDish["DishID"];
            dr["IsSeat"] = drSeat != null && drSeat.Length > 0;
            dr["Advanced"] = drDish["Advanced"];
            dr["IsComment"] = drDish["IsComment"];
            // Suite parents print no deposit of their own; their members are printed as separate
            // type 2 rows, each with its own DepositPrice × member QTY.
            if (drDish["Advanced"].Equals(3) || drDish["Advanced"].Equals(6))
            {
                dr["DepositPrice"] = "";
            }
            else
            {
                dr["DepositPrice"] = Common.Common.ToDecimal(drDish["DepositPrice"]) * qty;
            }
            // Type 2 rows get only the " <>"-prefixed names and an empty quantity; price and cost
            // stay DBNull.
            switch (type)
            {
                case 1:
                    dr["Abbreviation"] = drDish["Abbreviation"];
                    dr["NameLanguage1"] = drDish["NameLanguage1"];
                    dr["NameLanguage2"] = drDish["NameLanguage2"];
                    dr["quantity"] = "" + qty;
                    // Unit price is price plus CountPrice: 10.00 and 1.50 print "11.50", and with
                    // qty 2 the cost is 23.00. The discount row added below then shows -3.00 for
                    // the same qty.
                    dr["price"] = "" + string.Format("{0:F2}", Convert.ToDecimal(drDish["price"]) + Convert.ToDecimal(drDish["CountPrice"]));
                    var valPrice = (Convert.ToDecimal(drDish["price"]) + Convert.ToDecimal(drDish["CountPrice"])) * qty;
                    // When seats are given and the dish has a nonzero ShareNum, quantity and cost
                    // are recomputed from the summed DishNum of those seat rows. DishNum 1 and 1
                    // give a quantity of 2.
                    if (drSeat != null && drSeat.Length > 0 && !drDish["ShareNum"].Equals(DBNull.Value) && !drDish["ShareNum"].Equals(0))
                    {
                        var cnt = 0;
                        for (var i = 0; i < drSeat.Length; i++)
                        {
                            cnt += int.Parse(drSeat[i]["DishNum"].ToString());
                        }
                        valPrice = (Convert.ToDecimal(drDish["price"]) + Convert.ToDecimal(drDish["CountPrice"])) * cnt;
                        dr["quantity"] = cnt;
                    }
                    dr["Cost"] = valPrice;
                    break;
                case 2:
                    dr["Abbreviation"] = drDish["Abbreviation"];
                    dr["NameLanguage1"] = " <>" + drDish["NameLanguage1"];
                    dr["NameLanguage2"] = " <>" + drDish["NameLanguage2"];
                    dr["quantity"] = "";
                    break;
                case 3:
                    dr["Abbreviation"] = drDish["Abbreviation"].ToString();
                    dr["quantity"] = "" + qty;
                    dr["NameLanguage1"] = " " + drDish["NameLanguage1"];
                    dr["NameLanguage2"] = " " + drDish["NameLanguage2"];
                    dr["price"] = "" + string.Format("{0:F2}", Convert.ToDecimal(drDish["price"]) + Convert.ToDecimal(drDish["CountPrice"]));
                    valPrice = (Convert.ToDecimal(drDish["price"]) + Convert.ToDecimal(drDish["CountPrice"])) * qty;
                    if (drSeat != null && drSeat.Length > 0 && !drDish["ShareNum"].Equals(DBNull.Value) && !drDish["ShareNum"].Equals(0))
                    {
                        // For child dishes on seats, cost is scaled by the number of seat rows
                        // over ShareNum: 12.00 on 2 seats with ShareNum 4 gives 6.00.
                        valPrice = valPrice * drSeat.Length / Convert.ToDecimal(drDish["ShareNum"]);
                    }
                    dr["Cost"] = valPrice;
                    break;
            }
            dt.Rows.Add(dr);

            // Each seat label becomes a type 6 row under the dish, with the table-and-seat text in
            // all three name columns.
            if (type == 1 && drSeat != null && drSeat.Length > 0)
            {
                foreach (DataRow dr1 in drSeat)
                {
                    var nr = dt.NewRow();
                    nr["NameLanguage2"] = nr["NameLanguage1"] = nr["Abbreviation"] = "" + TableBiz.GetTableNameByID(Convert.ToInt32(dr1["SeatNo"]) / 100) + "(Seat" + (Convert.ToInt32(dr1["SeatNo"]) % 100) + ")";
                    nr["price"] = "";
                    nr["Cost"] = "";
                    nr["quantity"] = "";
                    nr["ClassType"] = drDish["ClassTypeID"];
                    nr["type"] = 6;
                    nr["DepositPrice"] = "";
                    dt.Rows.Add(nr);
                }
            }

            //attachment
            if (Convert.ToDecimal(drDish["CountPrice"]) != 0)
            {
                // The discount row shows CountPrice per unit and -CountPrice × qty as cost: 1.50
                // with qty 2 gives "-3.00". It uses the qty argument even when the main row's
                // quantity came from seats.
                dr = dt.NewRow();
                dr["quantity"] = "";
                dr["ClassType"] = "" + drDish["ClassTypeID"];
                dr["Abbreviation"] = "";
                dr["NameLanguage1"] = " Discount " + drDish["countComment"] + ":";
                dr["NameLanguage2"] = " Discount " + drDish["countComment"] + ":";
                dr["price"] = "" + string.Format("{0:F2}", drDish["CountPrice"]);
                dr["Cost"] = "" + string.Format("{0:F2}", Convert.ToDecimal(drDish["CountPrice"]) * qty * -1);
                dr["type"] = 4;
                dr["DepositPrice"] = "";
                dt.Rows.Add(dr);
            }

            //Comment List
            foreach (var drComment in drCommentList)
            {
                dr = dt.NewRow();
                dr["quantity"] = "";
                dr["ClassType"] = "" + drDish["ClassTypeID"];
                dr["Abbreviation"] = "";
                dr["NameLanguage1"] = " " + drComment["NameLanguage1"];
                dr["NameLanguage2"] = " " + drComment["NameLanguage2"];
                // A comment prices only when CommentPrice is set and nonzero, with cost =
                // CommentPrice × qty; otherwise both columns are "".
                if (!drComment["CommentPrice"].Equals(DBNull.Value) && Convert.ToDecimal(drComment["CommentPrice"]) != 0)
                {
                    dr["price"] = "" + string.Format("{0:F2}", drComment["CommentPrice"]);
                    dr["Cost"] = "" + string.Format("{0:F2}", Convert.ToDecimal(drComment["CommentPrice"]) * qty);
                }
                else
                {
                    dr["price"] = "";
                    dr["Cost"] = "";
                }
                dr["type"] = 4;
                dr["DepositPrice"] = "";
                dt.Rows.Add(dr);
            }

            // ToString turns DBNull into "", so a missing DishComment adds no row.
            var comment = drDish["DishComment"].ToString();
            if (comment.Length > 0)
            {
                dr = dt.NewRow();
                dr["quantity"] = "";
                dr["ClassType"] = "" + drDish["ClassTypeID"];
                dr["Abbreviation"] = "";
                dr["NameLanguage1"] = " Note: " + comment;
                dr["NameLanguage2"] = " Note: " + comment;
                dr["price"] = "";
                dr["Cost"] = "";
                dr["type"] = 4;
                dr["DepositPrice"] = "";
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Prints a combination dish in one of three ways. With IsPrintHeader, all names are
        /// space-joined into the last row already in dt. With the dish's PrintSeparate 2, they go
        /// into one new row. Otherwise each module is printed like GetCombinationDishItem does,
        /// with title rows of type 2 and dish rows of type 4. Both languages are always stored; no
        /// language setting is applied here.
        /// </summary>
        private static void BuildPrintCombinationDish(DataRow drDish, IEnumerable<DataRow> drCombinationModule, IEnumerable<DataRow> drCombinationPart, IEnumerable<DataRow> drCombinationList, ref DataTable dt)
        {
            var printSep = Common.Common.ToInt32(drDish["PrintSeparate"]);
            var separateStr = Common.Common.ToString(drDish["SeparateStr"]);
            var printHeader = Common.Common.ToBoolean(drDish["IsPrintHeader"]);

            if (printHeader)
            {
                // This overwrites whichever row was added last, which after BuildPrintDish may be
                // the dish, a seat, discount, comment or note row. dt is never empty at this point
                // because BuildPrintTable adds a header row first.
                var nr = dt.Rows[dt.Rows.Count - 1];
                var name1 = "";
                var name2 = "";
                foreach (var drCombination in drCombinationList)
                {
                    name1 = name1.Length > 0 ? name1 + " " + drCombination["NameLanguage1"] : "" + drCombination["NameLanguage1"];
                    name2 = name2.Length > 0 ? name2 + " " + drCombination["NameLanguage2"] : "" + drCombination["NameLanguage2"];
                }
                nr["NameLanguage1"] = name1;
                nr["NameLanguage2"] = name2;
                return;
            }

            if (printSep == 2)
            {
                //菜品不自动换行，菜品间空格相隔
                var name1 = "";
                var name2 = "";
                foreach (var drCombination in drCombinationList)
                {
                    // The dish's SeparateStr is used as given; an empty value joins names with
                    // nothing between them.
                    name1 = name1.Length > 0 ? name1 + separateStr + drCombination["NameLanguage1"] : "" + drCombination["NameLanguage1"];
                    name2 = name2.Length > 0 ? name2 + separateStr + drCombination["NameLanguage2"] : "" + drCombination["NameLanguage2"];
                }
                var nr = dt.NewRow();
                nr["type"] = 4;
                nr["DepositPrice"] = "";
                nr["ClassType"] = drDish["ClassTypeID"];
                nr["id"] = "";
                nr["NameLanguage1"] = name1;
                nr["NameLanguage2"] = name2;
                nr["quantity"] = "";
                nr["price"] = "";
                // "cost" resolves to the "Cost" column.
                nr["cost"] = "";
                dt.Rows.Add(nr);
                return;
            }

            foreach (var drModule in drCombinationModule)
            {
                var moduleId = Common.Common.ToInt32(drModule["DishCombinationId"]);
                var modulePrintSep = Common.Common.ToInt32(drModule["PrintSeparate"]);
                var moduleSeparateStr = Common.Common.ToString(drModule["SeparateStr"]);
                var printTitle = Common.Common.ToBoolean(drModule["IsDisplayTitle"]);
                var moduleName1 = Common.Common.ToString(drModule["ModuleName1"]);
                var moduleName2 = Common.Common.ToString(drModule["ModuleName2"]);

                //模块打印方式 = 菜品不自动换行，菜品间空格相隔
                if (modulePrintSep == 2)
                {
                    var name1 = "";
                    var name2 = "";

                    // Module mode 2 joins every dish of the module into one row, regardless of
                    // part.
                    foreach (var drCombination in drCombinationList)
                    {
                        if (Common.Common.ToInt32(drCombination["DishCombinationId"]) == moduleId)
                        {
                            name1 = name1.Length > 0 ? name1 + moduleSeparateStr + drCombination["NameLanguage1"] : "" + drCombination["NameLanguage1"];
                            name2 = name2.Length > 0 ? name2 + moduleSeparateStr + drCombination["NameLanguage2"] : "" + drCombination["NameLanguage2"];
                        }
                    }

                    var nr = dt.NewRow();
                    nr["type"] = 4;
                    nr["DepositPrice"] = "";
                    nr["ClassType"] = drDish["ClassTypeID"];
                    nr["id"] = "";
                    nr["NameLanguage1"] = name1;
                    nr["NameLanguage2"] = name2;
                    nr["quantity"] = "";
                    nr["price"] = "";
                    nr["cost"] = "";
                    dt.Rows.Add(nr);
                    continue;
                }

                foreach (var drPart in drCombinationPart)
                {
                    if (Common.Common.ToInt32(drPart["DishCombinationId"]) != moduleId)
                    {
                        continue;
                    }

                    var partId = Common.Common.ToInt32(drPart["PartId"]);
                    var partPrintSep = Common.Common.ToInt32(drPart["PartPrintSeparate"]);
                    var partSeparateStr = Common.Common.ToString(drPart["PartSeparateStr"]);
                    var partPrintTitle = Common.Common.ToBoolean(drPart["PrintTitle"]);
                    var partName1 = Common.Common.ToString(drPart["PartName1"]);
                    var partName2 = Common.Common.ToString(drPart["PartName2"]);

                    //模块[%PartId%]区打印名称
                    if (printTitle && partName1.Length > 0)
                    {
                        var nr = dt.NewRow();
                        nr["type"] = 2;
                        nr["DepositPrice"] = "";
                        nr["ClassType"] = drDish["ClassTypeID"];
                        nr["id"] = "";
                        nr["NameLanguage1"] = " ===" + partName1 + "=== ";
                        nr["NameLanguage2"] = " ===" + partName2 + "=== ";
                        nr["quantity"] = "";
                        nr["price"] = "";
                        nr["cost"] = "";
                        dt.Rows.Add(nr);
                    }

                    switch (partPrintSep)
                    {
                        case 0: //单列 菜品自动换行，菜品间空格相隔
                        case 1: //左右 菜品自动换行，菜品间空格相隔
                            // Modes 0 and 1 both give one type 4 row per dish of this module and
                            // part.
                            foreach (var drCombination in drCombinationList)
                            {
                                if (Common.Common.ToInt32(drCombination["DishCombinationId"]) == moduleId && Common.Common.ToInt32(drCombination["PartId"]) == partId)
                                {
                                    var nr = dt.NewRow();
                                    nr["type"] = 4;
                                    nr["DepositPrice"] = "";
                                    nr["ClassType"] = drDish["ClassTypeID"];
                                    nr["id"] = "";
                                    nr["NameLanguage1"] = drCombination["NameLanguage1"];
                                    nr["NameLanguage2"] = drCombination["NameLanguage2"];
                                    nr["quantity"] = "";
                                    nr["price"] = "";
                                    nr["cost"] = "";
                                    dt.Rows.Add(nr);
                                }
                            }
                            break;
                        case 2: //菜品不自动换行，菜品间空格相隔
                            var name1 = "";
                            var name2 = "";

                            // Mode 2 gives a single row for the part, with names joined by the
                            // part's separator.
                            foreach (var drCombination in drCombinationList)
                            {
                                if (Common.Common.ToInt32(drCombination["DishCombinationId"]) == moduleId && Common.Common.ToInt32(drCombination["PartId"]) == partId)
                                {
                                    name1 = name1.Length > 0 ? name1 + partSeparateStr + drCombination["NameLanguage1"] : "" + drCombination["NameLanguage1"];
                                    name2 = name2.Length > 0 ? name2 + partSeparateStr + drCombination["NameLanguage2"] : "" + drCombination["NameLanguage2"];
                                }
                            }

                            var nr1 = dt.NewRow();
                            nr1["type"] = 4;
                            nr1["DepositPrice"] = "";
                            nr1["ClassType"] = drDish["ClassTypeID"];
                            nr1["id"] = "";
                            nr1["NameLanguage1"] = name1;
                            nr1["NameLanguage2"] = name2;
                            nr1["quantity"] = "";
                            nr1["price"] = "";
                            nr1["cost"] = "";
                            dt.Rows.Add(nr1);
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Returns a DataSet of five print tables, in this order: all dishes with QTY &gt; 0,
        /// non-free bundle portions up to the default, extra portions and non-bundle dishes,
        /// reduced bundle portions, and free bundle dishes. cost and vat are totals over the detail
        /// rows. With a seat list, only the portions on those seats count.
        /// </summary>
        public static DataSet GetPrintOrder(int orderId, out decimal cost, out decimal vat, string seatList = "", bool sendKitchen = false)
        {
            var dsResult = new DataSet();
            cost = 0;
            vat = 0;
            var ds = NewMenuDao.GetPrintMenu(orderId, seatList, false);
            // Fewer than seven tables gives an empty DataSet and zero totals, and the loaded set
            // is disposed.
            if (ds.Tables.Count < 7)
            {
                ds.Dispose();
                return dsResult;
            }

            var dt = InitPrintTable();
            var dtAdvanceBundle = InitPrintTable();
            var dtFree = InitPrintTable();
            var dtCombo = InitPrintTable();
            var dtBundleFree = InitPrintTable();

            dsResult.Tables.Add(dt);
            dsResult.Tables.Add(dtAdvanceBundle);
            dsResult.Tables.Add(dtFree);
            dsResult.Tables.Add(dtCombo);
            dsResult.Tables.Add(dtBundleFree);

            // Totals are taken before printing. With a seat filter, only rows with a nonzero
            // ShareNum add DishPrice and Vat times their seat portions. Without one, every row
            // adds price times QTY.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var filter = "OrderDetailId=" + dr["ID"];
                var qty = Convert.ToInt32(dr["QTY"]);
                if (seatList.Length != 0)
                {
                    var drSeat = ds.Tables[8].Select(filter);
                    // sendKitchen keeps rows that have no seat rows at all; they add zero because
                    // no seat portions match.
                    if (drSeat.Length == 0 && !sendKitchen)
                    {
                        continue;
                    }

                    var num = 0;
                    var drS = ds.Tables[8].Select(filter + " AND SeatNo IN (" + seatList + ")");
                    for (var i = 0; i < drS.Length; i++)
                    {
                        num += int.Parse(drS[i]["DishNum"].ToString());
                    }

                    if (!dr["ShareNum"].Equals(DBNull.Value) && !dr["ShareNum"].Equals(0))
                    {
                        cost = cost + Convert.ToDecimal(dr["DishPrice"]) * num;
                        vat = vat + Convert.ToDecimal(dr["Vat"]) * num;
                    }
                }
                else
                {
                    cost = cost + Convert.ToDecimal(dr["DishPrice"]) * qty;
                    vat = vat + Convert.ToDecimal(dr["Vat"]) * qty;
                }

            }
            // Each class type from LocalBean.DtClassType adds its own section to each of the five
            // tables. The sections follow the order of that class table.
            foreach (DataRow drClassType in LocalBean.DtClassType.Rows)
            {
                //单点
                var drDish = ds.Tables[0].Select(string.Format("classTypeId = {0} AND QTY > 0", drClassType["ID"]), "ID");
                BuildPrintTable(drClassType, drDish, 0, ref ds, ref dt, seatList, sendKitchen);
                //套餐
                drDish = ds.Tables[0].Select(string.Format("classTypeId = {0} AND IsBundle = 'true' AND QTY > 0 AND IsFree = 'false'", drClassType["ID"]));
                BuildPrintTable(drClassType, drDish, 1, ref ds, ref dtAdvanceBundle, seatList, sendKitchen);
                //加点菜品
                drDish = ds.Tables[0].Select(string.Format("classTypeId = {0} AND ((QTY > DefaultQuantity AND IsFree = 'false') OR IsBundle = 'false' ) ", drClassType["ID"]));
                BuildPrintTable(drClassType, drDish, 2, ref ds, ref dtFree, seatList, sendKitchen);
                //免费菜品
                drDish = ds.Tables[0].Select(string.Format("classTypeId = {0} AND (QTY > 0) AND IsFree = 'true' AND IsBundle = 'true'", drClassType["ID"]));
                BuildPrintTable(drClassType, drDish, 3, ref ds, ref dtBundleFree, seatList, sendKitchen);
                //减点菜品
                drDish = ds.Tables[0].Select(string.Format("classTypeId = {0} AND (QTY < DefaultQuantity) AND IsBundle = 'true'", drClassType["ID"]));
                BuildPrintTable(drClassType, drDish, 4, ref ds, ref dtCombo, seatList, sendKitchen);
            }
            ds.Dispose();
            return dsResult;
        }

        /// <summary>
        /// Adds a class-type header row of type 0 to dt, then prints each selected dish with its
        /// seats, pizza or topping rows, suite members and combination rows. The printed quantity
        /// depends on type for bundle dishes. If nothing follows the header, the header is removed
        /// again.
        /// </summary>
        private static void BuildPrintTable(DataRow drClassType, IEnumerable<DataRow> drDishList, int type, ref DataSet ds, ref DataTable dt, string seatList, bool sendKitchen)
        {
            var nr = dt.NewRow();
            nr["quantity"] = "";
            nr["Abbreviation"] = "";
            nr["NameLanguage1"] = drClassType["NameLanguage1"].ToString();
            nr["NameLanguage2"] = drClassType["NameLanguage2"].ToString();
            nr["price"] = "";
            nr["DepositPrice"] = "";
            nr["Cost"] = "";
            nr["ClassType"] = drClassType["id"].ToString();
            nr["type"] = 0;
            dt.Rows.Add(nr);
            // Row count right after the header; it is compared at the end to see whether any dish
            // was printed.
            var cnt = dt.Rows.Count;

            foreach (DataRow drDish in drDishList)
            {
                int qty;
                int defaultQty;
                if (drDish["IsBundle"].Equals(true))
                {
                    // For bundle rows the quantity depends on the section. With DefaultQuantity 2
                    // and QTY 5, type 1 prints 2 and type 2 prints 3. With DefaultQuantity 3 and
                    // QTY 1, type 4 prints 2. Type 3 prints QTY only for free rows, and type 0
                    // prints the full QTY.
                    switch (type)
                    {
                        case 1:
                            defaultQty = drDish["DefaultQuantity"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drDish["DefaultQuantity"]);
                            qty = Convert.ToInt32(drDish["QTY"]);
                            if (qty > defaultQty)
                            {
                                qty = defaultQty;
                            }
                            break;
                        case 2:
                            defaultQty = drDish["DefaultQuantity"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drDish["DefaultQuantity"]);
                            qty = Convert.ToInt32(drDish["QTY"]) - defaultQty;
                            break;
                        case 3:
                            qty = drDish["IsFree"].Equals(true) ? Convert.ToInt32(drDish["QTY"]) : 0;
                            break;
                        case 4:
                            defaultQty = drDish["DefaultQuantity"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drDish["DefaultQuantity"]);
                            qty = defaultQty - Convert.ToInt32(drDish["QTY"]);
                            break;
                        default:
                            qty = Convert.ToInt32(drDish["QTY"]);
                            break;
                    }
                }
                else
                {
                    qty = Convert.ToInt32(drDish["QTY"]);
                }

                // Rows with DishID -2 and portions that come to zero are never printed.
                if (drDish["DishID"].Equals(-2) || qty == 0)
                {
                    continue;
                }

                var filter = "OrderDetailId=" + drDish["ID"];
                DataRow[] drSeats = null;
                if (seatList.Length != 0)
                {
                    drSeats = ds.Tables[8].Select(filter);
                    if (drSeats.Length == 0 && !sendKitchen)
                    {
                        continue;
                    }
                }

                // When the dish has seats, only its rows for the chosen seats are passed on.
                // Without a seat list, drSeats stays null and no seat labels are printed.
                if (drSeats != null && drSeats.Length > 0)
                {
                    BuildPrintDish(drDish, ds.Tables[2].Select(filter), drDish["OrderDetailId"].Equals(0) ? 1 : 3, ref dt, qty, ds.Tables[8].Select(filter + "AND SeatNo IN (" + seatList + ")"));
                }
                else
                {
                    BuildPrintDish(drDish, ds.Tables[2].Select(filter), drDish["OrderDetailId"].Equals(0) ? 1 : 3, ref dt, qty, drSeats);
                }

                //Pizza详细
                if (drDish["Advanced"].Equals(5))
                {
                    // Pizza settings come from table 4 and toppings from table 3. With no settings
                    // row, the toppings are still listed plainly.
                    var drPizza = ds.Tables[4].Select(filter);
                    var drPizzaTopping = ds.Tables[3].Select(filter);
                    if (drPizza.Length > 0)
                    {
                        BuildPrintPizza(drDish, ds.Tables[3].Select(filter), drPizza[0], ref dt);
                    }
                    else if (drPizzaTopping.Length > 0)
                    {
                        BuildPrintTopping(drDish, ds.Tables[3].Select(filter), ref dt);
                    }
                }

                //套餐详细
                if (drDish["Advanced"].Equals(3) || drDish["Advanced"].Equals(6))
                {
                    var drSuites = ds.Tables[1].Select(filter);
                    foreach (var drSuite in drSuites)
                    {
                        var sFilter = "OrderDetailId=" + drSuite["ID"];
                        // This writes the parent's class type into the member row of the loaded
                        // set, so the member prints under the parent's section. Its quantity is
                        // the member's own QTY, not scaled by the parent's.
                        drSuite["ClassTypeID"] = drDish["classTypeId"];
                        BuildPrintDish(drSuite, ds.Tables[2].Select(sFilter), 2, ref dt, Convert.ToInt32(drSuite["QTY"]));
                        if (drSuite["Advanced"].Equals(5))
                        {
                            var drSuitePizza = ds.Tables[4].Select(sFilter);
                            if (drSuitePizza.Length > 0)
                            {
                                BuildPrintPizza(drSuite, ds.Tables[3].Select(sFilter), drSuitePizza[0], ref dt);
                            }
                        }
                    }
                }

                //Combination
                if (Common.Common.ToInt32(drDish["Advanced"]) == 8)
                {
                    var drCombinationModule = ds.Tables[5].Select(filter);
                    var drCombinationPart = ds.Tables[6].Select(filter);
                    var drCombinationList = ds.Tables[7].Select(filter);
                    BuildPrintCombinationDish(drDish, drCombinationModule, drCombinationPart, drCombinationList, ref dt);
                }
            }
            // Removes the header when no dish row followed it, so empty class sections do not
            // print.
            if (dt.Rows.Count == cnt)
            {
                dt.Rows.RemoveAt(cnt - 1);
            }
        }

        /// <summary>
        /// Builds display lines for the side dishes of the given orders. Each row gets menu type 2,
        /// a share count of 1, its own Qty and its comments from table 2. Null topping and pizza
        /// arrays are passed because no pizza detail is read here. The type argument is not used.
        /// </summary>
        public static List<OrderMenuItem> GetSideDishItem(string orderIdList, int type)
        {
            var items = new List<OrderMenuItem>();
            using (var ds = NewMenuDao.GetSideDish(orderIdList, Epos_Resource.GetResource.LanguageType))
            {
                foreach (DataRow drDish in ds.Tables[0].Rows)
                {
                    var detailId = Convert.ToInt32(drDish["ID"]);
                    var tempQty = Convert.ToInt32(drDish["Qty"]);
                    var filter = "OrderDetailId=" + detailId;

                    items.AddRange(GetDishItems(drDish, ds.Tables[2].Select(filter), null, null, 2, 1, tempQty, null));
                }
            }
            return items;
        }

        /// <summary>
        /// Passes the given set straight to NewMenuDao.ReOrder and returns its result.
        /// </summary>
        public static bool ReOrder(DataSet ds)
        {
            return NewMenuDao.ReOrder(ds);
        }

        /// <summary>
        /// Prefixes of the pizza setting columns; their order is the order in which base, sauce and
        /// cheese lines are shown and printed.
        /// </summary>
        private static readonly string[] PizzaBase = { "Base", "Sauce", "Cheese" };
    }
}
