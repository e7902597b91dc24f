using System;

namespace Epos.DAL.Common
{
    /// <summary>
    /// 可設超時（秒）的 WebClient
    /// </summary>
    public class WebClientQuick : System.Net.WebClient
    {
        int _timeOut = 10;
        public int Timeout
        {
            get { return _timeOut; }
            set { _timeOut = value > 0 ? value : 10; }
        }
        protected override System.Net.WebRequest GetWebRequest(Uri address)
        {
            var result = (System.Net.HttpWebRequest)base.GetWebRequest(address);
            if (result == null)
            {
                return result;
            }
            result.Timeout = 1000 * Timeout;
            result.ReadWriteTimeout = 1000 * Timeout;
            return result;
        }
    }
}
