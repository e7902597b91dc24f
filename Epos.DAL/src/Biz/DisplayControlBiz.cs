/*
 * Drives the customer-facing display attached to this terminal. Its class name, port and off flag
 * live in the pos table row keyed by Common.EposId. Writes and clears are queued with delegate
 * BeginInvoke, so the caller returns at once and the display settings are re-read on the worker
 * for every call. InitPosPort records the detected COM ports and, on a terminal with no display
 * settings yet, stores a default class and the last detected port.
 */
using System;
using System.Collections.Generic;
using Epos.DAL.Dao;
using System.Data;
using System.Data.SqlClient;
using Epos.DAL.Common;

namespace Epos.DAL.Biz
{
    public static partial class DisplayControlBiz
    {
        delegate void DisplayWriteSync(int type, decimal price);
        /// <summary>
        /// Nothing is shown when no configured row comes back or CloseDisplay is true. The price is
        /// formatted with two decimals, so 12.5 is sent as "12.50".
        /// </summary>
        private static void DisplayWriteMethod(int type, decimal price)
        {
            DataTable dt = GetDisplayConfig();
            if (dt != null && dt.Rows.Count > 0)
            {
                string displayClassName = dt.Rows[0]["DisplayClassName"].ToString();
                string displayPortName = dt.Rows[0]["DisplayPortName"].ToString();
                if (!Convert.ToBoolean(dt.Rows[0]["CloseDisplay"]))
                    DisplayControl.DisplayControlClass.WriteText(type, String.Format("{0:F2}", price),
                                                                displayClassName, displayPortName);
            }
        }

        /// <summary>
        /// Returns before the display is updated; the write runs on a background thread and its
        /// outcome is not reported to the caller.
        /// </summary>
        public static void DisplayWrite(int type, decimal price)
        {
            DisplayWriteSync sync = new DisplayWriteSync(DisplayWriteMethod);
            sync.BeginInvoke(type, price, null, null);
        }

        delegate void DisplayClearSync();
        private static void DisplayClearMethod()
        {
            DataTable dt = GetDisplayConfig();
            if (dt != null && dt.Rows.Count > 0)
            {
                string displayClassName = dt.Rows[0]["DisplayClassName"].ToString();
                string displayPortName = dt.Rows[0]["DisplayPortName"].ToString();
                if (!Convert.ToBoolean(dt.Rows[0]["CloseDisplay"]))
                    DisplayControl.DisplayControlClass.ClearCmd(displayClassName, displayPortName);
            }

        }

        public static void DisplayClear()
        {
            DisplayClearSync sync = new DisplayClearSync(DisplayClearMethod);
            sync.BeginInvoke(null, null);
        }

        /// <summary>
        /// Unlike write and clear, reading runs synchronously on the caller's thread.
        /// </summary>
        public static string[] DisplayRead()
        {
            return DisplayControl.ComHelper.ReceiveDataArray();
        }

        public static DataTable GetDisplayConfig()
        {
            // A row is returned only when both the class name and the port are non-empty. A null
            // CloseDisplay is mapped to 0, so Convert.ToBoolean reads it as false and the display
            // stays enabled by default.
            String strSQL = "select DisplayPortName,DisplayClassName, (case when CloseDisplay is null then 0 else CloseDisplay end) as CloseDisplay from pos where id=@ID and len(DisplayClassName) > 0 and len(DisplayPortName) > 0";
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ID", Common.Common.EposId);

            return Common.Common.SqlQueryDt(strSQL, param, false);
        }

        public static void UpdateDisplayConfig(string className, string portName, bool closeDisplay)
        {
            String strSQL = "update pos set DisplayClassName=@DisplayClassName, DisplayPortName=@DisplayPortName, CloseDisplay=@closeDisplay where id=@ID";
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@ID", Common.Common.EposId);
            param[1] = new SqlParameter("@DisplayClassName", className);
            param[2] = new SqlParameter("@DisplayPortName", portName);
            param[3] = new SqlParameter("@closeDisplay", closeDisplay);

            Common.Common.Sqlexec(strSQL, param, 0);
        }

        public static void InitPosPort()
        {
            string[] display = DisplayControl.ComHelper.GetComPort();
            // Builds a comma-separated list and then trims the trailing comma; for example, COM1
            // and COM3 become "COM1,COM3", and no ports give an empty string.
            string portList = "";
            foreach (string port in display)
            {
                portList += port + ",";
            }
            if (portList.Length > 0)
                portList = portList.Substring(0, portList.Length - 1);

            string className = "PDLED8";
            // The last detected port becomes the default display port; with no ports it is empty,
            // which makes the SQL skip the branch that sets defaults.
            string portName = display.Length > 0 ? display[display.Length - 1] : "";
            // When the terminal already has both names set or has the display switched off, only
            // ComPortList is refreshed, so user choices are kept. Otherwise, the default class and
            // port are stored along with the list when a port exists; with no port, nothing is
            // updated.
            string strSQL = @"
                    if exists (select DisplayPortName,DisplayClassName from pos where id=@ID and (len(DisplayClassName) > 0 and len(DisplayPortName) > 0 or CloseDisplay=1))
	                    update pos set ComPortList=@ComPortList where ID=@ID
                    else if len(@DisplayPortName) > 0
	                    update pos set ComPortList=@ComPortList,DisplayClassName=@DisplayClassName, DisplayPortName=@DisplayPortName where ID=@ID";
            List<SqlParameter> param = new List<SqlParameter>();
            param.Add(new SqlParameter("@ComPortList", portList));
            param.Add(new SqlParameter("@ID", Common.Common.EposId));
            param.Add(new SqlParameter("@DisplayClassName", className));
            param.Add(new SqlParameter("@DisplayPortName", portName));
            
            Common.Common.Sqlexec(strSQL, param, 0);

            //Clear the display format
            DisplayClear();
        }

        
        public static string[] GetComPort()
        {
            return DisplayControl.ComHelper.GetComPort();
        }
    }
}
