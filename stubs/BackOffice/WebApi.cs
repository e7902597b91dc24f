// Stand-in for the vendor's back-office web API (WebAPI.ashx, Recharge.ashx, ReOrder.ashx, PosVersion.ashx, update status, UK postcode lookup): form posts OperaType/Data as Common.WebRequest sends them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class WebApi
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly Random Rnd = new Random();

        /// <summary>shops set paid by a test's own call (POST /test/paid); every other shop is unpaid</summary>
        private static readonly HashSet<string> PaidShops = new HashSet<string>();
        /// <summary>the day the back office first billed each shop</summary>
        private static readonly Dictionary<string, DateTime> DebtDates = new Dictionary<string, DateTime>();
        /// <summary>verify codes handed out by RequestVerifyCode, used once by RechargeByPos/BindCard</summary>
        private static readonly HashSet<string> VerifyCodes = new HashSet<string>();
        private static readonly Dictionary<string, string> ShopUseDates = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> ShopOffline = new Dictionary<string, string>();

        public static string Handle(string path, Dictionary<string, string> form)
        {
            string operaType;
            form.TryGetValue("OperaType", out operaType);
            string data;
            form.TryGetValue("Data", out data);
            string page = path.ToLower();
            string answer;
            lock (Store.Lock)
            {
                if (page.StartsWith("/test/"))
                    answer = TestControl(page, data);
                else if (operaType == "GetStreetByPostcode")
                    answer = GetStreetByPostcode(form.ContainsKey("postcode") ? form["postcode"] : "");
                else if (page.EndsWith("webapi/webapi.ashx"))
                    answer = WebApiAshx(operaType, data, form);
                else if (page.EndsWith("webapi/recharge.ashx"))
                    answer = Recharge(operaType, data);
                else if (page.EndsWith("webapi/reorder.ashx"))
                    answer = ReOrder(operaType, data);
                else if (page.EndsWith("webapi/posversion.ashx") && operaType == "GetPosStatus")
                    answer = "1"; // the POS lock: always locked
                else if (operaType == "GetShopUpdateStatus")
                    answer = HasUpdateFiles() ? "1" : "2";
                else
                    answer = "Unknown OperaType";
            }
            Program.Log("web", path + " " + string.Join("&", form.Select(f => f.Key + "=" + f.Value)) + " -> " + Program.Short(answer));
            return answer;
        }

        /// <summary>
        /// Test-only control: POST /test/paid (Data=shopId, or all shops) marks the shop paid, /test/unpaid undoes it.
        /// The POS never calls it.
        /// </summary>
        private static string TestControl(string page, string shopId)
        {
            string key = string.IsNullOrEmpty(shopId) ? "*" : shopId;
            if (page == "/test/paid")
                PaidShops.Add(key);
            else if (page == "/test/unpaid")
                PaidShops.Remove(key);
            else
                return "Unknown control";
            return "1";
        }

        private static string WebApiAshx(string operaType, string data, Dictionary<string, string> form)
        {
            switch (operaType)
            {
                case "GetShopStatus":
                    return GetShopStatus(data);
                case "GetShopRegisterStatus":
                    // the licence server: registration is always refused
                    return JsonConvert.SerializeObject(new { Id = ToInt(data), RegisterStatus = 0, RegisterDate = DateTime.Now.ToString("yyyy-MM-dd"), HolderName = "" });
                case "UpdateShopUsePosDate":
                    ShopUseDates[data ?? ""] = DateTime.Now.ToString(TimeFormat);
                    return "1";
                case "GoOffline":
                case "BackOnline":
                    // ShopDao posts shopId, typeId, mins as the values after OperaType
                    var values = form.Where(f => !f.Key.Equals("OperaType", StringComparison.OrdinalIgnoreCase)).Select(f => f.Value).ToList();
                    string key = string.Join("|", values.Take(2));
                    if (operaType == "BackOnline")
                    {
                        ShopOffline.Remove(key);
                        return "1;;";
                    }
                    int mins = values.Count > 2 ? ToInt(values[2]) : 0;
                    ShopOffline[key] = mins < 0 ? "ever" : DateTime.Now.AddMinutes(mins).ToString(TimeFormat);
                    return "1;;" + ShopOffline[key];
                case "SendVerifyCode":
                    // the code goes to the user by mail/SMS: here to the log
                    Program.Log("web", "verify code for " + data + ": " + NewCode());
                    return "1";
                case "GetCouponsPos":
                    return GetCouponsPos(JObject.Parse(data));
                case "UseCouponFromPos":
                    return UseCoupon(data);
                case "GetAdvertising":
                    return new JArray(Store.List("Advertisings").OfType<JObject>()
                        .Where(a => (bool?)a["IsUse"] != false && InTime(a["StartTime"], a["EndTime"]))).ToString(Formatting.None);
                case "GetAddService":
                    return new JArray(Store.List("AddServices").OfType<JObject>().Where(a => Store.Same(a["ShopId"], data))).ToString(Formatting.None);
                case "GetBills":
                    // the shop's invoices (BillPosModel) as InvoiceDao.GetBills' caller deserializes them
                    return new JArray(Store.List("Bills").OfType<JObject>().Where(b => Store.Same(b["ShopID"], data))).ToString(Formatting.None);
                case "GetSuggestionAddress":
                    return GetSuggestionAddress(JObject.Parse(data ?? "{}"));
            }
            return "Unknown OperaType";
        }

        private static string GetShopStatus(string shopId)
        {
            shopId = shopId ?? "";
            if (PaidShops.Contains(shopId) || PaidShops.Contains("*"))
            {
                return JsonConvert.SerializeObject(new { Status = 0, DebtAmount = 0m, DebtDate = DateTime.Now, DebtDateStr = DateTime.Now.ToString(TimeFormat), AddDays = 0 });
            }
            if (!DebtDates.ContainsKey(shopId))
            {
                DebtDates[shopId] = DateTime.Now;
            }
            DateTime debtDate = DebtDates[shopId];
            return JsonConvert.SerializeObject(new { Status = 1, DebtAmount = 0m, DebtDate = debtDate, DebtDateStr = debtDate.ToString(TimeFormat), AddDays = 0 });
        }

        #region coupons
        /// <summary>
        /// SearchType 1 mobile phone, 2 coupon code, 3 email; Filter 1 available, 2 unavailable, 3 both.
        /// </summary>
        private static string GetCouponsPos(JObject cpim)
        {
            int searchType = (int?)cpim["SearchType"] ?? 0;
            string searchStr = (string)cpim["SearchStr"] ?? "";
            int filter = (int?)cpim["Filter"] ?? 1;
            JObject customer = null;
            IEnumerable<JObject> coupons;
            if (searchType == 2)
            {
                coupons = Store.List("Coupons").OfType<JObject>().Where(c => CodeKey((string)c["Code"]) == CodeKey(searchStr));
            }
            else
            {
                customer = Store.Find("Customers", c => Store.Same(searchType == 1 ? c["Phone"] : c["Email"], searchStr));
                coupons = customer == null
                    ? Enumerable.Empty<JObject>()
                    : Store.List("Coupons").OfType<JObject>().Where(c => Store.Same(c["CustomerId"], customer["Id"]));
            }
            var list = coupons.Where(c => ForShop(c, cpim["ShopId"]))
                .Where(c => IsAvailable(c) ? (filter & 1) != 0 : (filter & 2) != 0).ToList();
            string resultStr = customer == null && searchType != 2 ? "Customer not found." : (list.Count == 0 ? "No coupon found." : "");
            var result = new JObject
            {
                ["Re"] = 1,
                ["ResultStr"] = resultStr,
                ["CpList"] = new JArray(list),
                ["Cpim"] = cpim,
                ["Cm"] = customer ?? new JObject { ["Id"] = 0 }
            };
            return result.ToString(Formatting.None);
        }

        private static string UseCoupon(string cpEtyId)
        {
            var coupon = Store.Find("Coupons", c => Store.Same(c["CpEtyId"], cpEtyId));
            if (coupon == null || !IsAvailable(coupon))
            {
                return "0";
            }
            coupon["RealCusUseCount"] = ((int?)coupon["RealCusUseCount"] ?? 0) + 1;
            foreach (var same in Store.List("Coupons").OfType<JObject>().Where(c => Store.Same(c["CouponId"], coupon["CouponId"])))
            {
                same["RealTotalCount"] = ((int?)same["RealTotalCount"] ?? 0) + 1;
            }
            Store.Save();
            return "1";
        }

        private static bool IsAvailable(JObject c)
        {
            int cusLimit = (int?)c["CusUseLimit"] ?? 0, totalLimit = (int?)c["TotalLimit"] ?? 0;
            return (bool?)c["Enabled"] == true && InTime(c["StartDate"], c["EndDate"])
                   && (cusLimit <= 0 || ((int?)c["RealCusUseCount"] ?? 0) < cusLimit)
                   && (totalLimit <= 0 || ((int?)c["RealTotalCount"] ?? 0) < totalLimit);
        }

        private static bool ForShop(JObject c, JToken shopId)
        {
            var shops = c["Shops"] as JArray;
            return shops == null || shops.Count == 0 || shops.Any(s => Store.Same(s["Id"], shopId));
        }

        private static string CodeKey(string code)
        {
            return (code ?? "").Trim().ToLower().Replace("0", "o");
        }
        #endregion

        #region recharge cards
        /// <summary>
        /// Data is UrlEncode(AesEncrypt(JSON RechargeModel)); the answer is plain JSON (BaseResult, CardCodeList, CardLogList).
        /// Card Value is in pence; RechargeByPos with Value >= 0 tops the card up to Value, with Value &lt; 0 spends it.
        /// </summary>
        private static string Recharge(string operaType, string data)
        {
            string json = EposLoader.Aes.AesDecrypt(WebUtility.UrlDecode(data ?? ""));
            if (json == null)
            {
                return JsonConvert.SerializeObject(new { ErrorMsg = "Invalid data" });
            }
            Program.Log("web", "Recharge.ashx " + operaType + " data: " + json);
            var rm = JObject.Parse(json);
            string code = (string)rm["Code"];
            switch (operaType)
            {
                case "RequestVerifyCode":
                    string verifyCode = NewCode();
                    VerifyCodes.Add(verifyCode);
                    return JsonConvert.SerializeObject(new { ErrorMsg = verifyCode });
                case "GetCardByCode":
                    return CardList(c => Store.Same(c["Code"], code) && !string.IsNullOrEmpty((string)c["Phone"]));
                case "GetCardByNCode":
                    return CardList(c => Store.Same(c["NCode"], code));
                case "GetCardByPhone":
                    return CardList(c => Store.Same(c["Phone"], (string)rm["Phone"]));
                case "GetCardLog":
                    var logCard = FindCard(code);
                    return new JObject { ["ErrorMsg"] = logCard == null ? "Card not found" : "", ["List"] = logCard == null ? new JArray() : (logCard["Log"] ?? new JArray()) }.ToString(Formatting.None);
                case "BindCard":
                case "RechargeByPos":
                    return JsonConvert.SerializeObject(new { ErrorMsg = ChangeCard(operaType, rm) });
            }
            return JsonConvert.SerializeObject(new { ErrorMsg = "Unknown OperaType" });
        }

        private static string ChangeCard(string operaType, JObject rm)
        {
            if (!VerifyCodes.Remove((string)rm["VerifyCode"] ?? ""))
            {
                return "Invalid verify code";
            }
            var card = FindCard((string)rm["Code"]);
            if (card == null)
            {
                return "Card not found";
            }
            bool bound = !string.IsNullOrEmpty((string)card["Phone"]);
            int type;
            decimal logValue;
            if (operaType == "BindCard")
            {
                if (bound)
                {
                    return "Card already bound";
                }
                card["Phone"] = rm["Phone"];
                type = 4;
                logValue = 0;
            }
            else
            {
                if (!bound)
                {
                    return "Card not activated";
                }
                int value = (int?)rm["Value"] ?? 0;
                int balance = (int?)card["Value"] ?? 0;
                if (value >= 0)
                {
                    card["Value"] = value;
                    type = 1;
                }
                else
                {
                    if (balance + value < 0)
                    {
                        return "Insufficient balance";
                    }
                    card["Value"] = balance + value;
                    type = 2;
                }
                logValue = value / 100m;
            }
            if (!(card["Log"] is JArray))
            {
                card["Log"] = new JArray();
            }
            ((JArray)card["Log"]).Add(new JObject
            {
                ["Time"] = DateTime.Now,
                ["OperatorName"] = Store.ShopName(rm["ShopId"]),
                ["Value"] = logValue,
                ["StaffId"] = rm["StaffId"],
                ["ShopId"] = rm["ShopId"],
                ["Type"] = type
            });
            Store.Save();
            return "";
        }

        private static JObject FindCard(string code)
        {
            return Store.Find("Cards", c => Store.Same(c["Code"], code) || Store.Same(c["NCode"], code));
        }

        private static string CardList(Func<JObject, bool> match)
        {
            var list = new JArray(Store.List("Cards").OfType<JObject>().Where(match)
                .Select(c => new JObject { ["Code"] = c["Code"], ["Phone"] = c["Phone"], ["Value"] = c["Value"], ["NCode"] = c["NCode"] }));
            return new JObject { ["ErrorMsg"] = "", ["CodeList"] = list }.ToString(Formatting.None);
        }
        #endregion

        /// <summary>
        /// Customers' past orders, answered as DataSet XML with its schema (for Common.WebRequestDataSet).
        /// GetCustomerOrder: "customerId|shopId"; GetCustomerOrderDetailAll: "shopId|orderId"; GetCustomerOrderDetailNew3: "shopId|orderId|language".
        /// </summary>
        private static string ReOrder(string operaType, string data)
        {
            string[] p = (data ?? "").Split('|');
            var orders = Store.List("CustomerOrders").OfType<JObject>();
            DataSet ds;
            switch (operaType)
            {
                case "GetCustomerOrder":
                    var rows = new JArray(orders.Where(o => Store.Same(o["CustomerId"], p[0]) && p.Length > 1 && Store.Same(o["ShopId"], p[1]))
                        .Select(o => o["Order"]).Reverse());
                    ds = rows.Count == 0 ? EmptyTable() : Store.ToDataSet(new JObject { ["Table"] = rows });
                    break;
                case "GetCustomerOrderDetailAll":
                case "GetCustomerOrderDetailNew3":
                    var order = orders.FirstOrDefault(o => Store.Same(o["ShopId"], p[0]) && p.Length > 1 && o["Order"] != null && Store.Same(o["Order"]["ID"], p[1]));
                    ds = Store.ToDataSet(order == null ? null : (operaType == "GetCustomerOrderDetailNew3" ? order["DetailNew3"] ?? order["Detail"] : order["Detail"]));
                    break;
                default:
                    return "Unknown OperaType";
            }
            var writer = new StringWriter();
            ds.WriteXml(writer, XmlWriteMode.WriteSchema);
            return writer.ToString();
        }

        private static DataSet EmptyTable()
        {
            var ds = new DataSet("NewDataSet");
            ds.Tables.Add("Table").Columns.Add("ID", typeof(int));
            return ds;
        }

        /// <summary>
        /// One line per address: BuildingNumber$SubBuildingName$BuildingName$DepartmentName$OrganisationName$Street$PostTown$Postcode.
        /// </summary>
        private static string GetStreetByPostcode(string postcode)
        {
            string key = postcode.Replace(" ", "").ToUpper();
            string[] fields = { "BuildingNumber", "SubBuildingName", "BuildingName", "DepartmentName", "OrganisationName", "Street", "PostTown", "Postcode" };
            return string.Join("\n", Store.List("Addresses").OfType<JObject>()
                .Where(a => ((string)a["Postcode"] ?? "").Replace(" ", "").ToUpper() == key)
                .Select(a => string.Join("$", fields.Select(f => (string)a[f] ?? ""))));
        }

        /// <summary>
        /// Addresses whose text holds the typed text (spaces and case aside), as GoogleApiDao parses them:
        /// {code, msg, data:[{address, latitude, longitude}]}.
        /// </summary>
        private static string GetSuggestionAddress(JObject request)
        {
            string key = Squeeze((string)request["text"]);
            var data = new JArray(Store.List("Addresses").OfType<JObject>()
                .Select(a => new
                {
                    Text = string.Join(", ", new[] { (string)a["SubBuildingName"], (string)a["BuildingName"], ((string)a["BuildingNumber"] + " " + (string)a["Street"]).Trim(),
                        (string)a["PostTown"], (string)a["Postcode"] }.Where(v => !string.IsNullOrEmpty(v))),
                    Address = a
                })
                .Where(a => key.Length > 0 && Squeeze(a.Text).Contains(key))
                .Select(a => new JObject
                {
                    ["address"] = a.Text,
                    ["latitude"] = a.Address["Latitude"] ?? 0,
                    ["longitude"] = a.Address["Longitude"] ?? 0
                }));
            return new JObject { ["code"] = 0, ["msg"] = data.Count == 0 ? "No address found." : "", ["data"] = data }.ToString(Formatting.None);
        }

        private static string Squeeze(string s)
        {
            return (s ?? "").Replace(" ", "").Replace(",", "").ToUpperInvariant();
        }

        private static bool HasUpdateFiles()
        {
            return Program.FilesFolder != null && Directory.Exists(Program.FilesFolder) && Directory.EnumerateFiles(Program.FilesFolder).Any();
        }

        private static bool InTime(JToken start, JToken end)
        {
            DateTime now = DateTime.Now;
            return (start == null || start.Type == JTokenType.Null || (DateTime)start <= now) && (end == null || end.Type == JTokenType.Null || (DateTime)end >= now);
        }

        private static string NewCode()
        {
            return Rnd.Next(100000, 1000000).ToString(CultureInfo.InvariantCulture);
        }

        private static int ToInt(string s)
        {
            int i;
            int.TryParse(s, out i);
            return i;
        }
    }
}
