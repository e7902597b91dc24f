/*
 * Builds HTML labels for deli items and dishes and queues them on the configured printer. Init
 * must run first: it reads CSS rules from the print config, inserts them into the base template,
 * stores the result in _temple and creates the Code128 barcode generator. Each print path then
 * loads one row and fills the name, price, calorie and barcode placeholders in a copy of that
 * template. Finally it hands the page to PrintControlForm's print cache.
 */
using System.Data;
using System.Text;
using Epos.DAL.Biz;
using System;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using System.Drawing.Printing;
using EposControl;

namespace Epos.DAL.Print {
    public static class PrintDeliDao {

        #region Field

        /// <summary>
        /// The $Style$ token is filled once by Init. The remaining $...$ tokens are replaced by
        /// plain string substitution on every print.
        /// </summary>
        private const string BaseTemple =
@"<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>
<html xmlns='http://www.w3.org/1999/xhtml'>
<head>
<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />
<style type='text/css'>
$Style$
</style>
</head>
<body class='body'>
<table class='delitable'>
<tbody>
<tr><td colspan='2' class='topimage'></td></tr>
<tr><td colspan='2' class='dishname'>$Name$</td></tr>
<tr><td class='dishprice'>    Price: $Price$</td><td class='dishcalorie'>$Calorie$ kcal    </td></tr>
<tr><td colspan='2'><img class='dishbarcode' alt='' src = '$Barcode$'></img><br><span class='barcode'>$BarcodeText$</span></td></tr>
</tbody>
</table>
</body>
</html>";

        /// <summary>
        /// Both fields are shared by all print paths. Init must have run so that _temple holds the
        /// styled template and _code is set.
        /// </summary>
        private static string _temple = string.Empty;
        private static Code128 _code;
        #endregion

        #region Cunstom Logic

        /// <summary>
        /// Print Selected Pizza LargeDeli
        /// </summary>
        public static bool PrintDefaultDeli(int pizzaTypeId, int sizeId)
        {
            // Only the first row is used. The method returns true only when that row exists and
            // has a non-empty Barcode; otherwise nothing is queued.
            using (DataTable dt = GetDeliPrint(pizzaTypeId,sizeId))
            {
                if (dt == null || dt.Rows.Count == 0)
                    return false;

                // A database NULL comes back as DBNull, whose ToString is empty, so it fails this
                // test like a missing value.
                if (dt.Rows[0]["Barcode"] != null && dt.Rows[0]["Barcode"].ToString() != "")
                {
                    PrintDeli(dt.Rows[0]);
                    return true;
                }
                return false;
            }
        }

        public static DataTable GetDeliPrint(int pizzaTypeId, int sizeId)
        {
            return DeliDao.GetDeliPrint(pizzaTypeId,sizeId);
        }

        public static void PrintSelectDeli(int deliId)
        {
            // Unlike PrintDefaultDeli, this path does no barcode check and reports no result to
            // the caller.
            using (DataTable dt = DeliDao.GetDeliPrint(deliId))
            {
                if (dt == null || dt.Rows.Count == 0) return;
                PrintDeli(dt.Rows[0]);
            }
        }

        private static void PrintDeli(DataRow dr)
        {
            var builder = new StringBuilder(_temple);
            // Price is written with two decimals, so 3.5 becomes 3.50. The barcode value is turned
            // into an image source by Code128 and is also shown below the image as text.
            builder.Replace("$Name$", dr["Name"].ToString())
                .Replace("$Price$", string.Format("{0:F2}", dr["Price"]))
                .Replace("$Calorie$", dr["Calorie"].ToString())
                .Replace("$Barcode$", _code.GetCodeImage(dr["Barcode"].ToString()))
                .Replace("$BarcodeText$", dr["Barcode"].ToString());
            PrintControlForm.AddPrintCache(builder.ToString(), "", Common.Common.PrinterName, 1, "deli", 0, "");
        }
        #endregion

        #region Other Logic

        /// <summary>
        /// Returns a status string: "NULL" when no row is found, "Barcode IS NULL" when the barcode
        /// is empty or DBNull, and "OK" once the page is queued.
        /// </summary>
        public static string PrintSelectDish(int dishId)
        {
            using (DataTable dt = DeliDao.GetDishPrint(dishId))
            {
                if (dt == null || dt.Rows.Count == 0)
                    return "NULL";
                return PrintDish(dt.Rows[0]);
            }
        }
        private static string PrintDish(DataRow dr)
        {
            if (dr["Barcode"] == null || dr["Barcode"].ToString().Equals(string.Empty))
                return "Barcode IS NULL";
            var builder = new StringBuilder(_temple);
            builder.Replace("$Name$", dr["Name"].ToString())
                .Replace("$Price$", string.Format("{0:F2}", dr["Price"]))
                .Replace("$Calorie$", dr["Calorie"].ToString())
                .Replace("$Barcode$", _code.GetCodeImage(dr["Barcode"].ToString()))
                .Replace("$BarcodeText$", dr["Barcode"].ToString());
            PrintControlForm.AddPrintCache(builder.ToString(), "", Common.Common.PrinterName, 1, "deli", 0, "");
            return "OK";
        }
        #endregion

        #region Init

        public static void Init()
        {

            using (DataTable dt = DeliDao.GetPrintConfig())
            {
                // With no config table the method returns here, so neither _temple nor _code is
                // changed.
                if (dt == null) return;
                StringBuilder builder = new StringBuilder();
                foreach (DataRow row in dt.Rows)
                {
                    // Each config row becomes one CSS rule on its own line. For example, CssClass
                    // dishname with CssText font-size:20px gives ".dishname{font-size:20px}".
                    builder.Append(string.Format("\r\n.{0}{1}{2}{3}", row["CssClass"], "{", row["CssText"], "}"));
                }
                _temple = BaseTemple.Replace("$Style$", builder.ToString());
            }
            // The generator is created once and reused across later Init calls, while the template
            // is rebuilt on each call.
            if (_code == null)
                _code = new Code128();
        }

        #endregion
    }

}
