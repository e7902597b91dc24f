using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;

namespace Epos.DAL.Common
{
    /// <summary>
    /// Back office 请求
    /// </summary>
    public static partial class Common
    {
        public struct RequestResult
        {
            /// <summary>
            /// 2 成功，1 WebException
            /// </summary>
            public int IntResult { get; set; }

            public string StrResult { get; set; }

            public string Reason { get; set; }
        }

        /// <summary>
        /// POST OperaType, Data
        /// </summary>
        public static RequestResult WebRequest(string operaType, string data, string url)
        {
            return WebRequest(new NameValueCollection
            {
                { "OperaType", operaType },
                { "Data", data }
            }, url);
        }

        /// <summary>
        /// POST OperaType, Data1, Data2, Data3
        /// </summary>
        public static RequestResult WebRequest(string operaType, string data1, string data2, string data3, string url)
        {
            return WebRequest(new NameValueCollection
            {
                { "OperaType", operaType },
                { "Data1", data1 },
                { "Data2", data2 },
                { "Data3", data3 }
            }, url);
        }

        private static RequestResult WebRequest(NameValueCollection handoffData, string url)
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
                    byte[] resp = webClient.UploadValues(url, "POST", handoffData);
                    result.StrResult = System.Text.Encoding.UTF8.GetString(resp);
                    result.IntResult = 2;
                }
            }
            catch (WebException e)
            {
                result.IntResult = 1;
                result.Reason = e.Status.ToString();
            }
            IsOnline = result.IntResult == 2;
            return result;
        }

        /// <summary>
        /// 返回的 DataSet xml 转成 DataSet，失败返回 null
        /// </summary>
        public static DataSet WebRequestDataSet(string operaType, string data, string url)
        {
            RequestResult requestResult = WebRequest(operaType, data, url);
            if (requestResult.IntResult != 2)
            {
                return null;
            }
            try
            {
                var ds = new DataSet();
                using (var reader = new StringReader(requestResult.StrResult))
                {
                    ds.ReadXml(reader);
                }
                return ds;
            }
            catch (Exception e)
            {
                SaveLog("WebRequestDataSet " + operaType + " error:" + e);
                return null;
            }
        }

        public static void DownloadImage(string url, string dir, string fileName)
        {
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (var webClient = new WebClientQuick
                {
                    Timeout = 10
                })
                {
                    webClient.DownloadFile(url, Path.Combine(dir, fileName));
                }
            }
            catch (Exception e)
            {
                SaveLog("DownloadImage " + url + " error:" + e);
            }
        }
    }
}
