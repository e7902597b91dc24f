/*
 * Static helpers for the point-of-sale loader: they read shop settings from a SQL Server
 * GlobalConfig table, post form data over HTTP with a short timeout, run scalar and non-query SQL,
 * and write logs to local files or to a LogDetails table. Every database member uses the shared
 * ConnectionStr, which callers must set first. Client settings are kept in three places: the
 * HKLM\SOFTWARE\EposClient registry key, posconfig.xml in the application base, and one
 * single-line file per key under ClientConfig. ConfigWrite(bool) builds or backs up the XML,
 * ConfigWrite() copies XML values into the per-key files, and GetEposConfig reads them back.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;

namespace EposLoader.Common
{
    public static class Common
    {
        /// <summary>
        /// The current directory for the application
        /// </summary>
        public static readonly string CurrentDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Get backoffice url
        /// </summary>
        public static string BackOfficeUrl
        {
            get
            {
                // Each read runs a fresh query, because nothing is cached. A failed fill, a
                // missing row or an empty TextFlag all fall through to the built-in default
                // address below.
                var url = "";
                using (var myAdapter = new SqlDataAdapter("SELECT TextFlag FROM GlobalConfig WHERE ID=87", ConnectionStr))
                {
                    var tableData = new DataTable();
                    try { myAdapter.Fill(tableData); }
                    catch { tableData = null; }
                    if (tableData != null && tableData.Rows.Count > 0)
                    {
                        url = tableData.Rows[0][0].ToString();
                    }
                }
                if (url.Length != 0)
                {
                    return url;
                }
                return "http://www.backoffice-host.example/backoffice/";
            }
        }

        public static int ShopId
        {
            get
            {
                // Stays 0 when the query fails or returns no rows; otherwise it is the first
                // column of the first row converted to int.
                int ret = 0;
                using (var myAdapter = new SqlDataAdapter("SELECT IntFlag FROM GlobalConfig WHERE ID=22", ConnectionStr))
                {
                    var tableData = new DataTable();
                    try { myAdapter.Fill(tableData); }
                    catch { tableData = null; }
                    if (tableData != null && tableData.Rows.Count > 0)
                    {
                        ret = Convert.ToInt32(tableData.Rows[0][0]);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// EposID
        /// </summary>
        public static int EposId { get; set; }
        /// <summary>
        /// The sql server connection string
        /// </summary>
        public static string ConnectionStr { get; set; }

        public static string GetConfigFile
        {
            // Built from the application base rather than the working directory, so the path does
            // not change with the launch folder.
            get { return Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "posconfig.xml"); }
        }

        public static string GetConfigFileBak
        {
            get { return Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "posconfig_bak.xml"); }
        }

        public static string GetConfigPath
        {
            get
            {
                // Reading this property creates the ClientConfig folder if it is absent, so every
                // caller that touches a per-key file gets an existing directory.
                string path = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "ClientConfig\\");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// Returns the response body decoded as UTF-8. On a WebException it returns the exception
        /// text instead, so callers cannot tell failure from success by the return type. Other
        /// exception types propagate.
        /// </summary>
        public static string WebRequest(NameValueCollection data, string url)
        {
            try
            {
                // Timeout is in seconds; WebClientQuick turns it into 10000 ms for both the
                // connect/response wait and the read/write wait.
                using (var webClient = new WebClientQuick
                {
                    Timeout = 10
                })
                {
                    byte[] resp = webClient.UploadValues(url, "POST", data);
                    return System.Text.Encoding.UTF8.GetString(resp);
                }
            }
            catch (System.Net.WebException e)
            {
                return (e).ToString();
            }
        }

        /// <summary>
        /// Value type, so a copy is returned and changes to it do not reach the caller's variable.
        /// </summary>
        public struct RequestResult
        {
            public int IntResult { get; set; }

            public string StrResult { get; set; }

            public string Reason { get; set; }
        }

        /// <summary>
        /// Posts two form fields, OperaType and Data. IntResult is 2 on success, and 1 on a
        /// WebException, with Reason holding the WebExceptionStatus name such as Timeout. The
        /// default 0 is never returned, because any other exception propagates.
        /// </summary>
        public static RequestResult WebRequest(string operaType, string data, string url)
        {
            var result = new RequestResult
            {
                StrResult = "",
                Reason = ""
            };
            try
            {
                using (var webClient = new WebClientQuick
                {
                    Timeout = 10
                })
                {
                    var handoffData = new NameValueCollection
                    {
                        { "OperaType", operaType },
                        { "Data", data }
                    };
                    byte[] resp = webClient.UploadValues(url, "POST", handoffData);
                    result.StrResult = System.Text.Encoding.UTF8.GetString(resp);
                    result.IntResult = 2;
                }
            }
            catch (System.Net.WebException e)
            {
                result.IntResult = 1;
                result.Reason = e.Status.ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns the scalar result of the command, or "0" when there is none.
        /// </summary>
        /// <param name="commandText">Sql Command</param>
        /// <param name="sp">the parameter list for sql command</param>
        public static object SqlGetId(string commandText, IEnumerable<SqlParameter> sp = null)
        {
            // Returns null when commandText is empty, and the string "0" when the scalar is null
            // or DBNull or the command fails. Callers that use ToString therefore see "0" for both
            // "no value" and "error". A null commandText throws at the Length check.
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                object objData = null;
                if (commandText.Length != 0)
                {
                    SqlCommand myCmd = myConn.CreateCommand();
                    myCmd.CommandText = commandText;
                    myCmd.CommandTimeout = 240;
                    if (sp != null)
                    {
                        foreach (var parameter in sp)
                        {
                            // Null entries are skipped. A SqlParameter can belong to only one
                            // command at a time, so callers should pass new parameter objects on
                            // each call rather than reusing them.
                            if (parameter != null)
                            {
                                myCmd.Parameters.Add(parameter);
                            }
                        }
                    }
                    try
                    {
                        myConn.Open();
                        objData = myCmd.ExecuteScalar();
                        if (objData == null || objData.Equals(DBNull.Value))
                        {
                            objData = "0";
                        }
                    }
                    catch
                    {
                        objData = "0";
                    }
                    finally
                    {
                        myCmd.Dispose();
                    }
                }
                // Empties the pool for this connection string after every call, so the next call
                // opens a new physical connection instead of reusing a pooled one.
                SqlConnection.ClearPool(myConn);
                return objData;
            }
        }

        /// <summary>
        /// Returns true/false on carrying on command .
        /// </summary>
        /// <param name="commandText">Sql Command</param>
        /// <param name="sp">the parameter list for sql command</param>
        /// <returns>Is the operation successful</returns>
        public static bool Sqlexec(string commandText, IEnumerable<SqlParameter> sp = null)
        {
            // Opening the connection and starting the transaction sit outside the try, so a
            // connection failure propagates without any rollback. Only the execute and commit
            // steps are guarded.
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                var isSuccessful = false;
                if (commandText.Length != 0)
                {
                    var sqlCommand = new SqlCommand(commandText, myConn) { CommandTimeout = 240 };
                    if (sp != null)
                    {
                        foreach (var parameter in sp)
                        {
                            if (parameter != null)
                            {
                                sqlCommand.Parameters.Add(parameter);
                            }
                        }
                    }
                    myConn.Open();
                    SqlTransaction sqlTran = myConn.BeginTransaction();
                    sqlCommand.Transaction = sqlTran;
                    try
                    {
                        // True only when at least one row is affected. An UPDATE that matches
                        // nothing still commits and returns false. Any execution error rolls back
                        // and is rethrown to the caller.
                        if (sqlCommand.ExecuteNonQuery() > 0)
                        {
                            isSuccessful = true;
                        }

                        sqlTran.Commit();
                    }
                    catch
                    {
                        sqlTran.Rollback();
                        throw;
                    }
                    finally
                    {
                        sqlCommand.Dispose();
                    }
                }
                SqlConnection.ClearPool(myConn);
                return isSuccessful;
            }
        }


        public static void SaveLog(string text)
        {
            // Appends to debug.log, resolved against the working directory: a blank line, the
            // local timestamp, then the text.
            var streamWriter = new StreamWriter("debug.log", true);
            streamWriter.WriteLine("");
            streamWriter.WriteLine(DateTime.Now.ToString());
            streamWriter.WriteLine(text);
            streamWriter.Close();
        }

        public static void ConfigWrite(bool isAgain)
        {
            try
            {
                // The non-short-circuit | evaluates File.Exists even when isAgain is true. The XML
                // is rebuilt from the registry when the file is missing or a rebuild is forced.
                if (!File.Exists(GetConfigFile) | isAgain)
                {
                    // Opening HKLM for writing can fail without administrator rights; that
                    // exception lands in the outer catch and is only logged.
                    var eposClientRegistryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\EposClient");
                    if (eposClientRegistryKey == null)
                    {
                        return;
                    }
                    //检查必要项是否完整 用来判断是否话重新写入文件
                    if (eposClientRegistryKey.GetValue("ConnenctionString") == null || eposClientRegistryKey.GetValue("ConnenctionString").ToString().Length == 0)
                    {
                        return;
                    }
                    var cXmlHelper = new XmlHelper(GetConfigFile);
                    cXmlHelper.CreateXmlDocument("EposClient", "");
                    // A registry value that is missing makes ToString throw. Save is then never
                    // reached, so no partial XML is written, and the error is logged by the outer
                    // catch.
                    cXmlHelper.InsertElement("EposClient", "AppPath", eposClientRegistryKey.GetValue("AppPath").ToString());
                    cXmlHelper.InsertElement("EposClient", "ConnenctionString", eposClientRegistryKey.GetValue("ConnenctionString").ToString());
                    cXmlHelper.InsertElement("EposClient", "EposID", eposClientRegistryKey.GetValue("EposID").ToString());
                    cXmlHelper.InsertElement("EposClient", "EposSerialID", eposClientRegistryKey.GetValue("EposSerialID").ToString());
                    cXmlHelper.InsertElement("EposClient", "RefreshTime", eposClientRegistryKey.GetValue("RefreshTime").ToString());
                    cXmlHelper.InsertElement("EposClient", "ServerIP", eposClientRegistryKey.GetValue("ServerIP").ToString());
                    cXmlHelper.InsertElement("EposClient", "ServerPort", eposClientRegistryKey.GetValue("ServerPort").ToString());
                    cXmlHelper.InsertElement("EposClient", "ShopID", eposClientRegistryKey.GetValue("ShopID").ToString());
                    cXmlHelper.InsertElement("EposClient", "TableRefreshTime", eposClientRegistryKey.GetValue("TableRefreshTime").ToString());
                    cXmlHelper.Save();
                }
                else
                {
                    try
                    {
                        // This checks the per-key ConnenctionString file, not the XML. A backup
                        // copy is made only when that file already holds a value.
                        if (GetEposConfig("ConnenctionString").Length != 0)
                        {
                            File.Copy(GetConfigFile, GetConfigFileBak, true);
                        }
                    }
                    catch (Exception e)
                    {
                        Common.SaveLog("ConfigWrite error:" + e.ToString());
                        // The XML is replaced from the backup if one exists. Otherwise it is
                        // rebuilt from the registry with isAgain true, which takes the other
                        // branch, so the recursion goes at most one level deep.
                        File.Delete(GetConfigFile);
                        if (File.Exists(GetConfigFileBak))
                        {
                            File.Copy(GetConfigFileBak, GetConfigFile, true);
                        }
                        else
                        {
                            ConfigWrite(true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Common.SaveLog("ConfigWrite write file error:" + e.ToString());
            }
        }

        public static void ConfigWrite()
        {
            // The nine values are copied only when the per-key ConnenctionString file is empty or
            // missing. SetEposConfig skips empty values, so an entry missing from the XML leaves
            // any existing key file untouched. ConfigWrite(bool) must run first so the XML exists.
            if (!Directory.Exists(GetConfigPath) || (GetEposConfig("ConnenctionString") == ""))
            {
                SetEposConfig("AppPath", GetEposXmlConfig("AppPath"));
                SetEposConfig("ConnenctionString", GetEposXmlConfig("ConnenctionString"));
                SetEposConfig("EposID", GetEposXmlConfig("EposID"));
                SetEposConfig("EposSerialID", GetEposXmlConfig("EposSerialID"));
                SetEposConfig("RefreshTime", GetEposXmlConfig("RefreshTime"));
                SetEposConfig("ServerIP", GetEposXmlConfig("ServerIP"));
                SetEposConfig("ServerPort", GetEposXmlConfig("ServerPort"));
                SetEposConfig("ShopID", GetEposXmlConfig("ShopID"));
                SetEposConfig("TableRefreshTime", GetEposXmlConfig("TableRefreshTime"));
                System.Threading.Thread.Sleep(1000);
                return;
            }
        }

        public static string GetEposXmlConfig(string keyName)
        {
            string result = "";
            // Each call loads the XML again and may look the key up three times. A missing or
            // empty element yields "".
            XmlHelper xmlHelper = new XmlHelper(Common.GetConfigFile);
            if (xmlHelper.GetValue("EposClient", keyName) != null && xmlHelper.GetValue("EposClient", keyName).Length > 0)
            {
                result = xmlHelper.GetValue("EposClient", keyName);
            }
            return result;
        }

        public static void DeleteEposConfig(string keyName)
        {
            try
            {
                // Per-key settings live in ClientConfig as "<key>.dll". A missing file is not an
                // error; other failures are logged and swallowed.
                string text = Common.GetConfigPath + keyName + ".dll";
                if (File.Exists(text))
                {
                    File.Delete(text);
                }
            }
            catch (Exception ex)
            {
                Common.SaveLog("DeleteEposConfig keyName:" + keyName + " error:" + ex.ToString());
            }
        }

        public static string GetEposConfig(string keyName)
        {
            string text = "";
            try
            {
                // Only the first line is returned. A file holding "abc", a line break, then "def"
                // gives "abc". A missing file, an empty file or a read error all give "".
                string file = Common.GetConfigPath + keyName + ".dll";
                if (File.Exists(file))
                {
                    using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        fileStream.Seek(0L, SeekOrigin.Begin);
                        using (StreamReader streamReader = new StreamReader(fileStream))
                        {
                            text = (streamReader.ReadLine() ?? "");
                            streamReader.Close();
                        }
                        fileStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SaveLog("GetEposConfig keyName:" + keyName + " error:" + ex.ToString());
                text = "";
            }
            return text;
        }

        public static void SetEposConfig(string keyName, string value)
        {
            try
            {
                // An empty value returns without touching the file, so a key cannot be cleared
                // here; DeleteEposConfig removes it instead. A null value throws at Equals, which
                // the catch logs.
                if (value.Equals(""))
                {
                    return;
                }
                using (FileStream fileStream = new FileStream(GetConfigPath + keyName + ".dll", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
                {
                    fileStream.Seek(0L, SeekOrigin.Begin);
                    // Truncating before writing matters because OpenOrCreate keeps the old bytes.
                    // Without it, writing "9" over "12345" would leave "92345".
                    fileStream.SetLength(0L);
                    using (StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.Write(value);
                        streamWriter.Close();
                    }
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                Common.SaveLog("SetEposConfig keyName:" + keyName + " value:" + value + " error:" + ex.ToString());
            }
        }
        public static int ToInt32(object o)
        {
            try
            {
                // Returns 0 for DBNull, "", null (the NullReferenceException is caught) and
                // anything Convert rejects. "12" gives 12, "12.5" as a string gives 0, and the
                // double 12.5 gives 12 because Convert rounds halves to even.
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

        public static decimal ToDecimal(object o)
        {
            try
            {
                // Returns 0 for DBNull, null, "" and any text Convert cannot parse.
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
                // Returns "" for DBNull and for null, since the null case throws at Equals and is
                // caught.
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

        public static bool ToBoolean(object o)
        {
            try
            {
                // Strings parse only as "True" or "False" in any letter case. The string "1" fails
                // and gives false, while the integer 1 gives true.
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

        public static void SaveLogicText(int typeId, string errorContent, bool isError)
        {
            // typeId is an int, so formatting it into the SQL text yields only digits. A bit
            // column reads back as "True", and SqlGetId's "0" on error means nothing is logged
            // when the lookup fails.
            var useIt = SqlGetId(string.Format("SELECT IsUse FROM LogType WHERE ID={0}", typeId)).ToString();
            if (useIt.Equals("1") || useIt.Equals("True"))
            {
                // EposId must already be set, or rows are stored with PosID 0. Sqlexec exceptions
                // are not caught here and reach the caller.
                Sqlexec("INSERT INTO LogDetails(LogTypeID,IsEposServer,CreateTime,PosID,Content,OSVersion,IsError) VALUES(@typeId, @IsEposServer,@createTime,@posID,@content,@OSVersion,@isError)",
                    new[]
		            {
                        new SqlParameter("@typeId", typeId),
			            new SqlParameter("@IsEposServer", "Pos"),
			            new SqlParameter("@content", errorContent),
			            new SqlParameter("@createTime", DateTime.Now),
			            new SqlParameter("@posID",EposId),
                        new SqlParameter("@OSVersion",Environment.OSVersion.ToString()),
                        new SqlParameter("@isError", isError)
		            });
            }
        }

        public static void SavePrintLog(string text)
        {
            try
            {
                string path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "PrintLog");

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // One file per day under StartupPath\PrintLog, named with a year_month_day_
                // prefix. All errors, including a locked file, are ignored.
                using (var sw = new StreamWriter(System.IO.Path.Combine(path, DateTime.Now.ToString("yyyy_MM_dd_") + "java_print.log"), true))
                {
                    sw.WriteLine(text);
                }
            }
            catch
            {
            }
        }
    }

    public class WebClientQuick : System.Net.WebClient
    {
        /// <summary>
        /// Seconds, not milliseconds; the setter replaces zero or negative values with 10.
        /// </summary>
        int _timeOut = 10;
        public int Timeout
        {
            get { return _timeOut; }
            set { _timeOut = value > 0 ? value : 10; }
        }
        protected override System.Net.WebRequest GetWebRequest(Uri address)
        {
            // The direct cast means only HTTP or HTTPS addresses work; a request of another type
            // throws InvalidCastException instead of returning null.
            var result = (System.Net.HttpWebRequest)base.GetWebRequest(address);
            if (result == null)
            {
                return result;
            }
            // The timeout is multiplied by 1000 to get milliseconds. It applies to both the
            // initial response wait and each stream read or write, so a slow body can take longer
            // in total.
            result.Timeout = 1000 * Timeout;
            result.ReadWriteTimeout = 1000 * Timeout;
            return result;
        }
    }
}
