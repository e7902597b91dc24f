/*
 * Opens, prepares and closes the cash drawer attached to a receipt printer. Drawer and StopDrawer
 * queue their work on background threads with delegate BeginInvoke, while Prepare runs
 * synchronously. Each worker loads the drawer row through PosDao and drives OpenDrawer only when
 * the row's EposID equals this terminal's Common.EposId. The parameterless open instead forwards
 * the request with SendMessageBiz to the machine that owns the drawer.
 */
using System;
using System.Data;
using Epos.DAL.Dao;
using DrawerControl;
using Epos.DAL.Common;


namespace Epos.DAL.Biz
{
    public static class DrawerBiz
    {
        delegate void DrawerByIdSync(int id);
       
        public static void Drawer(int id)
        {
            DrawerByIdSync sync = new DrawerByIdSync(DrawerMethod);
            sync.BeginInvoke(id, null, null);
        }

        /// <summary>
        /// Looks the drawer up by the given id and logs a start and an end marker around the
        /// attempt. If the drawer belongs to another terminal, it does nothing and does not forward
        /// the request.
        /// </summary>
        public static void DrawerMethod(int id)
        {
            Epos.DAL.Common.Common.SaveLogicText(2, "PosDao.GetDrawer--OpenPrinterDrawer start...", false);

            using (DataTable dt = PosDao.GetDrawer(id))
            {
                // The check calls Equals on the boxed column value, so it holds only when the
                // EposID column has the same type as EposId as well as the same value.
                if (dt.Rows.Count != 0 && dt.Rows[0]["EposID"].Equals(Epos.DAL.Common.Common.EposId))
                {
                    string printer_name = dt.Rows[0]["PrinterName"].ToString(); //"XP-80C"
                    string printer_port = dt.Rows[0]["PrinterPort"].ToString(); //"auto"
                    // DrawerNo goes through Convert.ToInt16, so a value outside the short range
                    // throws OverflowException before the drawer is touched.
                    int pulseNo = (int)Convert.ToInt16(dt.Rows[0]["DrawerNo"]);  //0-打开钱箱 1
                    string className = dt.Rows[0]["PrinterTypeClass"].ToString();
                    OpenDrawer.OpenPrinterDrawer(printer_name, printer_port, pulseNo, className);
                }
            }

            Epos.DAL.Common.Common.SaveLogicText(2, "PosDao.GetDrawer--OpenPrinterDrawer end!", false);
        }

        delegate void DrawerSync();
        public static void Drawer()
        {
            DrawerSync sync = new DrawerSync(DrawerMethod);
            sync.BeginInvoke(null, null);
        }

        /// <summary>
        /// prepare dirver
        /// </summary>
        public static void Prepare()
        {
            // Runs on the caller's thread and loads the drawer for this terminal, unlike the
            // id-based open.
            using (DataTable dt = PosDao.GetDrawerByPosId(Epos.DAL.Common.Common.EposId))
            {
                
                if (dt.Rows.Count != 0 && dt.Rows[0]["EposID"].Equals(Epos.DAL.Common.Common.EposId))
                {
                    string printer_name = dt.Rows[0]["PrinterName"].ToString(); //"XP-80C"
                    string className = dt.Rows[0]["PrinterTypeClass"].ToString();
                    OpenDrawer.Prepare(printer_name, className);
                }
            }
        }

        public static void DrawerMethod()
        {
            using (DataTable dt = PosDao.GetDrawerByPosId(Epos.DAL.Common.Common.EposId))
            {
                if (dt.Rows.Count == 0)
                {
                    return;
                }

                //本机模式
                if (dt.Rows[0]["EposID"].Equals(Epos.DAL.Common.Common.EposId))
                {
                    string printer_name = dt.Rows[0]["PrinterName"].ToString(); //"XP-80C"
                    string printer_port = dt.Rows[0]["PrinterPort"].ToString();
                    int pulseNo = (int)Convert.ToInt16(dt.Rows[0]["DrawerNo"]);  //0-打开钱箱 1
                    string className = dt.Rows[0]["PrinterTypeClass"].ToString();
                    OpenDrawer.OpenPrinterDrawer(printer_name, printer_port, pulseNo, className);
                }
                else//二台机器模式
                {
                    // The drawer is wired to another machine, so the drawer row's ID is sent to
                    // the address in IPInfor and that machine does the opening.
                    SendMessageBiz.Send(dt.Rows[0]["IPInfor"].ToString(), Convert.ToInt32(dt.Rows[0]["ID"]));
                }
            }
        }

        delegate void StopDrawerSync();
        public static void StopDrawer()
        {
            StopDrawerSync sync = new StopDrawerSync(StopDrawerMethod);
            sync.BeginInvoke(null, null);
        }

        /// <summary>
        /// Closes only a drawer local to this terminal; unlike the parameterless open, nothing is
        /// forwarded when the drawer belongs elsewhere.
        /// </summary>
        public static void StopDrawerMethod()
        {
            using (DataTable dt = PosDao.GetDrawerByPosId(Epos.DAL.Common.Common.EposId))
            {
                if (dt.Rows.Count == 0)
                    return;

                if (dt.Rows[0]["EposID"].Equals(Epos.DAL.Common.Common.EposId))
                {
                    String printerName = dt.Rows[0]["PrinterName"].ToString(); //"XP-80C"
                    String className = dt.Rows[0]["PrinterTypeClass"].ToString();
                    OpenDrawer.Close(printerName, className);
                }
            }
        }
    }
}
