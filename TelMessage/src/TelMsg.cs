/*
 * Chooses a caller-ID backend at runtime by class name in the TelMessage namespace and forwards
 * each call to it through ITelMessage.
 */
using System;
using System.Collections.Generic;

namespace TelMessage
{
    internal interface ITelMessage
    {
        int GetCount();
        List<PhoneStatu> GetTelNum();
        bool IsSw(int type);
        void FreeCID();
    }


    public class TelMsg
    {
        private ITelMessage _itm;

        public TelMsg(string typeName)
        {
            Create(typeName);
        }

        private void Create(string typeName)
        {
            // For "CIDBuddyDevice" this resolves TelMessage.CIDBuddyDevice; an unknown name leaves
            // Type.GetType null, so the constructor throws.
            _itm = (ITelMessage)Activator.CreateInstance(Type.GetType("TelMessage." + typeName));
        }

        public int UsbTelCount()
        {
            return _itm?.GetCount() ?? 0;
        }

        public bool IsSw(int type)
        {
            return _itm != null && _itm.IsSw(type);
        }

        public List<PhoneStatu> GetTelNum()        
        {
            return _itm?.GetTelNum();
        }

        public void FreeCID()
        {
            _itm.FreeCID();
        }
    }
}
