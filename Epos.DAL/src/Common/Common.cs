using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Epos.DAL.Bean;
using Microsoft.Win32;

namespace Epos.DAL.Common
{
    /// <summary>
    /// 公共方法：配置、标识、日志、转换
    /// </summary>
    public static partial class Common
    {
        static Common()
        {
            LoadConfig();
        }

        #region 配置

        /// <summary>
        /// The current directory for the application
        /// </summary>
        public static string CurrentDirectory
        {
            get { return Environment.CurrentDirectory; }
        }

        /// <summary>
        /// The sql server connection string (ConnenctionString of the POS setting, AES encrypted there)
        /// </summary>
        public static string ConnectionStr { get; set; }

        /// <summary>
        /// EposID
        /// </summary>
        public static int EposId { get; set; }

        /// <summary>
        /// 硬盘序列号 (EposSerialID of the POS setting, else the mac address)
        /// </summary>
        public static string SerialId { get; set; }

        /// <summary>
        /// Epos server ip (ServerIP)
        /// </summary>
        public static string GetServer { get; set; }

        /// <summary>
        /// Epos server port (ServerPort)
        /// </summary>
        public static string GetServerPort { get; set; }

        /// <summary>
        /// 台桌刷新时间，秒 (TableRefreshTime)
        /// </summary>
        public static int GetTableRefreshTime { get; set; }

        public static int PrinterWaitTime { get; set; }

        public static string EmailUserName { get; set; }

        public static string EmailPassword { get; set; }

        public static string HtmlEditUrl { get; set; }

        /// <summary>
        /// 收信 POP3 服务器 (EmailPopHost, EmailPopPort)
        /// </summary>
        public static string EmailPopHost { get; set; }

        public static int EmailPopPort { get; set; }

        /// <summary>
        /// 货币符号
        /// </summary>
        public static string MonetaryUnit { get; set; }

        public static bool IsUseBonus { get; set; }

        /// <summary>
        /// 0 不用，1 GetInputForm，2 UK Postcode
        /// </summary>
        public static int IsUseUkPostcode { get; set; }

        public static bool UseAutoComplete { get; set; }

        public static bool GetPizzaState { get; set; }

        /// <summary>
        /// Deli 标签打印机
        /// </summary>
        public static string PrinterName
        {
            get { return GetConfig("PrinterName"); }
        }

        /// <summary>
        /// Get backoffice url
        /// </summary>
        public static string BackOfficeUrl
        {
            get
            {
                var url = SqlGetId("SELECT TextFlag FROM GlobalConfig WHERE ID=87").ToString();
                if (url.Length != 0 && !url.Equals("0"))
                {
                    return url;
                }
                return "http://www.backoffice-host.example/backoffice/";
            }
        }

        /// <summary>
        /// 积分接口 (UK postcode)
        /// </summary>
        public static string BonusApiUrl
        {
            get { return BackOfficeUrl + "WebAPI/WebAPI.ashx"; }
        }

        public static int ShopId
        {
            get { return ToInt32(SqlGetId("SELECT IntFlag FROM GlobalConfig WHERE ID=22")); }
        }

        /// <summary>
        /// 数据库时间
        /// </summary>
        public static DateTime ServerTime
        {
            get
            {
                var time = SqlGetId("SELECT GETDATE()");
                return time is DateTime ? (DateTime)time : DateTime.Now;
            }
        }

        public static bool IsWaiterPos { get; set; }

        public static bool IsEposServerOnline { get; set; }

        /// <summary>
        /// 最近一次 back office 请求是否成功
        /// </summary>
        public static bool IsOnline { get; set; }

        public static int RetryTimeNum { get; set; }

        public static string BarcodeTag { get; set; } = "";

        public static int PostVer { get; set; }

        public static bool PostVerChange { get; set; }

        public static int BillPaid { get; set; }

        public static Form billingForm { get; set; }

        public static Form topUpForm { get; set; }

