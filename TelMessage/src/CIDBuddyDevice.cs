/*
 * Adapts CIDBuddyForm to ITelMessage as a single caller-ID line, always reported as Id 0 with
 * IsRing false, by polling the number the form stores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelMessage
{
    internal class CIDBuddyDevice : ITelMessage
    {
        private CIDBuddyForm cidForm;
        private readonly List<string> _phoneList = new List<string>();
        public CIDBuddyDevice()
        {
            cidForm = new CIDBuddyForm();
        }

        public int GetCount()
        {
            return 1;
        }

        /// <summary>
        /// Each number is reported twice: the first poll gives it with HookStatu "1", and the next
        /// poll with the same number gives an empty PhoneNum with "0" and clears both stores; for
        /// example "123" yields ("123","1"), then ("","0"), then an empty list.
        /// </summary>
        public List<PhoneStatu> GetTelNum()
        {
            List<PhoneStatu> phoneList = new List<PhoneStatu>();
            var newphone = cidForm.GetPhoneNumber;
            if (newphone != "")
            {
                PhoneStatu ps;
                ps.Id = 0;
                if (_phoneList.Contains(newphone))
                {
                    _phoneList.Clear();
                    cidForm.GetPhoneNumber = "";
                    ps.PhoneNum = "";
                    ps.HookStatu = "0";
                }
                else
                {                        
                    ps.PhoneNum = newphone;
                    _phoneList.Add(newphone);
                    ps.HookStatu = "1";
                }
                ps.IsRing = false;
                phoneList.Add(ps);
            }
            return phoneList;
        }

        public bool IsSw(int type)
        {
            return cidForm.InitDevice(type);
        }

        public void FreeCID()
        {
            cidForm.FreeCID();
        }
    }
}
