/*
 * Looks up street data for a UK postcode by POSTing the form fields OperaType=GetStreetByPostcode
 * and postcode to Common.BonusApiUrl. It returns the reply body decoded as UTF-8, without parsing
 * it.
 */
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Text;
using Epos.DAL.Bean;
using Epos.DAL.Common;

namespace Epos.DAL.Biz
{
    public static class UK_PostcodeBiz
    {
        public static string GetUK_StreetByPostcode(string postcode)
        {
            try
            {
                byte[] result;
                using (WebClient wc = new WebClient())
                {
                    NameValueCollection data;

                    NameValueCollection collection = new NameValueCollection();
                    collection.Add("OperaType", "GetStreetByPostcode");
                    collection.Add("postcode", postcode);
                    data = collection;
                    result = wc.UploadValues(Common.Common.BonusApiUrl, "POST", data);
                }
                {
                    string str = Encoding.UTF8.GetString(result);
                    return str;
                }
            }
            catch
            {
                // Any failure, including network errors and HTTP error statuses raised as
                // WebException, returns an empty string, so callers cannot tell a failure from an
                // empty reply.
                return "";
            }
        }
    }
}
