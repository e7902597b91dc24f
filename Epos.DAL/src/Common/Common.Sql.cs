using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Epos.DAL.Common
{
    /// <summary>
    /// 数据库操作 (isClearPool: 用完后清空连接池)
    /// </summary>
    public static partial class Common
    {
        private static SqlCommand BuildCommand(SqlConnection myConn, string commandText, IEnumerable<SqlParameter> sp, CommandType commandType)
        {
            var sqlCommand = new SqlCommand(commandText, myConn) { CommandTimeout = 240, CommandType = commandType };
            if (sp != null)
            {
                foreach (var parameter in sp)
                {
                    if (parameter != null)
                    {
                        sqlCommand.Parameters.Add(parameter);
                    }
                }
            }
            return sqlCommand;
        }

        private static void EndCommand(SqlCommand sqlCommand, SqlConnection myConn, bool isClearPool)
        {
            //参数可以再次使用
            sqlCommand.Parameters.Clear();
            sqlCommand.Dispose();
            if (isClearPool)
            {
                SqlConnection.ClearPool(myConn);
            }
        }

        /// <summary>
        /// Returns the first result set, or null on error.
        /// </summary>
        public static DataTable SqlQueryDt(string commandText, IEnumerable<SqlParameter> sp = null, bool isClearPool = true)
        {
            return Fill(commandText, sp, CommandType.Text, isClearPool, new DataTable());
        }

        /// <summary>
        /// Returns every result set of the command, or null on error.
        /// </summary>
        public static DataSet SqlQuery(string commandText, IEnumerable<SqlParameter> sp = null, bool isClearPool = true)
        {
            return Fill(commandText, sp, CommandType.Text, isClearPool, new DataSet());
        }

        public static DataSet SqlSelectBySp(string procName, SqlParameter[] sp, bool isClearPool = true)
        {
            return Fill(procName, sp, CommandType.StoredProcedure, isClearPool, new DataSet());
        }

        public static DataTable SqlSelectBySpdt(string procName, SqlParameter[] sp, bool isClearPool = true)
        {
            return Fill(procName, sp, CommandType.StoredProcedure, isClearPool, new DataTable());
        }

        private static T Fill<T>(string commandText, IEnumerable<SqlParameter> sp, CommandType commandType, bool isClearPool, T data) where T : class
        {
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                SqlCommand sqlCommand = BuildCommand(myConn, commandText, sp, commandType);
                try
                {
                    using (var myAdapter = new SqlDataAdapter(sqlCommand))
                    {
                        if (data is DataSet)
                        {
                            myAdapter.Fill(data as DataSet);
                        }
                        else
                        {
                            myAdapter.Fill(data as DataTable);
                        }
                    }
                }
                catch (Exception e)
                {
                    SaveLog("Sql error:" + commandText + "\n" + e);
                    data = null;
                }
                finally
                {
                    EndCommand(sqlCommand, myConn, isClearPool);
                }
                return data;
            }
        }

        /// <summary>
        /// Returns the scalar result of the command, or "0" when there is none.
        /// </summary>
        public static object SqlGetId(string commandText, IEnumerable<SqlParameter> sp = null, bool isClearPool = true)
        {
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                object objData = null;
                if (commandText.Length != 0)
                {
                    SqlCommand myCmd = BuildCommand(myConn, commandText, sp, CommandType.Text);
                    try
                    {
                        myConn.Open();
                        objData = myCmd.ExecuteScalar();
                        if (objData == null || objData.Equals(DBNull.Value))
                        {
                            objData = "0";
                        }
                    }
                    catch (Exception e)
                    {
                        SaveLog("Sql error:" + commandText + "\n" + e);
                        objData = "0";
                    }
                    finally
                    {
                        EndCommand(myCmd, myConn, isClearPool);
                    }
                }
                return objData;
            }
        }

        /// <summary>
        /// Returns true/false on carrying on command (in a transaction; errors are thrown).
        /// </summary>
        /// <param name="commandText">Sql Command</param>
        /// <param name="sp">the parameter list for sql command</param>
        /// <param name="commandTimeout">seconds, 0: 240</param>
        public static bool Sqlexec(string commandText, IEnumerable<SqlParameter> sp = null, int commandTimeout = 0)
        {
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                var isSuccessful = false;
                if (commandText.Length != 0)
                {
                    SqlCommand sqlCommand = BuildCommand(myConn, commandText, sp, CommandType.Text);
                    if (commandTimeout > 0)
                    {
                        sqlCommand.CommandTimeout = commandTimeout;
                    }
                    try
                    {
                        myConn.Open();
                        SqlTransaction sqlTran = myConn.BeginTransaction();
                        sqlCommand.Transaction = sqlTran;
                        try
                        {
                            if (sqlCommand.ExecuteNonQuery() > 0)
                            {
                                isSuccessful = true;
                            }
                            sqlTran.Commit();
                        }
                        catch (Exception e)
                        {
                            SaveLog("Sql error:" + commandText + "\n" + e);
                            sqlTran.Rollback();
                            throw;
                        }
                    }
                    finally
                    {
                        EndCommand(sqlCommand, myConn, true);
                    }
                }
                return isSuccessful;
            }
        }

        /// <summary>
        /// Runs the procedure and returns its output parameter (null when it is null); errors are thrown.
        /// </summary>
        public static object SqlGetIdBySp(string procName, SqlParameter[] sp, bool isClearPool = true)
        {
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                SqlCommand sqlCommand = BuildCommand(myConn, procName, sp, CommandType.StoredProcedure);
                try
                {
                    myConn.Open();
                    sqlCommand.ExecuteNonQuery();
                    object result = null;
                    foreach (SqlParameter parameter in sqlCommand.Parameters)
                    {
                        if (parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.InputOutput)
                        {
                            result = parameter.Value;
                        }
                    }
                    return result == null || result.Equals(DBNull.Value) ? null : result;
                }
                catch (Exception e)
                {
                    SaveLog("Sql error:" + procName + "\n" + e);
                    throw;
                }
                finally
                {
                    EndCommand(sqlCommand, myConn, isClearPool);
                }
            }
        }

        /// <summary>
        /// Runs the procedure; false on error.
        /// </summary>
        public static bool SqlNoSelectBySp(string procName, SqlParameter[] sp, bool isClearPool = true)
        {
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                SqlCommand sqlCommand = BuildCommand(myConn, procName, sp, CommandType.StoredProcedure);
                try
                {
                    myConn.Open();
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e)
                {
                    SaveLog("Sql error:" + procName + "\n" + e);
                    return false;
                }
                finally
                {
                    EndCommand(sqlCommand, myConn, isClearPool);
                }
            }
        }

        /// <summary>
        /// Returns the scalar result of the procedure, or null on error.
        /// </summary>
        public static object SqlSelectNumBySp(string procName, SqlParameter[] sp, bool isClearPool = true)
        {
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                SqlCommand sqlCommand = BuildCommand(myConn, procName, sp, CommandType.StoredProcedure);
                try
                {
                    myConn.Open();
                    return sqlCommand.ExecuteScalar();
                }
                catch (Exception e)
                {
                    SaveLog("Sql error:" + procName + "\n" + e);
                    return null;
                }
                finally
                {
                    EndCommand(sqlCommand, myConn, isClearPool);
                }
            }
        }

        /// <summary>
        /// 在一个事务中依次执行：IsOut 的第一行结果按 InValue {序号, 列} 传给后面的 InSp；
        /// 返回 IsResult 的第一个值。出错时回滚并返回空列表。
        /// </summary>
        internal static ArrayList SqlBatchExec(List<BatchSql> list, bool isClearPool = true)
        {
            var result = new ArrayList();
            var outRows = new object[list.Count][];
            using (var myConn = new SqlConnection(ConnectionStr))
            {
                SqlTransaction sqlTran = null;
                string commandText = "";
                try
                {
                    myConn.Open();
                    sqlTran = myConn.BeginTransaction();
                    for (int i = 0; i < list.Count; i++)
                    {
                        BatchSql bs = list[i];
                        commandText = bs.SqlText;
                        SqlCommand sqlCommand = BuildCommand(myConn, bs.SqlText, bs.Sp, bs.SqlType);
                        sqlCommand.Transaction = sqlTran;
                        try
                        {
                            if (bs.InSp != null)
                            {
                                for (int j = 0; j < bs.InSp.Length; j++)
                                {
                                    if (bs.InValue != null && j < bs.InValue.Length)
                                    {
                                        object[] row = bs.InValue[j][0] >= 0 && bs.InValue[j][0] < i ? outRows[bs.InValue[j][0]] : null;
                                        bs.InSp[j].Value = row != null && bs.InValue[j][1] < row.Length ? row[bs.InValue[j][1]] : DBNull.Value;
                                    }
                                    sqlCommand.Parameters.Add(bs.InSp[j]);
                                }
                            }
                            if (bs.IsOut || bs.IsResult)
                            {
                                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        outRows[i] = new object[reader.FieldCount];
                                        reader.GetValues(outRows[i]);
                                    }
                                }
                                if (bs.IsResult)
                                {
                                    result.Add(outRows[i] != null ? outRows[i][0] : DBNull.Value);
                                }
                            }
                            else
                            {
                                sqlCommand.ExecuteNonQuery();
                            }
                        }
                        finally
                        {
                            sqlCommand.Parameters.Clear();
                            sqlCommand.Dispose();
                        }
                    }
                    sqlTran.Commit();
                }
                catch (Exception e)
                {
                    SaveLog("Sql error:" + commandText + "\n" + e);
                    if (sqlTran != null)
                    {
                        sqlTran.Rollback();
                    }
                    result.Clear();
                }
                if (isClearPool)
                {
                    SqlConnection.ClearPool(myConn);
                }
            }
            return result;
        }

        /// <summary>
        /// 返回批量执行产生的Id（第一个 IsResult 的值），出错时为 0
        /// </summary>
        internal static int SqlBatchExecGetId(List<BatchSql> list)
        {
            ArrayList result = SqlBatchExec(list);
            return result.Count > 0 ? ToInt32(result[0]) : 0;
        }
    }
}
