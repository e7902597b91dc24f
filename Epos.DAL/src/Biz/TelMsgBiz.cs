/*
 * Wraps the TelMsg caller-ID device library using settings from GlobalConfig row 68, read once in
 * the constructor. The device type name from that row selects the TelMsg implementation and also
 * decides which argument IsSw passes. The other device methods forward to that same TelMsg
 * instance. WriteLog appends entries to a local text file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using TelMessage;

namespace Epos.DAL.Biz
{
    public class TelMsgBiz
    {
        /// 通话类型
        private readonly int _callerType;
        private readonly TelMsg _tm;
        public readonly string _typeName;
        private readonly int _port;
        public TelMsgBiz()
        {
            // IntFlag holds the caller type, TextFlag the device type name and FloatFlag the port,
            // which defaults to 0 when DBNull. Convert.ToInt16 throws for values outside the Int16
            // range.
            _callerType = Convert.ToInt16(LocalBean.Gc(68, "IntFlag"));
            _typeName = LocalBean.Gc(68, "TextFlag").ToString();
            _port = LocalBean.Gc(68, "FloatFlag").Equals(DBNull.Value) ? 0 : Convert.ToInt32(LocalBean.Gc(68, "FloatFlag"));
            _tm = new TelMsg(_typeName);
        }

        /// <summary>
        /// 返回是否是sw
        /// </summary>
        /// <returns></returns>
        public bool IsSw()
        {
            bool flag = false;
            // RlRecoder2 passes the caller type, CIDBuddyDevice passes the port, and the AD101,
            // AD800 and AD102 devices pass 0. Any other type name returns false.
            switch (_typeName)
            {
                case "RlRecoder2":
                    flag = _tm != null && _tm.IsSw(_callerType);
                    break;
                case "CIDBuddyDevice":
                    flag = _tm != null && _tm.IsSw(_port);
                    break;
                case "AD101Device":
                    flag = _tm != null && _tm.IsSw(0);
                    break;
                case "AD800Device":
                    flag = _tm != null && _tm.IsSw(0);
                    break;
                case "AD102Device":
                    flag = _tm != null && _tm.IsSw(0);
                    break;
            }
            return flag;
        }

        /// <summary>
        /// USB话机数量
        /// </summary>
        /// <returns></returns>
        public int UsbTelCount()
        {
            if (_tm == null)
            {
                return 0;
            }
            return _tm.UsbTelCount();
        }

        public IList<PhoneStatu> GetTelNum()
        {
            if (_tm == null)
            {
                return null;
            }
            return _tm.GetTelNum();
        }

        public void FreeCID()
        {
            _tm.FreeCID();
        }

        public void WriteLog(string log)
        {
            try
            {
                // Appends to message.log in the process's current directory as UTF-16 text: a
                // timestamp line, the entry, then a blank line. Any failure is swallowed, so
                // logging never throws.
                using (StreamWriter sw = new StreamWriter("message.log", true, Encoding.Unicode))
                {
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(log);
                    sw.WriteLine();
                }
            }
            catch
            {
            }
        }
    }
}
