/*
 * Static login and shop-state layer over LoginDao that fills process-wide static state in
 * Common.Common, StaffBean and LocalBean. CheckStaff is the login path: it queries the staff rows,
 * registers this POS through CheckEposId and then loads the staff identity and access-control IDs.
 * Most other methods pass straight through to LoginDao, while GetShopModel and GetGlobalConfig
 * turn query results into a ShopModel or LocalBean fields. Staff data is loaded only after
 * CheckEposId has reloaded config and stored the new EposId.
 */
using System;
using System.Data;

using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Model;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Epos.DAL.Biz
{
    public static class LoginBiz
    {
        /// <summary>
        /// login
        /// </summary>
        public static int CheckStaff(string username, string password)
        {
            // The result is 0 when no staff row matches and 1 after a successful login.
            int checkStaffResult = 0;
            using (DataTable data = LoginDao.CheckStaff(username, password))
            {
                // With no rows it returns 0 before touching EposId, the system time or StaffBean,
                // so values from any previous login stay in place.
                if (data.Rows.Count == 0)
                {
                    return checkStaffResult;
                }
                // The GetMac elements are passed on as [1], [2], [0]; element 1 also becomes
                // LocalBean.PosName.
                string[] macAddress = Common.Common.GetMac();
                CheckEposId(Common.Common.EposId, macAddress);
                // The process time is set from the first row's SystemTime column, so the POS
                // follows the database clock.
                Common.Common.SetSystime(Convert.ToDateTime(data.Rows[0]["SystemTime"]));
                LocalBean.PosName = macAddress[1];
                checkStaffResult = 1;
                // ID, RoleID and TrueName are read from the first row only, while the loop below
                // collects AccessControlID from every row.
                StaffBean.StaffId = Convert.ToInt32(data.Rows[0]["ID"]);  //加载员工ID
                StaffBean.RoleId = Convert.ToInt32(data.Rows[0]["RoleID"].ToString()); //加载ROLEID 
                StaffBean.StaffName = username;
                StaffBean.StaffTrueName = data.Rows[0]["TrueName"].ToString();
                // Clearing first keeps access-control IDs from a previous login from carrying over
                // into this session.
                StaffBean.StaffControl.Clear();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    StaffBean.StaffControl.Add(Convert.ToInt32(data.Rows[i]["AccessControlID"]));
                }
            }
            return checkStaffResult;
        }

        /// <summary>
        /// 获取POSID，IP地址
        /// </summary>
        public static string[] GetPosidAndIp()
        {
            // Index 0 holds the EposId returned by the DAO as a string and index 1 holds element 2
            // of the GetMac result.
            string[] data = new string[2];
            //先获取mac地址
            string[] macAddress = Common.Common.GetMac();
            // Unlike CheckEposId, this uses the in-memory EposId without reloading config and does
            // not store the returned id.
            data[0] = LoginDao.CheckEposId(Common.Common.EposId, Common.Common.SerialId, macAddress[1], macAddress[2],
                                           macAddress[0]).ToString();
            data[1] = macAddress[2];
            return data;
        }

        /// <summary>
        /// 验证POS的唯一性并保存EposID
        /// </summary>
        /// <param name="eposId">保存在本地的eposid</param>
        /// <param name="macAddress">mac地址</param>
        private static void CheckEposId(int eposId, string[] macAddress)
        {
            // LoadConfig runs first so that SerialId reflects the saved configuration before it is
            // sent to the DAO.
            Common.Common.LoadConfig();
            int ed = LoginDao.CheckEposId(eposId, Common.Common.SerialId, macAddress[1],
                                          macAddress[2],
                                          macAddress[0]);
            // The id returned by the DAO is written to the "EposID" config entry and to memory,
            // and the waiter-printer flag is looked up for that same id.
            Common.Common.SetEposConfig("EposID", ed.ToString());
            Common.Common.EposId = ed;
            Common.Common.IsWaiterPos = LoginDao.CheckWaiterPrinter(ed);
        }


        /// <summary>
        /// 根据营业ID 获取营业名称
        /// </summary>
        /// <param name="bussnessId">营业ID</param>
        /// <returns>名称</returns>
        public static string GetBusinessById(int bussnessId)
        {
            return LoginDao.GetBusinessById(bussnessId);
        }
        /// <summary>
        /// 根据ShiftID 获取营业ID
        /// </summary>
        /// <param name="shiftId">ShiftID</param>
        /// <returns>营业ID</returns>
        public static int GetBusinessId(int shiftId)
        {
            return LoginDao.GetBusinessId(shiftId);
        }

        /// <summary>
        /// 获取Shop状态0表示运行1表示暂停2表示中止 
        /// </summary>
        /// <returns>状态</returns>
        public static int GetShopStatu()
        {
            return LoginDao.GetShopStatu();
        }

        /// <summary>
        /// Shop状态0表示运行1表示暂停2表示中止
        /// </summary>
        public static ShopModel GetShopModel()
        {
            // The four slots hold, in order, status, debt amount, debt date and added days as
            // strings; TryParse below turns them into typed values.
            ShopModel sh = new ShopModel();
            string[] statu = { "0", "0", "0", "0" };
            statu[0] = LoginDao.GetShopStatu().ToString();
            DataTable shopStatu = LoginDao.GetShopStatuDetail();
            // With no detail row it returns a fresh ShopModel, so even the status already read
            // into statu[0] is not applied.
            if (shopStatu == null || shopStatu.Rows.Count == 0)
            {
                return sh;
            }
            // Fallbacks for DBNull are "0" for the amount, the current time for the date and "0"
            // for the days.
            statu[1] = shopStatu.Rows[0]["FloatFlag"] == DBNull.Value
                           ? "0"
                           : shopStatu.Rows[0][1].ToString();
            statu[2] = shopStatu.Rows[0]["TextFlag"] == DBNull.Value
                           ? DateTime.Now.ToString()
                           : shopStatu.Rows[0][2].ToString();
            statu[3] = shopStatu.Rows[0]["IntFlag"] == DBNull.Value
                           ? "0"
                           : shopStatu.Rows[0][0].ToString();
            int status;
            decimal debtAmount;
            DateTime debtDate;
            int addDay;
            // A failed parse leaves 0 or DateTime.MinValue; for example, a FloatFlag of "12.5"
            // gives DebtAmount 12.5.
            int.TryParse(statu[0], out status);
            decimal.TryParse(statu[1], out debtAmount);
            DateTime.TryParse(statu[2], out debtDate);
            int.TryParse(statu[3], out addDay);
            sh.Status = status;
            sh.DebtAmount = debtAmount;
            sh.DebtDate = debtDate;
            sh.AddDays = addDay;
            return sh;
        }

        /// <summary>
        /// 获取Shop 功能OPTIONID＝5注册状态
        /// </summary>
        public static DataTable GetShopRegister()
        {
            return LoginDao.GetShopRegister();
        }

        /// <summary>
        /// 获取注册状态
        /// </summary>
        public static int GetRegisterStatu()
        {
            int queryResult = 0;
            using (DataTable dt = GetShopRegister()) //获取ShopConfig 中 OptionID为5的登记状态
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A DBNull IntFlag counts as status 0, as does an empty or null table.
                    queryResult = dt.Rows[0]["IntFlag"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dt.Rows[0]["IntFlag"]);
                }
            }
            return queryResult;
        }

        /// <summary>
        /// 获取登记持有人名字
        /// </summary>
        public static string GetRegisterHolderName()
        {
            string queryResult = "";
            using (DataTable dt = LoginDao.GetRegisterHolderName())
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A DBNull TextFlag or an empty table gives an empty string.
                    queryResult = dt.Rows[0]["TextFlag"].Equals(DBNull.Value) ? "" : dt.Rows[0]["TextFlag"].ToString();
                }
            }
            return queryResult;
        }



        /// <summary>
        /// 更新POS最后使用时间
        /// </summary>
        public static void UpdatePosUseDate()
        {
            // The current Common.Common.ShopId is passed; no result of the call is read here.
            ShopBiz.UpdateShopUsePosDateAsync(Common.Common.ShopId);
        }


        /// <summary>
        /// 获取当前使用的ShopId
        /// </summary>
        public static int GetShopId()
        {
            return LoginDao.GetShopId();
        }

        /// <summary>
        ///获取所有的全局配置
        /// </summary>
        public static void GetGlobalConfig()
        {
            // Tables are read by position: 0 actions, 1 class types, 2 order types, 3 local
            // config, 4 printers, 5 shop name parts; each is copied so the data outlives the
            // disposed DataSet.
            using (DataSet ds = LoginDao.AllGlobalConfig())
            {
                LocalBean.DtAction = ds.Tables[0].Copy();
                LocalBean.DtClassType = ds.Tables[1].Copy();
                LocalBean.DtOrderType = ds.Tables[2].Copy();
                LocalBean.DtLocalConfig = ds.Tables[3].Copy();
                LocalBean.DtPizzaSize = PizzaDao.GetPizzaSize();
                LocalBean.DsPizzaConfig = PizzaDao.GetPizzaConfig();
                // Equals((short)0) is true only when the boxed value is an Int16 zero; an Int32
                // zero would compare false and mark the customer as not paying the charge.
                LocalBean.IsCustomerPayDc = LocalBean.Gc(11, "IntFlag").Equals((short)0); //检查是否为顾客支付送费
                // The free-delivery amount comes from option 22's FloatFlag when the customer pays
                // and from option 79's FloatFlag otherwise.
                LocalBean.NoDeliveryCharge = LocalBean.IsCustomerPayDc ? Convert.ToDecimal(LocalBean.Gc(22, "FloatFlag")) : Convert.ToDecimal(LocalBean.Gc(79, "FloatFlag"));//免送餐费
                LocalBean.BaseDeliveryCharge = Convert.ToDecimal(LocalBean.Gc(10, "FloatFlag"));
                decimal th;
                // DefaultDc changes only when option 79's TextFlag parses as a decimal; otherwise
                // it keeps its previous value.
                if (decimal.TryParse(LocalBean.Gc(79, "TextFlag").ToString(), out th))
                {
                    LocalBean.DefaultDc = th; //默认送餐费
                }
                // If option 13's FloatFlag does not parse, the adjustment step falls back to 0.1.
                LocalBean.DcAdjustStep = decimal.TryParse(LocalBean.Gc(13, "FloatFlag").ToString(), out th) ? th : 0.1M;
                LocalBean.DtPrinter = ds.Tables[4].Copy(); //全局配置下的，打印机配置
                if (ds.Tables[5].Rows.Count > 0)
                {
                    // The first column of rows 0 to 2 is joined with single spaces and the ends
                    // are trimmed, so "X", "Y" and "" give "X Y"; the table must have at least
                    // three rows once it has any.
                    LocalBean.ShopName = (ds.Tables[5].Rows[0][0] + " " + ds.Tables[5].Rows[1][0] + " " +
                                        ds.Tables[5].Rows[2][0]).Trim();
                }
            }
        }

        /// <summary>
        ///获取Config
        /// </summary>
        public static void GetConfig()
        {
            LocalBean.DtGlobalConfig = LoginDao.GetGlobalConfig();
        }
        /// <summary>
        ///更新
        /// </summary>
        public static bool IsNeedUpdate()
        {
            return LoginDao.IsNeedUpdate();
        }
        /// <summary>
        /// 获取更新包
        /// </summary>
        public static DataTable GetEposUpdate()
        {
            return LoginDao.GetEposUpdate();
        }

        public static int GetShopPrintType()
        {
            return LoginDao.GetShopPrintType();
        }

        public static int GetShopPrintWidth()
        {
            return LoginDao.GetShopPrintWidth();
        }

        public static void StopPos()
        {
            // The lock form opens only when both IsApache and GetPosStatus return 1; in any other
            // case the method does nothing.
            if (LoginDao.IsApache() == 1 && LoginDao.GetPosStatus() == 1)
            {
                DelegateBiz.OpenPosLockFormFunction();
            }
        }

        public static void UpdatePosStatus(int posId)
        {
            LoginDao.UpdatePosStatus(posId);
        }
    }
}
