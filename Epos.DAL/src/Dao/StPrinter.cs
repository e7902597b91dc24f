namespace Epos.DAL.Dao
{
    /// <summary>
    /// 物理打印机
    /// </summary>
    public struct StPrinter
    {
        public string Name;//Windows 打印机名
        public string PrinterIp;//所在Pos的IP
        public int PosId;
        public bool IsPos;
        public bool IsLabelPrinter;//标签打印机
    }
}
