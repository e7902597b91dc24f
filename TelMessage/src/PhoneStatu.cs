namespace TelMessage
{
    /// <summary>
    /// One polled caller-ID result. HookStatu is a string: CIDBuddyDevice uses "1" for a new number
    /// and "0" for the follow-up that clears it.
    /// </summary>
    public struct PhoneStatu
    {
        public int Id;
        public bool IsRing;
        public string PhoneNum;
        public string HookStatu;
    }

    /// <summary>
    /// Device timing and voltage settings. Each field is a full int even though the listed ranges
    /// fit in a byte.
    /// </summary>
    public struct AD101DEVICEPARAMETER
    {
        public int nRingOn;        // 0-0xFF	振铃线电压开通	2秒 ：0XFF 
        public int nRingOff;       // 0-0xFF	振铃线电压关闭  3秒 ：0XFF 
        public int nHookOn;        // 0-0xFF	摘机线电压开通  2秒 ：0x60
        public int nHookOff;       // 0-0xFF	挂机线电压关闭  2秒 ：0x60
        public int nStopCID;       // 7-0x30
        public int nNoLine;        // 从第一个无线的开始累计
    }

    public struct AD102DevicePARAMETER
    {
        public int nRingOn;        // 0-0xFF	振铃线电压开通	2秒 ：0XFF 
        public int nRingOff;       // 0-0xFF	振铃线电压关闭  3秒 ：0XFF 
        public int nHookOn;        // 0-0xFF	摘机线电压开通  2秒 ：0x60
        public int nHookOff;       // 0-0xFF	挂机线电压关闭  2秒 ：0x60
        public int nStopCID;       // 7-0x30
        public int nNoLine;        // 从第一个无线的开始累计
    }
}
