/*
 * Adapts AD101DeviceForm to ITelMessage. The constructor creates the form, and IsSw initializes
 * the device through it. GetTelNum polls the number the form last captured, and FreeCID releases
 * the device. IsSw ignores its int argument.
 */
using System;
using System.Collections.Generic;

namespace TelMessage
{
    class AD101Device : ITelMessage
    {
        private AD101DeviceForm adForm;
        public AD101Device()
        {
            adForm = new AD101DeviceForm();
        }
        /// <summary>
        /// 获取设备数量
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            return adForm.GetCount();
        }

        /// <summary>
        /// Numbers already reported. A repeat clears this list so the number can be reported again
        /// later.
        /// </summary>
        private readonly List<string> _phoneList = new List<string>();

        /// <summary>
        /// 读取CallerId
        /// </summary>
        /// <returns></returns>
        public List<PhoneStatu> GetTelNum()
        {
            List<PhoneStatu> myPhoneStatus = new List<PhoneStatu>();
            string strphone = adForm.GetPhoneNumber;
            if (strphone == "")
                return myPhoneStatus;
            PhoneStatu myStatu = new PhoneStatu();
            myStatu.Id = adForm.PHONELINE;
            // Example: the form holds "555". The first poll returns "555" with the line state. The
            // second returns an empty number with hook status "0" and resets the form's number.
            // The third returns an empty list.
            if (_phoneList.Contains(strphone))//来电去重
            {
                _phoneList.Clear();
                adForm.GetPhoneNumber = "";
                myStatu.PhoneNum = "";
                myStatu.HookStatu = "0";
            }
            else
            {
                myStatu.PhoneNum = strphone;
                _phoneList.Add(strphone);
                myStatu.HookStatu = adForm.GetLineState(adForm.PHONELINE).ToString();
            }
            myStatu.IsRing = false;
            myPhoneStatus.Add(myStatu);
            return myPhoneStatus;
        }
        /// <summary>
        /// 是否能监听
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsSw(int type)
        {
            return adForm.InitDevice();
        }
        /// <summary>
        /// 释放
        /// </summary>
        public void FreeCID()
        {
            adForm.FreeCID();
        }
    }
}
