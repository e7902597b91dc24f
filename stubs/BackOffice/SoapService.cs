// Stand-in for the vendor's SOAP services: ReportWebService (ReportBiz, arguments AES-encrypted) and AlertWebService (AlertWebService.dll's proxy), SOAP 1.1 document/literal as a SoapHttpClientProtocol proxy reads it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class SoapService
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Answers one SOAP envelope: the first element of the Body names the method, its children the arguments.
        /// The answer is &lt;MethodResponse&gt; with &lt;MethodResult&gt; (and out arguments) in the request's namespace.
        /// </summary>
        public static string Handle(string body, Uri url, out int status)
        {
            XElement call = XDocument.Parse(body).Root.Element(XName.Get("Body", SoapNs)).Elements().First();
            string method = call.Name.LocalName;
            string ns = call.Name.NamespaceName;
            var args = call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            var results = new List<KeyValuePair<string, object>>();
            string fault = null;
            lock (Store.Lock)
            {
                try
                {
                    if (!Report(method, args, results) && !Alert(method, args, results, url))
                    {
                        fault = "Server did not recognize the value of HTTP Header SOAPAction: " + ns + method + ".";
                    }
                }
                catch (Exception e)
                {
                    fault = e.Message;
                }
            }
            string answer = fault == null ? Envelope(method, ns, results) : Fault(fault);
            status = fault == null ? 200 : 500;
            Program.Log("soap", method + " " + string.Join(", ", args.Select(a => a.Key + "=" + a.Value)) + " -> " + (fault ?? string.Join(", ", results.Select(r => r.Key + "=" + Describe(r.Value)))));
            return answer;
        }

        #region ReportWebService
        private static bool Report(string method, Dictionary<string, string> args, List<KeyValuePair<string, object>> results)
        {
            switch (method)
            {
                case "AdminLogin":
                    string email = Decrypt(args, "email"), password = Decrypt(args, "password"), shopId = Decrypt(args, "shopId");
                    results.Add(Result(method, Store.Find("Admins", a => Store.Same(a["Email"], email) && (string)a["Password"] == password && Store.Same(a["ShopId"], shopId)) != null));
                    return true;
                case "GetBusinessId":
                    DateTime from = DateTime.Parse(Decrypt(args, "date1")), to = DateTime.Parse(Decrypt(args, "date2"));
                    string shop = Decrypt(args, "shopId");
                    var table = new DataTable("Table");
                    table.Columns.Add("ID", typeof(int));
                    table.Columns.Add("StartTime", typeof(DateTime));
                    table.Columns.Add("EndTime", typeof(DateTime));
                    foreach (var b in Store.List("Businesses").OfType<JObject>().Where(b => Store.Same(b["ShopId"], shop)))
                    {
                        DateTime start = (DateTime)b["StartTime"];
                        if (start >= from && start < to)
                        {
                            table.Rows.Add((int)b["ID"], start, b["EndTime"] == null || b["EndTime"].Type == JTokenType.Null ? (object)DBNull.Value : (DateTime)b["EndTime"]);
                        }
                    }
                    var ds = new DataSet("NewDataSet");
                    ds.Tables.Add(table);
                    results.Add(Result(method, ds));
                    return true;
                case "GetBusinessReportData":
                case "GetBusinessReportDataNew":
                    string businessId = Decrypt(args, "businessId"), shopOf = Decrypt(args, "shopId");
                    var business = Store.Find("Businesses", b => Store.Same(b["ID"], businessId) && Store.Same(b["ShopId"], shopOf));
                    var report = business == null ? null : business["Report"] as JObject;
                    var shopRow = Store.Find("Shops", s => Store.Same(s["Id"], shopOf));
                    var model = new List<KeyValuePair<string, object>>
                    {
                        Pair("StoreId", shopOf),
                        Pair("StoreName", shopRow == null ? null : (string)shopRow["Name"]),
                        Pair("StoreAddress", shopRow == null ? null : (string)shopRow["Address"]),
                        Pair("StorePhone", shopRow == null ? null : (string)shopRow["Phone"])
                    };
                    foreach (string name in new[] { "ServerNum", "ServerCost", "CustomerServed", "DepositNum", "DepositCost" })
                    {
                        model.Add(Pair(name, report == null ? null : (string)report[name]));
                    }
                    model.Add(Pair("DsData", report == null || report["DsData"] == null ? null : Store.ToDataSet(report["DsData"])));
                    results.Add(Result(method, model));
                    return true;
            }
            return false;
        }

        private static string Decrypt(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? EposLoader.Aes.AesDecrypt(value) : null;
        }
        #endregion

        #region AlertWebService
        private static bool Alert(string method, Dictionary<string, string> args, List<KeyValuePair<string, object>> results, Uri url)
        {
            string shopId = args.ContainsKey("ShopID") ? args["ShopID"] : (args.ContainsKey("shopid") ? args["shopid"] : null);
            string password = args.ContainsKey("shopPassWord") ? args["shopPassWord"] : null;
            bool passOk = Store.Find("Shops", s => Store.Same(s["Id"], shopId) && (string)s["Password"] == password) != null;
            string baseUrl = url.GetLeftPart(UriPartial.Authority) + "/";
            switch (method)
            {
                case "GetWebTime":
                    results.Add(Result(method, DateTime.Now));
                    return true;
                case "checkShopPWD":
                    results.Add(Result(method, passOk));
                    return true;
                case "GetCompleteList":
                    string prefix = args["prefixText"];
                    results.Add(Result(method, Store.List("Shops").OfType<JObject>().Select(s => (string)s["Name"])
                        .Where(n => n != null && n.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).Take(int.Parse(args["count"])).ToArray()));
                    return true;
                case "GetWebOrdersUrl":
                    // the web order file the back office holds for download
                    string orderFile = string.Format("WebOrder_{0}_{1}.xml", shopId, args["weborderid"]);
                    bool held = passOk && Program.FilesFolder != null && File.Exists(Path.Combine(Program.FilesFolder, orderFile));
                    results.Add(Result(method, held ? baseUrl + orderFile : ""));
                    return true;
                case "GetSyncDataSetUrl":
                    var sync = passOk ? Store.List("SyncData").OfType<JObject>().Where(s => Store.Same(s["ShopId"], shopId)).OrderBy(s => (int)s["ID"]).FirstOrDefault() : null;
                    results.Add(Result(method, sync == null ? "" : baseUrl + (string)sync["FileName"]));
                    results.Add(Pair("LastID", sync == null ? 0 : (int)sync["ID"]));
                    return true;
                case "DeleteDataSyncByLastID":
                    if (passOk)
                    {
                        int lastId = int.Parse(args["LastID"]);
                        foreach (var s in Store.List("SyncData").OfType<JObject>().Where(s => Store.Same(s["ShopId"], shopId) && (int)s["ID"] <= lastId).ToList())
                        {
                            s.Remove();
                        }
                        Store.Save();
                    }
                    return true;
                case "SyncRemoteFormLocal":
                    if (passOk)
                    {
                        Store.List("SyncUploads").Add(new JObject { ["ShopId"] = shopId, ["FileName"] = args["FileName"], ["LocalLastID"] = int.Parse(args["LocalLastID"]), ["Time"] = DateTime.Now });
                        Store.Save();
                    }
                    results.Add(Result(method, passOk));
                    return true;
                case "SendMailAddMessage":
                case "SendMessage":
                    if (passOk)
                    {
                        Store.List("Messages").Add(new JObject(new JProperty("Method", method), new JProperty("Time", DateTime.Now), args.Where(a => a.Key != "shopPassWord").Select(a => new JProperty(a.Key, a.Value))));
                        Store.Save();
                    }
                    return true;
                case "getVNCPosID":
                    var shop = Store.Find("Shops", s => Store.Same(s["Id"], shopId));
                    var pos = shop == null ? Enumerable.Empty<JObject>() : (shop["Pos"] ?? new JArray()).OfType<JObject>();
                    results.Add(Result(method, pos.Where(p => args["EposID"] == "0" || Store.Same(p["ID"], args["EposID"])).Select(p => (string)p["VNCID"]).ToArray()));
                    return true;
                case "getShopPos":
                    var rows = new JArray();
                    foreach (var s in Store.List("Shops").OfType<JObject>().Where(s => Store.Same(s["UserName"], args["userName"]) && (string)s["UserPassword"] == args["userPWD"]))
                    {
                        foreach (var p in (s["Pos"] ?? new JArray()).OfType<JObject>())
                        {
                            var row = new JObject { ["ShopID"] = s["Id"], ["ShopName"] = s["Name"] };
                            row.Merge(p);
                            rows.Add(row);
                        }
                    }
                    results.Add(Result(method, rows.Count == 0 ? new DataSet("NewDataSet") : Store.ToDataSet(new JObject { ["Table"] = rows })));
                    return true;
            }
            return false;
        }
        #endregion

        private static KeyValuePair<string, object> Result(string method, object value)
        {
            return Pair(method + "Result", value);
        }

        private static KeyValuePair<string, object> Pair(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }

        private static string Envelope(string method, string ns, List<KeyValuePair<string, object>> results)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("Body", SoapNs);
                w.WriteStartElement(method + "Response", ns);
                foreach (var r in results)
                {
                    WriteValue(w, r.Key, ns, r.Value);
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        private static void WriteValue(XmlWriter w, string name, string ns, object value)
        {
            if (value == null)
            {
                return;
            }
            w.WriteStartElement(name, ns);
            if (value is DataSet)
            {
                ((DataSet)value).AcceptChanges();
                ((IXmlSerializable)value).WriteXml(w);
            }
            else if (value is string[])
            {
                foreach (string s in (string[])value)
                {
                    w.WriteElementString("string", ns, s);
                }
            }
            else if (value is List<KeyValuePair<string, object>>)
            {
                foreach (var member in (List<KeyValuePair<string, object>>)value)
                {
                    WriteValue(w, member.Key, ns, member.Value);
                }
            }
            else if (value is DateTime)
            {
                w.WriteString(XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind));
            }
            else if (value is bool)
            {
                w.WriteString((bool)value ? "true" : "false");
            }
            else
            {
                w.WriteString(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
            w.WriteEndElement();
        }

        private static string Fault(string message)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault>" +
                   "<faultcode>soap:Client</faultcode><faultstring>" + System.Security.SecurityElement.Escape(message) +
                   "</faultstring><detail /></soap:Fault></soap:Body></soap:Envelope>";
        }

        private static string Describe(object value)
        {
            if (value is DataSet)
                return "DataSet(" + string.Join(",", ((DataSet)value).Tables.Cast<DataTable>().Select(t => t.TableName + ":" + t.Rows.Count)) + ")";
            if (value is string[])
                return "[" + string.Join(",", (string[])value) + "]";
            if (value is List<KeyValuePair<string, object>>)
                return "{" + string.Join(",", ((List<KeyValuePair<string, object>>)value).Select(m => m.Key + "=" + Describe(m.Value))) + "}";
            return Convert.ToString(value);
        }
    }
}