        /// <summary>
        /// posconfig.xml
        /// </summary>
        public static string GetConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "posconfig.xml"); }
        }

        public static string GetConfigPath
        {
            get
            {
                string path = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "ClientConfig") + Path.DirectorySeparatorChar;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 读取本机配置：ClientConfig，posconfig.xml，注册表 HKLM\SOFTWARE\EposClient
        /// </summary>
        public static void LoadConfig()
        {
            try
            {
                EposId = ToInt32(GetConfig("EposID"));
                SerialId = GetConfig("EposSerialID");
                if (SerialId.Length == 0)
                {
                    SerialId = GetMac()[0];
                }
                GetServer = GetConfig("ServerIP");
                GetServerPort = GetConfig("ServerPort", "0");
                GetTableRefreshTime = ToInt32(GetConfig("TableRefreshTime", "10"));
                PrinterWaitTime = ToInt32(GetConfig("PrinterWaitTime", "1000"));
                EmailUserName = GetConfig("EmailUserName");
                EmailPassword = GetConfig("EmailPassword");
                HtmlEditUrl = GetConfig("HtmlEditUrl");
                EmailPopHost = GetConfig("EmailPopHost", "pop.gmail.com");
                EmailPopPort = ToInt32(GetConfig("EmailPopPort", "995"));
                MonetaryUnit = GetConfig("MonetaryUnit", "€");
                IsUseBonus = GetConfig("IsUseBonus").Equals("1");
                IsUseUkPostcode = ToInt32(GetConfig("IsUseUkPostcode"));
                UseAutoComplete = GetConfig("UseAutoComplete").Equals("1");
                GetPizzaState = GetConfig("GetPizzaState").Equals("1");
                var connection = GetConfig("ConnenctionString");
                if (connection.Length != 0)
                {
                    ConnectionStr = Aes.AesDecrypt(connection);
                }
            }
            catch (Exception e)
            {
                SaveLog("LoadConfig error:" + e);
            }
        }

        private static string GetConfig(string keyName, string defaultValue = "")
        {
            var value = GetEposConfig(keyName);
            if (value.Length == 0)
            {
                value = GetEposXmlConfig(keyName);
            }
            if (value.Length == 0)
            {
                value = GetRegistryConfig(keyName);
            }
            return value.Length == 0 ? defaultValue : value;
        }

        public static string GetEposConfig(string keyName)
        {
            string text = "";
            try
            {
                string file = GetConfigPath + keyName + ".dll";
                if (File.Exists(file))
                {
                    using (var streamReader = new StreamReader(file))
                    {
                        text = streamReader.ReadLine() ?? "";
                    }
                }
            }
            catch (Exception ex)
            {
                SaveLog("GetEposConfig keyName:" + keyName + " error:" + ex);
                text = "";
            }
            return text;
        }

        public static void SetEposConfig(string keyName, string value)
        {
            try
            {
                if (value.Equals(""))
                {
                    return;
                }
                using (var fileStream = new FileStream(GetConfigPath + keyName + ".dll", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
                {
                    fileStream.SetLength(0L);
                    using (var streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.Write(value);
                    }
                }
            }
            catch (Exception ex)
            {
                SaveLog("SetEposConfig keyName:" + keyName + " value:" + value + " error:" + ex);
            }
        }

        private static string GetEposXmlConfig(string keyName)
        {
            try
            {
                if (File.Exists(GetConfigFile))
                {
                    var xmlDocument = new XmlDocument();
                    xmlDocument.Load(GetConfigFile);
                    var node = xmlDocument.SelectSingleNode("EposClient/" + keyName);
                    if (node != null)
                    {
                        return node.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                SaveLog("GetEposXmlConfig keyName:" + keyName + " error:" + ex);
            }
            return "";
        }

        private static string GetRegistryConfig(string keyName)
        {
            try
            {
                using (var eposClientRegistryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\EposClient"))
                {
                    if (eposClientRegistryKey != null && eposClientRegistryKey.GetValue(keyName) != null)
                    {
                        return eposClientRegistryKey.GetValue(keyName).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                SaveLog("GetRegistryConfig keyName:" + keyName + " error:" + ex);
            }
            return "";
        }

        #endregion

        #region 本机

        /// <summary>
        /// 0 mac地址，1 计算机名，2 ip地址
        /// </summary>
        public static string[] GetMac()
        {
            var result = new[] { "", Environment.MachineName, "" };
            try
            {
                foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback || adapter.OperationalStatus != OperationalStatus.Up)
                    {
                        continue;
                    }
                    var address = adapter.GetIPProperties().UnicastAddresses
                        .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                    if (address == null)
                    {
                        continue;
                    }
                    result[0] = adapter.GetPhysicalAddress().ToString();
                    result[2] = address.Address.ToString();
                    break;
                }
            }
            catch (Exception e)
            {
                SaveLog("GetMac error:" + e);
            }
            return result;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SystemTime
        {
            public ushort Year;
            public ushort Month;
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Milliseconds;
        }

        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime")]
        private static extern bool SetSystemTime(ref SystemTime time);

        /// <summary>
        /// 用数据库的UTC时间设置本机时间
        /// </summary>
        public static void SetSystime(DateTime t)
        {
            try
            {
                var st = new SystemTime
                {
                    Year = (ushort)t.Year,
                    Month = (ushort)t.Month,
                    DayOfWeek = (ushort)t.DayOfWeek,
                    Day = (ushort)t.Day,
                    Hour = (ushort)t.Hour,
                    Minute = (ushort)t.Minute,
                    Second = (ushort)t.Second,
                    Milliseconds = (ushort)t.Millisecond
                };
                SetSystemTime(ref st);
            }
            catch (Exception e)
            {
                SaveLog("SetSystime error:" + e.Message);
            }
        }

        #endregion

        #region 日志

        private static void SaveLog(string text)
        {
            try
            {
                using (var streamWriter = new StreamWriter(Path.Combine(CurrentDirectory, "debug.log"), true))
                {
                    streamWriter.WriteLine("");
                    streamWriter.WriteLine(DateTime.Now.ToString());
                    streamWriter.WriteLine(text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 写入 LogDetails (LogType.IsUse)
        /// </summary>
        public static void SaveLogicText(int typeId, string errorContent, bool isError = false)
        {
            var useIt = SqlGetId(string.Format("SELECT IsUse FROM LogType WHERE ID={0}", typeId)).ToString();
            if (useIt.Equals("1") || useIt.Equals("True"))
            {
                Sqlexec("INSERT INTO LogDetails(LogTypeID,IsEposServer,CreateTime,PosID,Content,OSVersion,IsError) VALUES(@typeId, @IsEposServer,@createTime,@posID,@content,@OSVersion,@isError)",
                    new[]
                    {
                        new SqlParameter("@typeId", typeId),
                        new SqlParameter("@IsEposServer", "Pos"),
                        new SqlParameter("@content", errorContent),
                        new SqlParameter("@createTime", DateTime.Now),
                        new SqlParameter("@posID", EposId),
                        new SqlParameter("@OSVersion", Environment.OSVersion.ToString()),
                        new SqlParameter("@isError", isError)
                    });
            }
        }

        /// <summary>
        /// Java 打印服务的输出
        /// </summary>
        public static void SavePrintLog(string text)
        {
            try
            {
                string path = Path.Combine(Application.StartupPath, "PrintLog");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                using (var sw = new StreamWriter(Path.Combine(path, DateTime.Now.ToString("yyyy_MM_dd_") + "java_print.log"), true))
                {
                    sw.WriteLine(text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Java 打印服务重启记录
        /// </summary>
        public static void SaveRestartPrinterLog(string text)
        {
            SavePrintLog(DateTime.Now + " " + text);
        }

        #endregion

        #region 转换

        public static int ToInt32(this object o)
        {
            try
            {
                if (o.Equals(DBNull.Value) || o.Equals(""))
                {
                    return 0;
                }
                return Convert.ToInt32(o);
            }
            catch
            {
                return 0;
            }
        }

        public static decimal ToDecimal(this object o)
        {
            try
            {
                if (o.Equals(DBNull.Value))
                {
                    return 0;
                }
                return Convert.ToDecimal(o);
            }
            catch
            {
                return 0;
            }
        }

        public static string ToString(object o)
        {
            try
            {
                if (o.Equals(DBNull.Value))
                {
                    return "";
                }
                return o.ToString();
            }
            catch
            {
                return "";
            }
        }

        public static bool ToBoolean(this object o)
        {
            try
            {
                if (o.Equals(DBNull.Value))
                {
                    return false;
                }
                return Convert.ToBoolean(o);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 字符串

        /// <summary>
        /// 过滤SQL字符串中的单引号
        /// </summary>
        public static string Fliter(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// 只保留数字，+ 换成 00
        /// </summary>
        public static string CheckCellPhone2(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            s = s.Trim();
            var sb = new StringBuilder(s.StartsWith("+") ? "00" : "");
            foreach (char c in s)
            {
                if (char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 手机号码转成国际格式 00447… (UK) 或 003538… (IE)，不是手机号码返回空
        /// </summary>
        public static string CheckCellPhone(string s)
        {
            var phone = CheckCellPhone2(s);
            if (phone.StartsWith("447") || phone.StartsWith("3538"))
            {
                phone = "00" + phone;
            }
            else if (phone.StartsWith("07"))
            {
                phone = "0044" + phone.Substring(1);
            }
            else if (phone.StartsWith("08"))
            {
                phone = "00353" + phone.Substring(1);
            }
            if ((phone.StartsWith("00447") && phone.Length == 14) || (phone.StartsWith("003538") && phone.Length == 14))
            {
                return phone;
            }
            return "";
        }

        /// <summary>
        /// 来电号码：只保留数字，国际区号换成 0
        /// </summary>
        public static string ReplacePhoneNumber(string s)
        {
            var phone = CheckCellPhone2(s);
            if (phone.StartsWith("0044"))
            {
                return "0" + phone.Substring(4);
            }
            if (phone.StartsWith("00353"))
            {
                return "0" + phone.Substring(5);
            }
            return phone;
        }

        public static bool CheckEmailFormat(string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s.Trim(), @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// Back office 页面的参数加密
        /// </summary>
        public static string UrlParaEncodeNew(string s)
        {
            return Aes.AesEncrypt(s);
        }

        /// <summary>
        /// 图片转成 data: url
        /// </summary>
        public static string ImageConvertBase64(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return "";
                }
                var extension = Path.GetExtension(path).TrimStart('.').ToLower();
                return "data:image/" + (extension == "jpg" ? "jpeg" : extension) + ";base64," + Convert.ToBase64String(File.ReadAllBytes(path));
            }
            catch (Exception e)
            {
                SaveLog("ImageConvertBase64 error:" + e);
                return "";
            }
        }

        /// <summary>
        /// 取 dt 中 start 开始 count 行的 idColumn，逗号分隔；没有则返回 defaultValue
        /// </summary>
        public static string GetList(DataTable dt, string idColumn, string defaultValue, int start, int count)
        {
            var sb = new StringBuilder();
            if (dt != null)
            {
                for (int i = start; i < dt.Rows.Count && i < start + count; i++)
                {
                    sb.Append("," + dt.Rows[i][idColumn]);
                }
            }
            return sb.Length == 0 ? defaultValue : sb.Remove(0, 1).ToString();
        }

        /// <summary>
        /// 今天是星期几：星期一 1 … 星期日 7
        /// </summary>
        public static int GetDateOfWeek()
        {
            return Convert.ToInt32(GetWeekDay(DateTime.Now));
        }

        public static string GetWeekDay(DateTime d)
        {
            return (d.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)d.DayOfWeek).ToString();
        }

        public static string GetWeekDaysStr(List<string> days)
        {
            return string.Join(", ", days.Select(d => ((DayOfWeek)(ToInt32(d) % 7)).ToString()).ToArray());
        }

        public static string GetOrderTypeStr(string orderType)
        {
            if (LocalBean.DtOrderType != null)
            {
                foreach (DataRow dr in LocalBean.DtOrderType.Rows)
                {
                    if (dr["ID"].ToString().Equals(orderType))
                    {
                        return dr["TypeName"].ToString();
                    }
                }
            }
            return orderType;
        }

        public static string GetOrderTypesStr(List<string> types)
        {
            return string.Join(", ", types.Select(GetOrderTypeStr).ToArray());
        }

        public static string GetMonth(int m)
        {
            return CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(m + 1);
        }

        #endregion
    }
}
