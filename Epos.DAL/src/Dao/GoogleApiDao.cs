using System;
using System.Collections.Generic;
using Epos.DAL.Bean;
using Newtonsoft.Json;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// 地址联想与送餐距离（后台 WebAPI 的 GetSuggestionAddress，以店铺坐标 GlobalConfig 25/26 为中心）
    /// </summary>
    public class GoogleApiDao
    {
        /// <summary>
        /// 输入的地址或邮编
        /// </summary>
        public string InputAdd { get; set; }

        /// <summary>
        /// 联想地址
        /// </summary>
        /// <returns></returns>
        public List<AddressModel> GetSuggestionAdd()
        {
            var request = new RequestModel
            {
                text = InputAdd,
                latitude = Common.Common.ToDecimal(LocalBean.Gc(25, "TextFlag")),
                longitude = Common.Common.ToDecimal(LocalBean.Gc(26, "TextFlag"))
            };
            var result = Common.Common.WebRequest("GetSuggestionAddress", JsonConvert.SerializeObject(request), Common.Common.BackOfficeUrl + "WebAPI/WebAPI.ashx");
            if (result.IntResult != 2)
            {
                return new List<AddressModel>();
            }
            try
            {
                var response = JsonConvert.DeserializeObject<ResponseModel>(result.StrResult);
                return response != null && response.data != null ? response.data : new List<AddressModel>();
            }
            catch (Exception ex)
            {
                Common.Common.SaveLogicText(1, "GetSuggestionAdd:" + ex.Message + "\n" + result.StrResult, true);
                return new List<AddressModel>();
            }
        }

        /// <summary>
        /// 店铺到输入地址的距离（英里），找不到地址为 0
        /// </summary>
        /// <returns></returns>
        public decimal GetGooleDistanceValue()
        {
            var list = GetSuggestionAdd();
            if (list.Count == 0)
            {
                return 0;
            }
            var lat1 = (double)Common.Common.ToDecimal(LocalBean.Gc(25, "TextFlag")) * Math.PI / 180;
            var lng1 = (double)Common.Common.ToDecimal(LocalBean.Gc(26, "TextFlag")) * Math.PI / 180;
            var lat2 = (double)list[0].latitude * Math.PI / 180;
            var lng2 = (double)list[0].longitude * Math.PI / 180;
            var a = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin((lng2 - lng1) / 2), 2);
            return Math.Round((decimal)(3958.8 * 2 * Math.Asin(Math.Sqrt(a))), 2);
        }
    }
}
