/*
 * Renders the restaurant menu as HTML fragments and sends them to the default printer, one print
 * job per dish class, side-order block or pizza section. Query helpers at the bottom load rows
 * into DataTables or multi-result DataSets. The builders fill `$Column$` placeholders from those
 * rows through ReplaceLabel, and nested builders add suite, meal and topping detail. The
 * Get…Review methods return the same HTML for on-screen display, while the Print… methods wrap
 * each fragment in the shared page template. Init must run first, because it loads the printer
 * identity and the width and margin settings held in static fields that every print call reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using EposControl;
using Epos.DAL.Common;
using Epos.DAL.Dao;

namespace Epos.DAL.Print
{
    public static class PrintMenu
    {
        /// <summary>
        /// Printer identity filled by Init from PrinterDao.GetDefaultPrinter; until Init runs these
        /// stay empty or zero and every job is queued with them.
        /// </summary>
        public static string PrinterName = "";
        public static int PosId = 0;
        public static string PrinterIp = "";

        #region 打印模版

        /// <summary>
        /// Outer frame for one dish class or the side-order block; `$DishString$` is replaced last
        /// with the concatenated per-dish rows.
        /// </summary>
        private const string DishClassString = @"<table><tr style='font-size:medium'><td style='font-weight:bold; vertical-align:top'>Category:</td><td>$NameLanguage1$<br>$NameLanguage2$</td></tr><tr><td style='font-weight:bold;'>Total:</td><td>$Num$</td></tr><tr><td style='font-weight:bold;'>Menus:</td><td>$Menus$</td></tr></table><div><table>$DishString$</table></div>";
        /// <summary>
        /// Header row for one suite or meal group, showing the group index and its default price.
        /// </summary>
        private const string SuiteDishTmp = "<tr><td><span style='font-weight:bold'>Index:</span>$Index$</td><td>$Price$</td></tr>";
        /// <summary>
        /// One option line under a group header; `$Left$` takes the indent from _suiteLeft so
        /// options sit to the right of their header.
        /// </summary>
        private const string SuiteDishString = "<tr><td><div style='margin-left:$Left$px'>$Name$</div></td><td>$RelativePrice$</td></tr>";

        //直接菜
        private const string DishString =
            @"<tr><td colspan='2'><hr/></td></tr>
<tr><td colspan='2'><div style='width:70%; float:left'>$NameLanguage1$</div><div style='width:25%; float:left'>$Price$</div></td></tr>
<tr><td colspan='2'>$NameLanguage2$ </td></tr>
<tr><td style='width:60%'><span style='font-weight:bold'>Code:</span> $Abbreviation$</td><td><span style='font-weight:bold'>Item:</span> $Items$</td></tr>
<tr><td><span style='font-weight:bold'>IsWeb:</span> $IsWebDish$</td><td><span style='font-weight:bold'>Vat:</span> $VatName$</td></tr>
<tr><td><span style='font-weight:bold'>Type:</span> $ClassTypeName$</td><td><span style='font-weight:bold'>Position:</span> $Position$</td></tr>";

        //Pizza菜
        private const string PizzaType = @"<table><tr><td colspan='2' style='font-size:medium'>$Name$</td></tr>
<tr><td style='width:50%;font-weight:bold'>Base:</td><td>$BaseName$</td></tr>
<tr><td style='font-weight:bold'>Cheese:</td><td>$CheeseName$</td></tr>
<tr><td style='font-weight:bold'>Sauce:</td><td>$SauceName$</td></tr>
<tr><td style='vertical-align: top;font-weight:bold'>Topping:</td><td>$ToppingName$</td></tr>
$DishString$
</table>";

        /// <summary>
        /// Row block for one pizza dish in the PizzaType frame; placeholder names match the column
        /// aliases of the third GetSetPizza query.
        /// </summary>
        private const string PizzaDish =
            @"<tr><td colspan='2'><hr/></td></tr>
<tr><td colspan='2'>$NameLanguage1$ </td></tr>
<tr><td><span style='font-weight:bold'>Price:</span> $Price$</td><td><span style='font-weight:bold'>Vat:</span> $VatName$</td></tr>
<tr><td><span style='font-weight:bold'>Item:</span> $Items$</td><td><span style='font-weight:bold'>IsWeb:</span> $IsWebDish$</td></tr>
<tr><td style='font-weight:bold'>Type:</td><td>$ClassTypeName$</td></tr>
<tr><td style='font-weight:bold'>Normal Price Plan</td><td>$NpName$</td></tr>
<tr><td style='font-weight:bold'>Set Price Plan</td><td>$SpName$</td></tr>";

        //Topping
        private const string ToppgingPrice = @"<tr style='font-weight:bold'><td colspan='4' style='text-align: left'><hr/>$PricePlanName$<hr/></td></tr>
<tr style='font-weight:bold'><td style='text-align: left; width:30%'>Range</td><td style='width:20%'>$Size0$</td><td style='width:20%'>$Size1$</td><td style='width:20%'>$Size2$</td></tr>
$Price1$
<tr style='font-weight:bold'><td style='text-align: left'>Range</td><td>$Size3$</td><td>$Size4$</td><td>$Size5$</td></tr>
$Price2$";

        #endregion 

        /// <summary>
        /// Order matters: GetPizzaPriceReview labels result set i with entry i-1, so this must
        /// follow the base, cheese, sauce order of the GetPizzaPrice batch.
        /// </summary>
        private static readonly string[] PizzaConfigName = { "Base", "Cheese", "Sauce" };

        /// <summary>
        /// Defaults kept when the PrintContent settings are missing or not numeric; all three are
        /// strings because they are spliced straight into HTML.
        /// </summary>
        private static string _printWidth = "300";
        private static string _printLeftMargin = "25";
        private static string _suiteLeft = "30";
        public static void Init()
        {
            int printID;
            // printID is only an out target here; the loop below reuses the same variable as the
            // TryParse result.
            PrinterDao.GetDefaultPrinter(out PrinterName, out printID, out PosId, out PrinterIp);
            // Rows 38 and 43 are read as plain integer settings; any row whose BodyText does not
            // parse is skipped and the defaults stay.
            using (DataTable dt = Common.Common.SqlQueryDt("SELECT ID, BodyText FROM PrintContent WHERE ID IN(38,43)"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (int.TryParse(row["BodyText"].ToString(), out printID))
                    {
                        if (row["ID"].Equals(38))
                        {
                            _printWidth = printID.ToString();
                            // The suite indent follows the width at one tenth, so a width of 300
                            // gives an indent of 30.
                            _suiteLeft = (printID*0.1).ToString();
                        }
                        if (row["ID"].Equals(43))
                            _printLeftMargin = printID.ToString();
                    }
                }
            }
        }

        //打印菜
        private static int _index;
        /// <summary>
        /// Every rendered fragment goes through here, wrapped in the page template with the current
        /// width, margin and printer.
        /// </summary>
        public static void Print(string text)
        {
            // The counter increases before the empty check, so skipped empty fragments still use
            // up a job number; jobs are named "d1", "d2" and so on.
            _index++;
            if (text.Length <= 0) return;


            // Template.DishPrint supplies the page frame; `$$body$$` receives the fragment, and
            // `$Width$` and `$Left$` take the values loaded by Init.
            PrintControlForm.AddPrintCache(Template.DishPrint.Replace("$Width$", _printWidth).
                Replace("$Left$", _printLeftMargin)
                .Replace("$$body$$", text),
                PrinterIp, PrinterName, 1,
                                    "d" + _index, 0, "");
        }

        /// <summary>
        /// Sends sections 0 to 7 of GetPizzaPartView as separate jobs, in the same order
        /// GetPizzaReview joins them.
        /// </summary>
        public static void PrintPizza()
        {
            for (int i = 0; i <= 7; i++)
            {
                PrintPizzaPartView(i);
            }
        }

        /// <summary>
        /// Prints each dish class of the menu as its own job, then the side orders. A menuId of -1
        /// takes every non-deleted class, because GetMenuDishClass drops the menu join for -1.
        /// </summary>
        public static void PrintSelectMenu(int menuId, string menuName)
        {
            using (DataTable dt = GetMenuDishClass(menuId))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Print(GetClassDish(Convert.ToInt32(dt.Rows[i]["ID"]), dt.Rows[i]["NameLanguage1"].ToString(),
                                   dt.Rows[i]["NameLanguage2"].ToString()));
                }
                // Side orders come after the classes so they print as the last block of the menu.
                PrintSubDish(menuId, menuName);
            }
            // Pizza sections print only when the pizza feature flag is on and the menu is 0 or the
            // all-classes value -1.
            if (Common.Common.GetPizzaState)
            {
                if (menuId == 0 || menuId == -1)
                    PrintPizza();
            }
        }

        /// <summary>
        /// Prints one class on its own; nothing prints when the class id is unknown, because
        /// GetClassReview returns "" and Print ignores empty text.
        /// </summary>
        public static void PrintClass(int classId)
        {
            Print(GetClassReview(classId));
        }

        /// <summary>
        /// Builds the HTML for one class from the three GetDish result sets: the dishes, the menus
        /// that include the class, and any link of the class to menu 0. An empty string means the
        /// class has no printable dish.
        /// </summary>
        private static string GetClassDish(int classId, string name1, string name2)
        {
            using (DataSet ds = GetDish(classId))
            {
                if (ds.Tables[0].Rows.Count == 0)
                    return "";
                //统计其可以出现的菜单
                var menu = new StringBuilder();
                // A row in the third set means the class is linked to menu 0, which is listed as
                // "Pizza" ahead of the named menus.
                if (ds.Tables.Count == 3 && ds.Tables[2].Rows.Count != 0)
                    menu.Append(",Pizza");
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    menu.Append(",").Append(row["NameLanguage1"]);
                }
                // Every entry was added with a leading comma, so the first character is removed:
                // ",Pizza,Lunch" becomes "Pizza,Lunch".
                if (menu.Length > 0)
                    menu.Remove(0, 1);

                //构建菜列表
                var sb = new StringBuilder(DishClassString).Replace("$NameLanguage1$", name1)
                    .Replace("$NameLanguage2$", name2)
                    .Replace("$Num$", ds.Tables[0].Rows.Count.ToString())
                    .Replace("$Menus$", menu.ToString());

                var sb1 = new StringBuilder();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    sb1.Append(ReplaceLabel(DishString, row));
                    // After its main row, a suite or combo dish is followed by its option groups
                    // from BuilderSuiteDish and a meal by those from BuilderMealDish; any other
                    // Advanced value prints the main row only.
                    switch (Convert.ToInt32(row["Advanced"]))
                    {
                        case (int)DishAdvancedType.SuiteDish:
                        case (int)DishAdvancedType.ComboDish:
                            sb1.Append(BuilderSuiteDish(Convert.ToInt32(row["DishID"])));
                            break;
                        case (int)DishAdvancedType.Meal:
                            sb1.Append(BuilderMealDish(Convert.ToInt32(row["DishID"])));
                            break;
                    }
                }
                // The dish rows are inserted only after the header placeholders are filled, so a
                // dish name that contains a header token is left as written.
                return sb.Replace("$DishString$", sb1.ToString()).ToString();
            }
        }

        /// <summary>
        /// Prints the side-order block of a menu as one job; nothing prints when the menu has no
        /// side orders.
        /// </summary>
        public static void PrintSubDish(int menuId, string menuName)
        {
            Print(GetSubDishReview(menuId, menuName));
        }

        /// <summary>
        /// 获得Suite菜打印
        /// </summary>
        private static string BuilderSuiteDish(int dishId)
        {
            // Result set 0 has one row per suite group, with its default option price; result set
            // 1 has every non-deleted option, default first, each tagged with its group index.
            using (DataSet rDs = GetSuite(dishId))
            {
                var sb = new StringBuilder();
                for (int i = 0; i < rDs.Tables[0].Rows.Count; i++)
                {
                    sb.Append(SuiteDishTmp.Replace("$Index$", rDs.Tables[0].Rows[i]["SuiteIndex"].ToString()).
                        Replace("$Price$", string.Format("{0:F2}", rDs.Tables[0].Rows[i]["Price"])));

                    // Keeps only the options that belong to the current group.
                    DataRow[] row = rDs.Tables[1].Select("SuiteIndex=" + rDs.Tables[0].Rows[i]["SuiteIndex"]);
                    for (int j = 0; j < row.Length; j++)
                    {
                        // Turns each stored option price into a difference from the group default,
                        // so with a default of 5.00 an option stored at 6.50 prints as 1.50 and
                        // the default itself prints as 0.00. The write changes the in-memory row,
                        // which the DataSet disposes once the method returns.
                        row[j]["RelativePrice"] = Convert.ToDecimal(row[j]["RelativePrice"]) - Convert.ToDecimal(rDs.Tables[0].Rows[i]["Price"]);
                        sb.Append(ReplaceLabel(SuiteDishString, row[j]).Replace("$Left$", _suiteLeft));
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 获得Meal菜打印
        /// </summary>
        private static string BuilderMealDish(int dishId)
        {
            // Meal groups have no index column, so they are numbered by position; option prices
            // already come back as differences computed in the GetMeal SQL.
            using (DataSet rDs = GetMeal(dishId))
            {
                var sb = new StringBuilder();
                for (int i = 0; i < rDs.Tables[0].Rows.Count; i++)
                {
                    // The index shown is the 1-based order of the group in the query result.
                    sb.Append(SuiteDishTmp.Replace("$Index$", (i + 1).ToString()).
                                  Replace("$Price$", string.Format("{0:F2}", rDs.Tables[0].Rows[i]["Price"])));

                    // Options are matched to their group through the DishMeal ID.
                    DataRow[] row = rDs.Tables[1].Select("DishMealID=" + rDs.Tables[0].Rows[i]["ID"]);
                    for (int j = 0; j < row.Length; j++)
                    {
                        sb.Append(ReplaceLabel(SuiteDishString, row[j]).Replace("$Left$", _suiteLeft));
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Replaces every `$ColumnName$` token with that column's value, so templates depend on the
        /// exact column names and aliases the queries return. Decimal values print with two
        /// decimals (4.5 becomes "4.50"), DBNull prints as "", booleans print as True or False, and
        /// tokens with no matching column stay in the output.
        /// </summary>
        private static string ReplaceLabel(string str, DataRow row)
        {
            var sr = new StringBuilder(str);
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                // StringBuilder.Replace is case-sensitive, so a token only matches when its case
                // is identical to the column name.
                sr.Replace("$" + row.Table.Columns[i].ColumnName + "$",
                           row[i].GetType() == typeof(decimal)
                               ? string.Format("{0:F2}", row[i])
                               : row[i].ToString());
            }
            return sr.ToString();
        }

        #region Reprot

        /// <summary>
        /// Looks up the class names first; an unknown classId gives "" instead of an empty frame.
        /// </summary>
        public static string GetClassReview(int classId)
        {
            using (DataTable dataTable = GetClass(classId))
            {
                return dataTable.Rows.Count == 0 ? "" : GetClassDish(classId, dataTable.Rows[0]["NameLanguage1"].ToString(),
                                                                     dataTable.Rows[0]["NameLanguage2"].ToString());
            }
        }

        /// <summary>
        /// Joins sections 0 to 7 with nothing between them; PrintPizza sends the same sections as
        /// separate jobs.
        /// </summary>
        public static string GetPizzaReview()
        {
            var str = new StringBuilder();
            for (int i = 0; i <= 7; i++)
            {
                str.Append(GetPizzaPartView(i));
            }
            return str.ToString();
        }

        /// <summary>
        /// Side orders are the dishes selected by Advanced=2 in GetSubDish. They get a fixed
        /// bilingual heading in place of a class name, and the menu column is left blank for the
        /// all-menus value -1.
        /// </summary>
        public static string GetSubDishReview(int menuId, string menuName)
        {
            using (DataTable rDt = GetSubDish(menuId))
            {
                if (menuId == -1)
                    menuName = "";
                if (rDt.Rows.Count == 0)
                    return "";
                var sb = new StringBuilder(DishClassString).Replace("$NameLanguage1$", "Side Order").Replace("$NameLanguage2$", "配菜")
                    .Replace("$Num$", rDt.Rows.Count.ToString())
                    .Replace("$Menus$", menuName);

                var sb1 = new StringBuilder();
                foreach (DataRow row in rDt.Rows)
                {
                    sb1.Append(ReplaceLabel(DishString, row));
                }
                return sb.Replace("$DishString$", sb1.ToString()).ToString();
            }
        }

        /// <summary>
        /// Screen version of PrintSelectMenu that returns one string with "&lt;br&gt;" between the
        /// blocks.
        /// </summary>
        public static string GetMenuReview(int menuId, string menuName)
        {
            using (DataTable dt = GetMenuDishClass(menuId))
            {
                var sb = new StringBuilder();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append(GetClassDish(Convert.ToInt32(dt.Rows[i]["ID"]), dt.Rows[i]["NameLanguage1"].ToString(),
                                           dt.Rows[i]["NameLanguage2"].ToString()) + "<br>");
                }
                sb.Append(GetSubDishReview(menuId, menuName) + "<br>");
                // Unlike PrintSelectMenu, the pizza sections are added only for menu 0, and
                // GetPizzaState is not checked.
                if (menuId == 0)
                {
                    sb.Append(GetPizzaReview());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Lists each non-expired size with its topping limit; a double-quote mark is appended to
        /// every size value.
        /// </summary>
        private static string GetPizzaSizeReview()
        {
            using (DataTable dt = GetPizzaSize())
            {
                var sb = new StringBuilder(@"<table><tr style='font-weight:bold'><td style='width:50%'>Size</td><td>Max Toppings</td></tr><tr><td colspan='2'><hr/></td></tr>");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The escaped quote prints after the size value, so a size of 12 shows as 12".
                    sb.AppendFormat("<tr><td>{0}\"</td><td>{1}</td></tr>", dt.Rows[i]["Size"], dt.Rows[i]["ToppingLimit"]);
                }
                sb.Append("</table>");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Picks one of three name lists by a type string, and that same string becomes the table
        /// heading. An unmatched type leaves an empty table, so only a heading is returned.
        /// </summary>
        private static string GetPizzaConfigReview(string type)
        {
            DataTable dt = new DataTable();
            switch (type)
            {
                case "Base":
                    dt = GetPizzaBase();
                    break;
                case "Cheese":
                    dt = GetPizzaCheese();
                    break;
                case "Sauce":
                    dt = GetPizzaSauce();
                    break;
            }
            if (dt == null)
                return "";
            var sb = new StringBuilder();
            sb.AppendFormat("<table><tr style='font-weight:bold'><td>{0}</td></tr><tr><td><hr/></td></tr>", type);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.AppendFormat("<tr><td>{0}</td></tr>", dt.Rows[i]["Name"]);
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Screen form of section 0, with each pizza type followed by a rule; PrintPizzaPartView
        /// sends each of these strings as its own job instead.
        /// </summary>
        private static string GetSetPizzaReview()
        {
            List<String> Pizza = GetPizzaSetString();
            var sb = new StringBuilder();
            foreach (string pizza in Pizza)
            {
                sb.Append(pizza + "<br><hr/>");
            }
            Pizza.Clear();
            return sb.ToString();
        }

        /// <summary>
        /// Builds one HTML block per non-expired pizza type from three result sets: the types with
        /// their base, cheese and sauce names, the type-to-topping links, and the pizza dishes
        /// (Advanced=5) with their price plans.
        /// </summary>
        private static List<string> GetPizzaSetString()
        {
            using (DataSet ds = GetSetPizza())
            {
                using (DataTable dtTopping = GetTopping())
                {
                    var str = new List<string>();
                    foreach (DataRow spizzaRow in ds.Tables[0].Rows)
                    {
                        var sb = new StringBuilder(ReplaceLabel(PizzaType, spizzaRow));
                        var sb1 = new StringBuilder();
                        // Topping links for this type; toppings missing from GetTopping, for
                        // example expired ones, are skipped by the check below.
                        DataRow[] r = ds.Tables[1].Select("PizzaTypeID=" + spizzaRow["ID"]);
                        foreach (DataRow row in r)
                        {
                            // Every name is added with a leading "<br/>", so the names stack
                            // vertically in one cell.
                            DataRow[] tRow = dtTopping.Select("ID=" + row["PizzaToppingID"]);
                            if (tRow.Length > 0)
                            {
                                sb1.Append("<br/>" + tRow[0]["Name"]);
                            }
                        }
                        // Drops the five-character "<br/>" in front of the first name:
                        // "<br/>Ham<br/>Olive" becomes "Ham<br/>Olive".
                        if (sb1.Length > 5)
                        {
                            sb1.Remove(0, 5);
                        }
                        sb.Replace("$ToppingName$", sb1.ToString());
                        DataRow[] dishRow = ds.Tables[2].Select("PizzaTypeID=" + spizzaRow["ID"]);
                        sb1 = new StringBuilder();
                        foreach (DataRow row in dishRow)
                        {
                            sb1.Append(ReplaceLabel(PizzaDish, row));
                        }
                        str.Add(sb.Replace("$DishString$", sb1.ToString()).ToString());
                    }
                    return str;
                }
            }
        }

        /// <summary>
        /// Builds one price table per size, with three sub-tables for base, cheese and sauce from
        /// result sets 1 to 3 of GetPizzaPrice.
        /// </summary>
        private static string GetPizzaPriceReview()
        {
            using (DataSet ds = GetPizzaPrice())
            {
                var sb =
                    new StringBuilder(
                        "<table><tr style='font-weight:bold'><td colspan='3'>Pizza Pricing<hr/></td></tr>");
                foreach (DataRow sizeRow in ds.Tables[0].Rows)
                {
                    sb.AppendFormat("<tr><td colspan='3'>{0}\"<hr/></td></tr>", sizeRow["Size"]);
                    // i runs from 1 to 3 to index the result sets, and i-1 selects the matching
                    // heading in PizzaConfigName.
                    for (int i = 1; i < 4; i++)
                    {
                        sb.AppendFormat(
                            "<tr style='font-weight:bold'><td style='width:40%'>{0}</td><td style='width:30%'>Normal Price</td><td>Set Price</td></tr>",
                            PizzaConfigName[i - 1]);
                        // Keeps only the rows for the current size; the filter compares the size
                        // value itself, not a size ID.
                        DataRow[] cs = ds.Tables[i].Select("Size=" + sizeRow["Size"]);
                        foreach (DataRow row in cs)
                        {
                            sb.AppendFormat("<tr><td>{0}</td><td>{1:F2}</td><td>{2:F2}</td></tr>", row["Name"],
                                            row["NormalPrice"], row["SetPrice"]);
                        }
                        sb.Append("<tr><td col='3'><br></td></tr>");
                    }
                }
                sb.Append("</table>");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Lists the non-expired toppings in display order, with their count in the header.
        /// </summary>
        private static string GetToppingReview()
        {
            using (DataTable dtTopping = GetTopping())
            {
                var sbTopping = new StringBuilder();
                sbTopping.AppendFormat("<table><tr style='font-weight:bold'><td>Pizza Topping</td><td>Total:{0}</td></tr><tr><td colspan='2'><hr/></td></tr><tr style='font-weight:bold'><td>Topping</td><td>Position</td></tr>", dtTopping.Rows.Count);
                foreach (DataRow row in dtTopping.Rows)
                {
                    sbTopping.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", row["Name"], row["DisplayPosition"]);
                }
                sbTopping.Append("</table>");
                return sbTopping.ToString();
            }
        }

        /// <summary>
        /// Result sets of GetToppingPrice: sizes, price plans, plan ranges, and per-size prices for
        /// each range. Each plan is printed as two row blocks, sizes 1 to 3 and sizes 4 to 6.
        /// </summary>
        private static string GetToppingPriceReview()
        {
            using (DataSet ds = GetToppingPrice())
            {
                var sb = new StringBuilder(@"<div style='font-size:medium;font-weight:bold'>Topping Price Plan</div><table style='text-align: right'>");
                string tmp = ToppgingPrice;
                for (int i = 0; i < 6; i++)
                {
                    // Size headers are filled once by size ID 1 to 6; an ID with no non-expired
                    // size leaves a blank header, and that column stays empty in every plan.
                    DataRow[] sRow = ds.Tables[0].Select("ID=" + (i + 1));
                    tmp = tmp.Replace("$Size" + i + "$", sRow.Length > 0 ? sRow[0]["Size"] + "\"" : "");
                }
                // Each plan adds its own copy of the size-filled template, so the `$Price1$` and
                // `$Price2$` tokens in sb belong only to the newest copy.
                foreach (DataRow plan in ds.Tables[1].Rows)
                {
                    sb.Append(tmp.Replace("$PricePlanName$", plan["Name"].ToString()));
                    var sb1 = new StringBuilder();
                    var sb2 = new StringBuilder();
                    // Ranges of this plan, each labelled "start-end" by the SQL, for example
                    // "1-3".
                    DataRow[] tmpDr = ds.Tables[2].Select("PlanID=" + plan["ID"]);
                    foreach (DataRow range in tmpDr)
                    {
                        sb1.AppendFormat("<tr><td style='text-align: left'>{0}</td><td>$Price0$</td><td>$Price1$</td><td>$Price2$</td></tr>", range["PricePlanRange"]);
                        sb2.AppendFormat("<tr><td style='text-align: left'>{0}</td><td>$Price3$</td><td>$Price4$</td><td>$Price5$</td></tr>", range["PricePlanRange"]);
                        // Six slots, one per size column; a size with no price for this range
                        // prints blank.
                        string[] priceStr = { "", "", "", "", "", "" };
                        DataRow[] priceRow = ds.Tables[3].Select("ID=" + range["ID"]);
                        foreach (DataRow price in priceRow)
                        {
                            // SizeID maps straight to a column: SizeID 4 gives slot 3, the first
                            // cell of the second block. IDs above 6 are dropped.
                            int index = Convert.ToInt32(price["SizeID"]) - 1;
                            if (index < 6)
                                priceStr[index] = string.Format("{0:F2}", price["Price"]);
                        }
                        // Only the row just appended still has placeholders, because earlier rows
                        // were filled on their own pass, so replacing across the whole builder
                        // touches only this range.
                        for (int i = 0; i < 3; i++)
                        {
                            sb1.Replace("$Price" + i + "$", priceStr[i]);
                        }
                        for (int i = 3; i < 6; i++)
                        {
                            sb2.Replace("$Price" + i + "$", priceStr[i]);
                        }
                    }
                    // This must run after every range has been filled, because each range row also
                    // contains `$Price1$` and `$Price2$` tokens until its own replacements run.
                    sb.Replace("$Price1$", sb1.ToString()).Replace("$Price2$", sb2.ToString());
                }
                return sb.Append("</table>").ToString();
            }
        }

        /// <summary>
        /// Maps a section number to its builder: 0 pizza types, 1 sizes, 2 bases, 3 cheeses, 4
        /// sauces, 5 pricing, 6 toppings, 7 topping price plans. Any other number returns an empty
        /// string.
        /// </summary>
        public static string GetPizzaPartView(int type)
        {
            var str = string.Empty;
            switch (type)
            {
                case 0:
                    str = GetSetPizzaReview();
                    break;
                case 1:
                    str = GetPizzaSizeReview();
                    break;
                case 2:
                    str = GetPizzaConfigReview("Base");
                    break;
                case 3:
                    str = GetPizzaConfigReview("Cheese");
                    break;
                case 4:
                    str = GetPizzaConfigReview("Sauce");
                    break;
                case 5:
                    str = GetPizzaPriceReview();
                    break;
                case 6:
                    str = GetToppingReview();
                    break;
                case 7:
                    str = GetToppingPriceReview();
                    break;
            }
            return str;
        }

        /// <summary>
        /// Prints one section; section 0 is sent as one job per pizza type so that each type starts
        /// its own print.
        /// </summary>
        public static void PrintPizzaPartView(int type)
        {
            if (type == 0)
            {
                List<string> pizzas = GetPizzaSetString();
                foreach (string pizza in pizzas)
                {
                    Print(pizza);
                }
            }
            else
                Print(GetPizzaPartView(type));
        }
        #endregion

        #region db operator
        /// <summary>
        /// Loads the side-order dishes (Advanced=2) that are not deleted, with SubPrice returned as
        /// Price so DishString can be reused. A menuId of -1 skips the menu joins and returns every
        /// side order.
        /// </summary>
        private static DataTable GetSubDish(int menuId)
        {
            // The WHERE text differs by branch, but both branches end so the shared AND clauses
            // can follow directly.
            string sql =
                @"SELECT DishClassType.NameLanguage1 AS ClassTypeName, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, Dish.DisplayPosition AS Position, Dish.DishClassID, Dish.SubPrice AS Price, VatConfig.Name AS VatName, Dish.IsWebDish, Dish.Items FROM Dish INNER JOIN DishClassType ON Dish.ClassTypeID = DishClassType.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID " +
                (menuId == -1 ? " WHERE (1=1)" : @"INNER JOIN DishClass ON Dish.DishClassID = DishClass.ID INNER JOIN DishClassMenu ON DishClass.ID = DishClassMenu.DishClassID WHERE DishClassMenu.MenuID=" + menuId) +
                @"AND (Dish.Advanced=2) AND (Dish.IsDelete = 'false') ORDER BY Dish.DisplayPosition;";
            return Common.Common.SqlQueryDt(string.Format(sql));
        }

        /// <summary>
        /// Returns three result sets in the order GetClassDish reads them. The first excludes
        /// Advanced values 2, 5 and 7; those of 2 and 5 are listed elsewhere through GetSubDish and
        /// GetSetPizza.
        /// </summary>
        private static DataSet GetDish(int classId)
        {
            return
                Common.Common.SqlQuery(string.Format(
                    @"SELECT DishClassType.NameLanguage1 AS ClassTypeName, Dish.NameLanguage1, Dish.NameLanguage2, Dish.Abbreviation, Dish.DisplayPosition AS Position, Dish.DishClassID, Dish.Price, VatConfig.Name AS VatName, Dish.IsWebDish, Dish.Items, Dish.Advanced, Dish.ID AS DishID FROM Dish INNER JOIN DishClassType ON Dish.ClassTypeID = DishClassType.ID LEFT OUTER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID WHERE (Dish.IsDelete = 'false') AND (Dish.DishClassID = {0}) AND (Dish.Advanced<>2) AND (Dish.Advanced<>7) AND (Dish.Advanced<>5) ORDER BY Dish.DisplayPosition;SELECT Menu.NameLanguage1 FROM Menu INNER JOIN DishClassMenu ON DishClassMenu.MenuID = Menu.ID WHERE (DishClassMenu.DishClassID={0}) AND (Menu.IsDelete='false'); SELECT ID FROM DishClassMenu WHERE (DishClassID={0}) AND (MenuID=0)"
                        , classId));
        }

        /// <summary>
        /// A menuId of -1 returns every non-deleted class instead of only those linked to the menu.
        /// </summary>
        private static DataTable GetMenuDishClass(int menuId)
        {
            return Common.Common.SqlQueryDt(menuId == -1
                                       ? "SELECT ID, NameLanguage1, NameLanguage2 FROM DishClass WHERE IsDeleted='false' ORDER BY DisplayPosition"
                                       : string.Format(
                                           @"SELECT DishClass.ID, DishClass.NameLanguage1, DishClass.NameLanguage2 FROM DishClass INNER JOIN DishClassMenu ON DishClass.ID = DishClassMenu.DishClassID WHERE DishClass.IsDeleted='false' AND DishClassMenu.MenuID={0} ORDER BY DisplayPosition", menuId));
        }

        private static DataTable GetClass(int classId)
        {
            return Common.Common.SqlQueryDt("SELECT NameLanguage1, NameLanguage2 FROM DishClass WHERE ID=" + classId);
        }

        /// <summary>
        /// Only default options feed set 0, so each group's header price is the price of its
        /// default option.
        /// </summary>
        private static DataSet GetSuite(int dishId)
        {
            return
                Common.Common.SqlQuery(string.Format(
                    @"SELECT Suiteindex, RelativePrice AS Price FROM DishSuiteDetail WHERE SuiteDishID={0} AND IsDefault='true';SELECT Dish.NameLanguage1 AS Name, DishSuiteDetail.RelativePrice, DishSuiteDetail.Suiteindex FROM DishSuiteDetail INNER JOIN Dish ON DishSuiteDetail.DishID = Dish.ID WHERE DishSuiteDetail.SuiteDishID={0} AND Dish.IsDelete='false' ORDER BY DishSuiteDetail.isDefault DESC"
                        , dishId));
        }

        /// <summary>
        /// Set 1 subtracts the meal default price in SQL, so BuilderMealDish prints option prices
        /// as they come.
        /// </summary>
        private static DataSet GetMeal(int dishId)
        {
            return
                Common.Common.SqlQuery(string.Format(
                    @"SELECT ID, DefaultPrice AS Price FROM DishMeal WHERE MealID = {0};SELECT Dish.NameLanguage1 AS Name, DishMealDetail.RelativePrice- DishMeal.DefaultPrice AS RelativePrice, DishMealDetail.DishMealID FROM DishMealDetail INNER JOIN DishMeal ON DishMealDetail.DishMealID = DishMeal.ID INNER JOIN Dish ON DishMealDetail.DishID = Dish.ID WHERE DishMeal.MealID = {0} AND Dish.IsDelete='false' ORDER BY DishMealDetail.IsDefault DESC"
                        , dishId));
        }

        /// <summary>
        /// Returns the non-deleted menus, their class links, and a count of side-order dishes per
        /// menu, as three result sets.
        /// </summary>
        public static DataSet GetMenu()
        {
            return
                Common.Common.SqlQuery(
                    @"SELECT ID, NameLanguage1 AS Name FROM Menu WHERE IsDelete='false';SELECT DishClass.ID, DishClass.NameLanguage1 AS Name, DishClassMenu.MenuID FROM DishClassMenu INNER JOIN DishCLass ON DishClassMenu.DishClassID = DishClass.ID WHERE DishCLass.IsDeleted='false'; SELECT DishClassMenu.MenuID, Count(Dish.ID) AS SubCount FROM DishClassMenu INNER JOIN Dish ON DishClassMenu.DishClassID = Dish.DishClassID WHERE (Dish.IsDelete='false') AND (Dish.Advanced=2) GROUP BY DishClassMenu.MenuID ");
        }

        /// <summary>
        /// The price-plan range label is built in SQL from StartRange and EndRange, and set 3
        /// returns only prices for non-expired sizes.
        /// </summary>
        private static DataSet GetToppingPrice()
        {
            return Common.Common.SqlQuery(@"SELECT ID, Size FROM PizzaSize WHERE Expired='false';SELECT * FROM ToppingPricePlan;SELECT ID, ToppingPricePlanID AS PlanID, CAST(StartRange AS varchar(2)) + '-' + CAST(EndRange AS varchar(2)) AS PricePlanRange FROM ToppingPricePlanDetail;SELECT PizzaSize.ID AS SizeID, ToppingPricePlanDetailID AS ID, Price FROM SizeToppingPricePlanDetail INNER JOIN PizzaSize ON SizeToppingPricePlanDetail.PizzaSizeID = PizzaSize.ID WHERE PizzaSize.Expired='false';");
        }

        private static DataTable GetPizzaSize()
        {
            return Common.Common.SqlQueryDt(@"SELECT Size, ToppingLimit FROM PizzaSize WHERE Expired='false'");
        }

        private static DataTable GetPizzaBase()
        {
            return Common.Common.SqlQueryDt(@"SELECT Name FROM PizzaBase WHERE Expired='false'");
        }

        private static DataTable GetPizzaCheese()
        {
            return Common.Common.SqlQueryDt(@"SELECT Name FROM PizzaCheese WHERE Expired='false'");
        }

        private static DataTable GetPizzaSauce()
        {
            return Common.Common.SqlQueryDt(@"SELECT Name FROM PizzaSauce WHERE Expired='false'");
        }

        private static DataSet GetPizzaPrice()
        {
            // The four statements are separated by newlines and come back as four tables; tables 1
            // to 3 must stay in base, cheese, sauce order to match PizzaConfigName.
            return Common.Common.SqlQuery(@"SELECT Size FROM PizzaSize WHERE Expired='false'
SELECT c.Name, b.Size, a.NormalPrice, a.SetPrice FROM PizzaSizeBasePrice AS a INNER JOIN PizzaSize AS b ON a.PizzaSizeID = b.ID INNER JOIN PizzaBase AS c ON a.PizzaBaseID = c.ID WHERE b.Expired='false' AND a.Expired='false' AND c.Expired='false'
SELECT c.Name, b.Size, a.NormalPrice, a.SetPrice FROM PizzaSizeCheesePrice AS a INNER JOIN PizzaSize as b ON a.PizzaSizeID = b.ID INNER JOIN PizzaCheese c ON a.PizzaCheeseID = c.ID WHERE b.Expired='false' AND c.Expired='false'
SELECT c.Name, b.Size, a.NormalPrice, a.SetPrice FROM PizzaSizeSaucePrice AS a INNER JOIN PizzaSize as b ON a.PizzaSizeID = b.ID INNER JOIN PizzaSauce c ON a.PizzaSauceID = c.ID WHERE b.Expired='false' AND c.Expired='false'");
        }


        /// <summary>
        /// Inner joins mean a pizza dish is listed only when its VAT, both price plans, size and
        /// class type all exist, and its size is not expired.
        /// </summary>
        private static DataSet GetSetPizza()
        {
            return
                Common.Common.SqlQuery(
                    @"SELECT PizzaType.ID, PizzaType.Name, PizzaBase.Name AS BaseName, PizzaCheese.Name AS CheeseName, PizzaSauce.Name AS SauceName FROM PizzaType INNER JOIN PizzaBase ON PizzaType.PizzaBaseID = PizzaBase.ID INNER JOIN PizzaSauce ON PizzaType.PizzaSauceID = PizzaSauce.ID INNER JOIN PizzaCheese ON PizzaType.PizzaCheeseID = PizzaCheese.ID WHERE (PizzaType.Expired = 'false') ORDER BY PizzaType.DisplayPosition
SELECT PizzaTypeID, PizzaToppingID FROM PizzaTypeTopping
SELECT DishClassType.NameLanguage1 AS ClassTypeName, Dish.NameLanguage1, Dish.PizzaTypeID, Dish.Price, Dish.Items, Dish.IsWebDish, VatConfig.Name AS VatName, tp1.Name AS NpName, tp2.Name AS SpName FROM Dish INNER JOIN VatConfig ON Dish.VatConfigID = VatConfig.ID INNER JOIN ToppingPricePlan AS tp1 ON Dish.NormalToppingPricePlanID = tp1.ID INNER JOIN ToppingPricePlan AS tp2 ON Dish.SetToppingPricePlanID = tp2.ID INNER JOIN PizzaSize ON Dish.PizzaSizeID=PizzaSize.ID INNER JOIN DishClassType ON Dish.ClassTypeID = DishClassType.ID WHERE (Dish.Advanced = 5) AND (Dish.IsDelete = 'false') AND (PizzaSize.Expired='false')");
        }

        /// <summary>
        /// Serves both the topping list and the name lookup in GetPizzaSetString, so expired
        /// toppings are left out of both.
        /// </summary>
        private static DataTable GetTopping()
        {
            return
                Common.Common.SqlQueryDt(
                    "SELECT ID, Name, DisplayPosition FROM PizzaTopping WHERE Expired='false' ORDER BY DisplayPosition");
        }

        #endregion
    }
}
