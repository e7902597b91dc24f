namespace Epos.DAL.Dao
{
    /// <summary>
    /// Plain field bag; flags start false, oType zero, strings null.
    /// </summary>
    public class OtModel
    {
        public bool otm = false;    //类型

        public bool isEnable = false;   //是否启用
        public int oType = 0;   //类型
        public string otArea;  //区域
        public string closeStr;    //Close标志
    }
}
