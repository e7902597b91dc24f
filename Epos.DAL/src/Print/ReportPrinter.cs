using System;
using System.Data;
using System.Text;
using Epos.DAL.Dao;
using EposControl;

namespace Epos.DAL.Print
{
    /// <summary>
    /// 打印司机报表
    /// </summary>
    public static class ReportPrinter
    {
        private const string ReportTemple =
@"<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>
<html xmlns='http://www.w3.org/1999/xhtml'>
<head>
<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />
<style type='text/css'>
body{width:$Width$px;margin-left:$Left$px;font-family:Arial;font-size:12px;}
.title{font-size:16px;font-weight:bold;text-align:center;}
td{vertical-align:top;}
</style>
</head>
<body>
<div class='title'>$Title$</div>
<div>$Time$</div>
<table style='width:100%' cellpadding='0' cellspacing='0'>
$Rows$
</table>
</body>
</html>";

        /// <summary>
        /// 打印司机报表
        /// </summary>
        /// <param name="dtReport">DriverDao.GetReport 的三列报表</param>
        public static void PrintReport(DataTable dtReport)
        {
            PrintReport(dtReport, null);
        }

        /// <summary>
        /// 打印司机报表及其送出的订单
        /// </summary>
        /// <param name="dtReport">DriverDao.GetReport 的三列报表</param>
        /// <param name="dtOrders">DriverDao.GetDriverSendOrder</param>
        public static void PrintReport(DataTable dtReport, DataTable dtOrders)
        {
            var rows = new StringBuilder();
            foreach (DataRow dr in dtReport.Rows)
            {
                rows.AppendFormat("<tr><td>{0}</td><td>{1}</td><td style='text-align:right'>{2}</td></tr>\r\n", dr[0], dr[1], dr[2]);
            }
            if (dtOrders != null && dtOrders.Rows.Count > 0)
            {
                rows.Append("<tr><td colspan='3'><hr/></td></tr>\r\n");
                foreach (DataRow dr in dtOrders.Rows)
                {
                    rows.AppendFormat("<tr><td>{0}</td><td>{1}</td><td style='text-align:right'>{2}{3:F2}</td></tr>\r\n",
                        dr["InDayNumber"], dr["Address"], Common.Common.MonetaryUnit, dr["Cost"]);
                }
            }
            Print("Driver Report", rows.ToString(), "driver");
        }

        internal static void Print(string title, string rows, string type)
        {
            string printerName, printerIp;
            int printerId, posId;
            if (!PrinterDao.GetDefaultPrinter(out printerName, out printerId, out posId, out printerIp))
            {
                return;
            }
            var width = PrinterDao.GetPrinterWidth();
            var html = new StringBuilder(ReportTemple).Replace("$Width$", width[0].ToString())
                .Replace("$Left$", width[1].ToString())
                .Replace("$Title$", title)
                .Replace("$Time$", DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                .Replace("$Rows$", rows);
            PrintControlForm.AddPrintCache(html.ToString(), printerIp, printerName, 1, type, 0, "");
        }
    }
}
