/*
 * Records per-line phone state for a POS and looks up its cash drawers. The helpers in
 * Common.Common run the stored procedures and SQL text. UpdateCallNumByPosAndLine keeps a static
 * list of per-line timers that lasts between calls and is indexed in step with the phone list it
 * receives. It builds one stored-procedure batch entry per line, runs the batch in one call and
 * counts the results that equal 1. The remaining methods each wrap a single statement: line setup,
 * updating one line, resetting every phone, and two drawer lookups that join drawers to Windows
 * printers and POS rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using TelMessage;

namespace Epos.DAL.Dao
{
    public static class PosDao
    {
        /// <summary>
        /// 当前Pos机上所有线路上的电话
        /// </summary>
        private static readonly List<TimeSpan> PhoneTime = new List<TimeSpan>();

        public static int UpdateCallNumByPosAndLine(int posId, IList<PhoneStatu> phone)
        {
            // When the line count differs from the previous call, every timer is reset to zero so
            // that index i keeps matching phone[i]. This includes the first call, when the list is
            // empty. For example, going from 4 lines to 2 drops all four timers and adds two zero
            // ones.
            if (PhoneTime.Count != phone.Count)
            {
                PhoneTime.Clear();
                for (int i = 0; i < phone.Count; i++)
                {
                    PhoneTime.Add(new TimeSpan(0, 0, 0, 0));
                }
            }
            int n = 0;
            var tranSql = new List<BatchSql>();

            for (int i = 0; i < phone.Count; i++)
            {
                PhoneStatu p = phone[i];
                if (p.PhoneNum.Trim().Length > 0)//电话号码存在
                {
                    // A line that currently shows a number sets its timer back to one second. That
                    // marks a call as seen without counting any time yet.
                    PhoneTime[i] = new TimeSpan(0, 0, 0, 1);
                }
                else
                {
                    if (PhoneTime[i].Seconds != 0) //之前已经来过电话
                    {
                        // While the number is empty after a call has been seen, each call to this
                        // method adds one second to that line's timer.
                        PhoneTime[i] = PhoneTime[i].Add(new TimeSpan(0, 0, 0, 1));
                        if (PhoneTime[i].Seconds == 60)
                        {
                            p.PhoneNum = "";
                        }
                    }
                }

                // Every line gets an entry, including lines with no number, so each line's hook
                // and ring state is written on every call.
                tranSql.Add(new BatchSql
                {
                    SqlText = "Update_CallNumByPosAndLine",
                    SqlType = CommandType.StoredProcedure,
                    Sp = new[]
                           {
                               new SqlParameter("@POS_ID",posId),
                               new SqlParameter("@Line", p.Id),
                               new SqlParameter("@CallNumber", p.PhoneNum),
                               new SqlParameter("@TelState", p.HookStatu),
                               new SqlParameter("@IsRing", p.IsRing)
                           },
                    IsResult = true
                });
            }
            if (tranSql.Count > 0)
            {
                // The whole list goes to the database in one batch. n counts results equal to a
                // boxed int 1, so results {1, 0, 1} give 2.
                ArrayList al = Common.Common.SqlBatchExec(tranSql, false);
                for (int i = 0; i < al.Count; i++)
                {
                    n += al[i].Equals(1) ? 1 : 0;
                }
                al.Clear();
            }
            // Empties the caller's list, so the caller must refill it before the next call. The
            // static timers are not cleared here.
            phone.Clear();
            return n;
        }

        public static bool InsertPhoneAndLine(int posId, int lineCount)
        {
            const string sp = "Insert_PhoneAndLine";
            var parms = new[]
                          {
                              new SqlParameter("@POS_ID", posId),
                              new SqlParameter("@LineCount", lineCount)
                          };
            // Passes the POS id and its line count to the stored procedure and returns the
            // helper's success flag unchanged.
            return Common.Common.SqlNoSelectBySp(sp, parms, false);
        }

        public static void UpdateCallNumById(int i, int status, string callNumber)
        {
            const string sp = "Update_CallNumByID";
            var parms = new[]
                            {
                                new SqlParameter("@ID", i),
                                new SqlParameter("@Status", status),
                                new SqlParameter("@CallNumber", callNumber)
                            };
            // The helper's result is discarded, so a failed update is not reported to the caller.
            Common.Common.SqlNoSelectBySp(sp, parms, false);
        }

        public static void ClearAllPhoneAndLine()
        {
            // The statement has no WHERE clause, so it marks the Phone rows of every POS as not
            // working, not only this one.
            Common.Common.Sqlexec("Update Phone SET IsWork = 0", null, 0);
        }

        /// <summary>
        /// 获得钱箱信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static DataTable GetDrawer(int id)
        {
            // Links the drawer to its Windows printer, then to the POS through the printer's
            // SerialID cast to int. It filters on the drawer's own ID, so at most one drawer is
            // expected.
            return
                Common.Common.SqlQueryDt(
                    "SELECT DrawerControl.ID, DrawerControl.DrawerNo, DrawerControl.PrinterTypeClass, Pos.IPInfor, Pos.ID AS EposID, PT_WinPrinter.WinPrinterName AS PrinterName, DrawerControl.PrinterPort FROM DrawerControl INNER JOIN PT_WinPrinter ON DrawerControl.WinPrinterID = PT_WinPrinter.ID INNER JOIN POS ON CAST(PT_WinPrinter.SerialID AS INT) = POS.ID WHERE DrawerControl.ID = " +
                    id, null, false);
        }

        internal static DataTable GetDrawerByPosId(int id)
        {
            // Same join as GetDrawer, but it filters on the drawer's EposID, so one POS can return
            // several drawer rows.
            return
                Common.Common.SqlQueryDt(
                    "SELECT DrawerControl.ID, DrawerControl.DrawerNo, DrawerControl.PrinterTypeClass, Pos.IPInfor, Pos.ID AS EposID, PT_WinPrinter.WinPrinterName AS PrinterName, DrawerControl.PrinterPort FROM DrawerControl INNER JOIN PT_WinPrinter ON DrawerControl.WinPrinterID = PT_WinPrinter.ID INNER JOIN POS ON CAST(PT_WinPrinter.SerialID AS INT) = POS.ID WHERE DrawerControl.EposID = " +
                    id, null, false);
        }
    }
}
