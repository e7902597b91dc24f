/*
 * Wraps native RLRecoder.dll calls to read caller-ID numbers and hook state for each phone line.
 * IsSw starts the library and sets a type. GetTelNum then polls every line the library reports. It
 * turns each 16-byte caller-ID buffer into a string and records it in a shared list, so a number
 * repeated on a later line in the same poll is blanked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace TelMessage
{
    internal class RlRecoder2 : ITelMessage
    {

        /// <summary>
        /// Holds the numbers seen in the current GetTelNum call. It is cleared at the start of each
        /// call, so duplicates are caught only within one poll.
        /// </summary>
        private readonly List<string> _phoneList = new List<string>();
        [DllImport("RLRecoder.dll")]
        static extern bool SW_Init();

        [DllImport("RLRecoder.dll")]
        static extern int SW_GetCount();

        [DllImport("RLRecoder.dll")]
        static extern int SW_CheckOffHook(int i);

        [DllImport("RLRecoder.dll")]
        static extern int SW_ReceiveCID(int i, [Out] byte[] c);

        [DllImport("RLRecoder.dll")]
        static extern int SW_SetType(int i);

        public int GetCount()
        {
            return SW_GetCount();
        }

        public List<PhoneStatu> GetTelNum()
        {
            var telCount = SW_GetCount();
            _phoneList.Clear();
            var phoneList = new List<PhoneStatu>();
            for (int i = 0; i < telCount; i ++)
            {
                var ps = new PhoneStatu();
                byte[] Buffer = new byte[16];
                var sb = new StringBuilder();
                // Each byte becomes one char, including any zero bytes left in the buffer. A short
                // number therefore carries that padding in its string.
                if (SW_ReceiveCID(i, Buffer) > 0)
                {
                    foreach (var b in Buffer)
                    {
                        var c = (char)b;
                        sb.Append(c);
                    }
                }
                ps.Id = i;
                var newphone = sb.ToString();
                if(newphone.Length != 0 && _phoneList.Contains(newphone))
                {
                    ps.PhoneNum = "";
                    ps.HookStatu = "0";
                }
                else
                {
                        
                    ps.PhoneNum = newphone;
                    _phoneList.Add(newphone);
                    ps.HookStatu = SW_CheckOffHook(i).ToString();
                }
                ps.IsRing = false;
                phoneList.Add(ps);
            }
            return phoneList;
        }

        public bool IsSw(int type)
        {
            // Any exception from the native calls, such as the DLL failing to load, is caught and
            // returns false.
            try
            {
               var result = SW_Init();
               if (result)
               {
                   SW_SetType(Convert.ToInt32(type));
               }
                return result;
            }
            catch
            {
               return false;
            }
        }

        public void FreeCID()
        {
        }
    }
}
