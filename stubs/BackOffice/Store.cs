// Stand-in for the vendor's back-office database: what the servers hold (cards, coupons, customers, orders, ...), in one JSON file.
using System;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    /// <summary>
    /// The lists the back office holds, by name ("Cards", "Coupons", ...); changes are written back to the file.
    /// Shop payment, registration and POS lock are not kept here: no file can set them.
    /// </summary>
    public static class Store
    {
        public static readonly object Lock = new object();
        private static string _path;
        private static JObject _root = new JObject();

        public static void Load(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                _root = JObject.Parse(File.ReadAllText(path));
            }
        }

        public static JArray List(string name)
        {
            var list = _root[name] as JArray;
            if (list == null)
            {
                list = new JArray();
                _root[name] = list;
            }
            return list;
        }

        public static void Save()
        {
            if (_path != null)
            {
                File.WriteAllText(_path, _root.ToString());
            }
        }

        public static JObject Find(string name, Func<JObject, bool> match)
        {
            return List(name).OfType<JObject>().FirstOrDefault(match);
        }

        public static bool Same(JToken token, object value)
        {
            return token != null && string.Equals(token.ToString().Trim(), Convert.ToString(value).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Tables held as {"Table":[{row},...],...} become a DataSet (column types from the values).
        /// </summary>
        public static DataSet ToDataSet(JToken tables)
        {
            if (tables == null || !tables.HasValues)
            {
                return new DataSet("NewDataSet");
            }
            var ds = JsonConvert.DeserializeObject<DataSet>(tables.ToString());
            ds.DataSetName = "NewDataSet";
            return ds;
        }

        public static string ShopName(object shopId)
        {
            var shop = Find("Shops", s => Same(s["Id"], shopId));
            return shop == null ? Convert.ToString(shopId) : (string)shop["Name"];
        }
    }
}
