/*
 * Static data-access helpers for the POS client's login and startup. They check staff credentials
 * and permissions, register the terminal in the POS table, read shop settings keyed by row ID from
 * GlobalConfig, and ask the back-office web API about verification codes and terminal status.
 * Database calls go through Common.Common (SqlQueryDt, SqlQuery, SqlGetId, Sqlexec) and web calls
 * through Common.Common.WebRequest against BackOfficeUrl. AllGlobalConfig reads
 * Common.Common.EposId and calls GetShopPrintType, so the terminal ID must be set before it runs.
 * GetPosStatus keeps the time of its last successful answer in the shared
 * LocalBean.GetPosStatusTime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Epos.DAL.Common;
using Microsoft.Win32;
using Newtonsoft.Json;
using Epos.DAL.Bean;
using Epos.DAL.Model;
using System.IO.Compression;
using System.Windows.Forms;
using Epos_Resource;
namespace Epos.DAL.Dao
{
    public static class LoginDao
    {
        /// <summary>
        /// 获取播放的广告
        /// </summary>
        public static DataTable GetTelMessage
        {
            // The query runs on each read of the property, so every access is a fresh round trip
            // that returns all columns of the rows with IsWork = 1.
            get { return Common.Common.SqlQueryDt("select * From Phone Where IsWork = 1"); }
        }

        public static void AddTelMessageLog(string callNumber)
        {
            //检查是否存在表 存在后再使用
            const string sql = @"
IF EXISTS (SELECT 1 FROM SYSOBJECTS WHERE id=OBJECT_ID('TelMessageLog') AND TYPE='U')
begin
	if not exists (select id from TelMessageLog where PhoneNumber=@phoneNumber and CreatedTime > DATEADD(mi,-2,getdate()))
	    insert into TelMessageLog(CreatedTime,PhoneNumber) values(GETDATE(),@phoneNumber)
end";
            SqlParameter[] parameters ={
                                                 new SqlParameter("@phoneNumber", callNumber)
                                             };
            Common.Common.Sqlexec(sql, parameters);
        }

        /// <summary>
        /// 检查店员是否存在且输入密码正确
        /// </summary>
        /// <param name="userName">店员姓名</param>
        /// <param name="passWord">店员密码</param>
        /// <returns>DataTable:店员Id</returns>
        public static DataTable CheckStaff(string userName, string passWord)
        {
            // The join to RoleAccessControl gives one row per access control of the staff member's
            // role, so a valid login returns several rows with the same ID and TrueName. Wrong
            // credentials or a deleted staff member give an empty table. SystemTime is the
            // database server's UTC time, not the local clock.
            const string sql = "SELECT Staff.ID, Staff.TrueName, RoleAccessControl.AccessControlID,Staff.RoleID, GetUTCDate() AS SystemTime "
                               + "FROM Staff JOIN Role ON Staff.RoleID = Role.ID JOIN RoleAccessControl ON Role.ID = RoleAccessControl.RoleID "
                               + "WHERE (Staff.Name= @Name) AND (Staff.Password = @PassWord) AND (IsDeleted = 'false')";
            SqlParameter[] parameters ={
                                                 new SqlParameter("@Name", userName),
                                                 new SqlParameter("@PassWord", passWord)
                                             };
            return Common.Common.SqlQueryDt(sql, parameters);
        }

        /// <summary>
        /// 获取营业时间
        /// </summary>
        /// <param name="id">营业Id</param>
        /// <returns>营业时间</returns>
        public static string GetBusinessById(int id)
        {
            // Style 111 makes SQL Server format the date as yyyy/mm/dd, and varchar(10) keeps only
            // that date part.
            string sql = string.Format("SELECT CONVERT(varchar(10),StartTime,111) FROM Business WHERE (ID = {0})", id);
            return Common.Common.SqlGetId(sql).ToString();
        }

        public static int GetBusinessId(int shiftId)
        {
            // Because of the inner join to Business, a shift whose BusinessID has no Business row
            // is not found.
            string sql = string.Format("SELECT BusinessID FROM SHIFT INNER JOIN Business ON Shift.BusinessID = Business.ID WHERE Shift.ID = {0}", shiftId);
            return Convert.ToInt32(Common.Common.SqlGetId(sql));
        }

        /// <summary>
        /// 检查店员是否含有指定的权限
        /// </summary>
        /// <param name="userName">店员姓名</param>
        /// <param name="passWord">店员密码</param>
        /// <param name="accessId">权限Id</param>
        /// <returns>是否含有指定的权限</returns>
        public static int CheckAccess(string userName, string passWord, int accessId)
        {
            // Only the access ID is formatted into the text, while name and password stay
            // parameters. The result is the staff ID when that person's role holds the given
            // access control.
            string sql = string.Format(@"SELECT Staff.ID FROM Staff JOIN Role ON Staff.RoleID = Role.ID JOIN RoleAccessControl ON Role.ID = RoleAccessControl.RoleID WHERE (Staff.Name= @Name) AND (Staff.Password = @PassWord) AND (RoleAccessControl.AccessControlID = {0}) AND (Staff.IsDeleted='false')",
                accessId);
            SqlParameter[] parameters ={
                                                 new SqlParameter("@Name", userName),
                                                 new SqlParameter("@PassWord", passWord)
                                             };
            return Convert.ToInt32(Common.Common.SqlGetId(sql, parameters));
        }

        /// <summary>
        /// 检查Pos机是否存在且不为空
        /// </summary>
        /// <param name="eposId">Pos机Id</param>
        /// <param name="serialId">硬盘序列号</param>
        /// <param name="name">Pos机姓名</param>
        /// <param name="ip">Pos机Ip地址</param>
        /// <param name="mac">Pos机Mac地址</param>
        /// <returns>Pos机Id</returns>
        internal static int CheckEposId(int eposId, String serialId, String name, String ip, String mac)
        {
            // The terminal is matched by MAC or by disk serial. If neither matches, a new row is
            // inserted; otherwise that row's name, IP and serial are overwritten. For a new row
            // @PosID stays null, so the update touches nothing. The final select looks the ID up
            // by serial, which after a MAC match finds the row whose serial was just set.
            const string sql = @"DECLARE @PosID int;SELECT @PosID = ID FROM POS WHERE SerialID = @PosMac OR SerialID = @SerialID;" +
                               @"if @PosID is null INSERT INTO Pos (POSName,SerialID,IPInfor) Values(@PosName,@SerialID,@IP);" +
                               @"Update Pos SET POSName = @PosName, IPInfor = @IP, SerialID= @SerialID WHERE ID = @PosID;" + @"SELECT TOP 1 ID FROM POS WHERE SerialID= @SerialID";
            SqlParameter[] parameters ={
                                                 new SqlParameter("@ID", eposId),
                                                 new SqlParameter("@PosMac",mac),
                                                 new SqlParameter("@PosName",name),
                                                 new SqlParameter("@IP",ip),
                                                 new SqlParameter("@SerialID",serialId)
                                             };
            return Convert.ToInt32(Common.Common.SqlGetId(sql, parameters));
        }

        internal static bool CheckWaiterPrinter(int eposId)
        {
            // A null IsWaiterPrinter is read as 0, so a terminal without the setting converts to
            // false.
            const string sql = "select case when IsWaiterPrinter is null then 0 else IsWaiterPrinter end as IsWaiterPrinter from POS where id=@ID";
            SqlParameter[] parameters =
            {
                new SqlParameter("@ID", eposId)
            };
            return Convert.ToBoolean(Common.Common.SqlGetId(sql, parameters));
        }

        /// <summary>
        /// 读取是否是注册还是开通状态
        /// </summary>
        /// <returns></returns>
        public static int GetShopStatu()
        {
            const string sql = "SELECT IntFlag FROM GlobalConfig WHERE ID=25";
            // Convert.ToInt16 throws OverflowException for a flag outside the short range before
            // the value widens to int.
            return Convert.ToInt16(Common.Common.SqlGetId(sql));
        }

        public static DataTable GetShopStatuDetail()
        {
            const string sql = "SELECT IntFlag,FloatFlag,TextFlag FROM GlobalConfig WHERE ID=97";
            return Common.Common.SqlQueryDt(sql);
        }

        public static DataTable GetShopRegister()
        {
            const string sql = "SELECT IntFlag,FloatFlag,TextFlag FROM GlobalConfig WHERE ID=108";
            return Common.Common.SqlQueryDt(sql);
        }

        public static DataTable GetRegisterHolderName()
        {
            const string sql = "SELECT IntFlag,FloatFlag,TextFlag FROM GlobalConfig WHERE ID=109";
            return Common.Common.SqlQueryDt(sql);
        }

        public static void UpdatePosUseDate()
        {
            // Writes the local time as text into row 108, the same row whose TextFlag
            // GetShopRegister reads back.
            const string sql = "UPDATE GlobalConfig SET TextFlag=@UseDate WHERE ID=108";
            SqlParameter[] parameters ={
                                                 new SqlParameter("@UseDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                             };
            Common.Common.Sqlexec(sql, parameters);
        }

        /// <summary>
        /// 获取ShopId
        /// </summary>
        /// <returns>ShopId</returns>
        public static int GetShopId()
        {
            const string sql = "SELECT IntFlag FROM GlobalConfig WHERE ID=22";
            return Convert.ToInt32(Common.Common.SqlGetId(sql));
        }

        /// <summary>
        /// 加载所有配置物件
        /// </summary>
        /// <returns></returns>
        internal static DataSet AllGlobalConfig()
        {
            StringBuilder sb = new StringBuilder();
            //评论集
            switch (GetResource.LanguageType)
            {
                case 1:
                    sb.Append("SELECT ID, NameLanguage1 AS DisplayName, priceChange AS price, NameLanguage1, NameLanguage2 FROM CommentAction; ");
                    sb.Append("SELECT DishClassType.ID, NameLanguage1 AS Name, NameLanguage1, NameLanguage2, CustomerFavoriteNum, Colors.RGBString FROM DishClassType LEFT JOIN Colors ON DishClassType.ColorID = Colors.ID Order BY DisplayPoisition; ");
                    sb.Append("SELECT ID, TypeName FROM OrderType;");
                    break;
                case 2:
                    sb.Append("SELECT ID, NameLanguage2 AS DisplayName,priceChange AS price, NameLanguage1, NameLanguage2 FROM CommentAction ");
                    sb.Append("SELECT DishClassType.ID, NameLanguage2 AS Name, NameLanguage1, NameLanguage2, CustomerFavoriteNum, Colors.RGBString FROM DishClassType LEFT JOIN Colors ON DishClassType.ColorID = Colors.ID Order BY DisplayPoisition; ");
                    sb.Append("SELECT ID, TypeName FROM OrderType;");
                    break;
            }
            // Settings local to this terminal, selected by Common.Common.EposId.
            sb.Append(string.Format("SELECT LocalConfigID AS ID, IntFlag, FloatFlag, TextFlag FROM POSLocalConfig WHERE POSID ={0};", Common.Common.EposId));
            // Printer mappings for this terminal. When the shop print type is 4 the extra filter
            // is empty; otherwise printers are further limited to those whose SerialID is this
            // terminal's ID. isCheck and isOffline start as the constants true and false on every
            // row.
            sb.Append(
                string.Format(
                    "SELECT PT_LogicPrinter.LogicPrinterName, PT_WinPrinter.WinPrinterName, PT_WinPrinter.ID AS WinPrinterID, Pos.ID as PosId, Pos.IPInfor, PT_LogicPrinter.ID AS PrinterID, PT_LogicPrinter.DefaultShiftPrinter, CAST(1 AS bit) AS isCheck, CAST(0 AS bit) AS isOffline,PT_WinPrinterLogicPrinterMapping.IsLabelPrinter FROM PT_WinPrinter INNER JOIN PT_WinPrinterLogicPrinterMapping ON PT_WinPrinter.ID = PT_WinPrinterLogicPrinterMapping.WinPrinterID INNER JOIN PT_LogicPrinter ON PT_WinPrinterLogicPrinterMapping.LogicPrinterID = PT_LogicPrinter.ID inner join POS on PT_WinPrinter.SerialID=POS.ID WHERE (PT_WinPrinterLogicPrinterMapping.PosId = '{0}') AND PT_WinPrinter.SerialID>0 AND (PT_WinPrinterLogicPrinterMapping.Maped = 1) {1} ORDER BY PT_WinPrinter.ID,PT_LogicPrinter.ID;",
                    Common.Common.EposId, GetShopPrintType().Equals(4) ? "" : string.Format(" and PT_WinPrinter.SerialID='{0}'", Common.Common.EposId)));
            // The last table holds the print templates with ID 1 to 3. All statements run as one
            // batch, so callers read the tables by their position in this order.
            sb.Append("SELECT BodyText FROM PrintContent WHERE ID >= 1 AND ID < = 3");
            return Common.Common.SqlQuery(sb.ToString());
        }

        internal static DataTable GetGlobalConfig()
        {
            string sql = "SELECT ID, IntFlag, FloatFlag, TextFlag FROM GlobalConfig";
            return Common.Common.SqlQueryDt(sql);
        }

        public static bool IsNeedUpdate()
        {
            const string sql = "SELECT IntFlag FROM GlobalConfig WHERE ID=7";
            int isNeedUpdate = Convert.ToInt32(Common.Common.SqlGetId(sql));
            // Only the flag values 0 and 1 mean an update is needed; any other number returns
            // false.
            return isNeedUpdate == 0 || isNeedUpdate == 1;
        }
        public static DataTable GetEposUpdate()
        {
            const string sql = @"SELECT * FROM UpdateFileTable";
            return Common.Common.SqlQueryDt(sql);
        }

        public static int GetShopPrintType()
        {
            const string sql = "SELECT IntFlag FROM GlobalConfig WHERE ID=96";
            return Convert.ToInt16(Common.Common.SqlGetId(sql));
        }
        public static int GetShopPrintWidth()
        {
            const string sql = "select BodyText from PrintContent where Comment='PrintWidth'";
            // The width is stored as text in BodyText and converted here, so a non-numeric value
            // throws FormatException.
            return Convert.ToInt32(Common.Common.SqlGetId(sql));
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="userStr"></param>
        /// <returns></returns>
        public static Common.Common.RequestResult SendVerifyCode(string userStr)
        {

            // userStr is passed unchanged as the request body of the SendVerifyCode action.
            return Common.Common.WebRequest("SendVerifyCode", userStr,
                Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
        }

		public static int GetPosStatus()
        {
            // Starts as available; every path below assigns the value again.
            int posAvailable = 1;
            try
            {
                Common.Common.RequestResult jsonResult = Common.Common.WebRequest("GetPosStatus", "", Common.Common.BackOfficeUrl + "WebAPI/PosVersion.ashx");
                // Only IntResult 2 counts as a successful answer. Its StrResult is taken as the
                // status, and the current time is stored as the last success.
                if (jsonResult.IntResult == 2)
                {
                    LocalBean.GetPosStatusTime = DateTime.Now;
                    posAvailable = Convert.ToInt32(jsonResult.StrResult);
                }
                else
                {
                    // Without a successful answer, the result depends on the time since the last
                    // success: within 100 minutes it returns 0, after that 1. A failure 30 minutes
                    // after the last success gives 0, and one 120 minutes after gives 1.
                    TimeSpan timeSpan = DateTime.Now - LocalBean.GetPosStatusTime;
                    if (timeSpan.TotalMinutes > 100)
                    {
                        posAvailable = 1;
                    }
                    else
                    {
                        posAvailable = 0;
                    }
                }
            }
            catch
            {
                // Exceptions, including a StrResult that does not parse as an integer, fall back
                // to the same 100-minute rule.
                if ((DateTime.Now - LocalBean.GetPosStatusTime).TotalMinutes > 100)
                {
                    posAvailable = 1;
                }
                else
                {
                    posAvailable = 0;
                }
            }
            return posAvailable;
        }

        /// <summary>
        /// 保存本餐厅与中央服务器网络连的类型途径
        /// </summary>
        /// <returns></returns>
        public static int IsApache()
        {
            // A null IntFlag is turned into 0 before int.Parse reads it.
            string sql = string.Format(@"SELECT CASE WHEN IntFlag IS NULL THEN 0 ELSE IntFlag END AS IntFlag FROM GlobalConfig WHERE ID=118");
            return int.Parse(Common.Common.SqlGetId(sql).ToString());
        }


        /// <summary>
        /// POS端主动更新在线状态
        /// </summary>
        /// <param name="posId"></param>
        public static void UpdatePosStatus(int posId)
        {
            // Keeps a single row per terminal: the first call inserts it, and later calls only
            // move OnlineTime to the server's current time.
            const string sql = @"
if exists (select PosId from PosOnlineTime where posId=@posId)
update PosOnlineTime set OnlineTime=getdate() where PosId=@posId
else
insert into PosOnlineTime(PosId, OnlineTime) values (@posId, getdate())";
            SqlParameter[] parameters =
            {
                new SqlParameter("@posId", posId)
            };
            Common.Common.Sqlexec(sql, parameters);
        }
    }
}
