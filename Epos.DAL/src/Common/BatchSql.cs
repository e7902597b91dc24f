using System.Data.SqlClient;
using System.Data;

namespace Epos.DAL.Common
{
    /// <summary>
    /// 批量 SQL 执行的模型类。
    /// </summary>
    class BatchSql
    {
        /// <summary>
        /// SQL 文本。
        /// </summary>
        public string SqlText
        {
            set;
            get;
        }

        /// <summary>
        /// SQL 类型。
        /// </summary>
        public CommandType SqlType
        {
            set { this._sqlType = value; }
            get { return this._sqlType; }
        }

        /// <summary>
        /// SQL 参数。
        /// </summary>
        public SqlParameter[] Sp
        {
            // Sp, InSp and InValue start as null; this class never creates empty arrays for them.
            set;
            get;
        }

        /// <summary>
        /// SQL 参数。其值由 <see cref="InValue"/> 中的各组数据提供。
        /// </summary>
        public SqlParameter[] InSp
        {
            set;
            get;
        }

        /// <summary>
        /// 对应 <see cref="InSp"/> 中 Parameter 的值。其中每个元素为一组参数的值。
        /// </summary>
        public int[][] InValue
        {
            // Each value is an int, so only integer parameter values can come from here.
            set;
            get;
        }

        /// <summary>
        /// 是否传出参数。
        /// </summary>
        public bool IsOut
        {
            set;
            get;
        }

        /// <summary>
        /// 是否传出结果集。
        /// </summary>
        public bool IsResult
        {
            set;
            get;
        }

        /// <summary>
        /// SqlType starts as CommandType.Text, so callers only set it for other command types.
        /// </summary>
        private CommandType _sqlType = CommandType.Text;
    }
}
