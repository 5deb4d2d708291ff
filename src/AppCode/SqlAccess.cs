/*
 * Runs SQL Server work for one connection string and reports outcomes through `LinkName`,
 * `WhereStr` and `TaskLock`, which the caller sets. The parameterless `ExecuteNonQuery` runs every
 * statement in `CmdTextList` inside one transaction and stores the result in `TaskLock.IsSuccess`.
 * It calls `Action` before deciding to commit, so a callback that leaves `TaskLock.IsSuccess`
 * false rolls the whole batch back. The query, stored-procedure and bulk-copy methods open a fresh
 * connection per call and return their result directly. They report SQL Server errors through the
 * ref `msg` argument instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DTE.AppCode
{
    /// <summary>
    /// sqlserver数据库访问层 
    /// </summary>
    public class SqlAccess : IDbAccess
    {
        /// <summary>
        /// `WhereStr` and `LinkName` serve only as prefixes in messages and log entries.
        /// </summary>
        public string WhereStr { get; set; }
        /// <summary>
        /// Must be set before the parameterless `ExecuteNonQuery`, which reads and writes it on
        /// every path.
        /// </summary>
        public TaskLockData TaskLock { get; set; }
        public string LinkName { get; set; }
        /// <summary>
        /// Runs inside the open transaction, before commit or rollback; an exception from it is
        /// caught below and rolls the batch back.
        /// </summary>
        public Action Action { get; set; }
        /// <summary>
        /// An empty list executes nothing, leaves `isSuccess` true, and commits after `Action`. A
        /// null list throws inside the inner try and is rolled back there.
        /// </summary>
        public List<string> CmdTextList { get; set; }
        private readonly string connectionString = "";

        public SqlAccess(string connStr)
        {
            connectionString = connStr;
        }

        /// <summary>
        /// Returns true only when `Open` succeeds; a failed open throws out of the method instead
        /// of returning false.
        /// </summary>
        public bool TestOpen()
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
            }
            return true;
        }

        public void ClearPool()
        {
        }

        /// <summary>
        /// 数据库相关语句
        /// </summary>
        public void ExecuteNonQuery()
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                // Starts true and is ANDed with each statement's result, so any statement that
                // affects no rows fails the batch. For example, counts 3, 0, 5 give false.
                // Statements that report -1, such as DDL, also count as failures.
                bool isSuccess = true;

                //定义连接
                SqlConnection conn = new SqlConnection(connectionString);
                try
                {
                    if (conn.State != ConnectionState.Open)
                       conn.Open();

                    // Every statement in the batch runs on this one transaction.
                    SqlTransaction dataTransaction = conn.BeginTransaction();//开始一次事务
                    cmd.Connection = conn;
                    cmd.CommandTimeout = 60;
                    cmd.Transaction = dataTransaction;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        //逐条执行SQL语句,偏于出错信息的反馈
                        foreach (string sqlappendstr in CmdTextList)
                        {
                            cmd.CommandText = sqlappendstr;
                            try
                            {
                                //受影响的行数小于等于0时，则不成功
                                isSuccess &= cmd.ExecuteNonQuery() > 0;
                            }
                            catch (SqlException ex) when (ex.Number == 2601 || ex.Number == 2627)
                            {
                                //违反了唯一性约束 或 唯一索引的对象名重复,只跳过这一条，事务中的其余语句照常提交
                                TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message + ",重复键的错误已跳过";
                                // `isSuccess` is left unchanged here, so a batch whose only errors
                                // are duplicate keys can still commit.
                                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                                LogHelper.WriteTips(LinkName + " " + WhereStr + " ExecuteNonQuery:SQL出错语句", sqlappendstr);
                            }
                        }
                        //所有的语句执行完成才确认执行，否则就回滚
                        if (isSuccess)
                        {
                            // The decision below reads whatever `TaskLock.IsSuccess` holds after
                            // `Action`. If `Action` is null or never sets it, the value left from
                            // earlier decides.
                            Action?.Invoke();
                            if (!TaskLock.IsSuccess)
                            {
                                dataTransaction.Rollback();//执行失败就回滚
                                TaskLock.Msg += LinkName + " " + WhereStr + " 回写失败，数据已回滚";
                                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " 执行SQL", new Exception("回写失败，数据已回滚"));
                                LogHelper.WriteTips(LinkName + " " + WhereStr + " SQL回滚语句", string.Join("\r\n", CmdTextList));
                                isSuccess = false;
                            }
                            else
                            {
                                dataTransaction.Commit();
                            }
                        }
                        else
                        { 
                            dataTransaction.Rollback();//执行失败就回滚
                            TaskLock.Msg += LinkName + " " + WhereStr + " 受影响行数是0，数据已回滚";
                            LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " 执行SQL", new Exception("回写失败，数据已回滚"));
                            LogHelper.WriteTips(LinkName + " " + WhereStr + " SQL回滚语句", string.Join("\r\n", CmdTextList));
                            isSuccess = false;
                        }
                    }
                    catch (SqlException ex)
                    {
                        
                        // These inner handlers cover errors after `BeginTransaction`, so they can
                        // roll back. The outer handlers below cover failures in `Open` or
                        // `BeginTransaction`, where no transaction exists yet.
                        dataTransaction.Rollback();//执行失败就回滚
                        TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message;
                        LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                        LogHelper.WriteTips(LinkName + " " + WhereStr + " ExecuteNonQuery:SQL出错语句", string.Join("\r\n", CmdTextList));
                        isSuccess = false;
                    }
                    catch (Exception ex)
                    {
              
                        dataTransaction.Rollback();//执行失败就回滚
                        TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message;
                        LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                        LogHelper.WriteTips(LinkName + " " + WhereStr + " ExecuteNonQuery:SQL出错语句", string.Join("\r\n", CmdTextList));
                        isSuccess = false;
                    }
                }
                catch (SqlException ex)
                {
                    // No transaction was started on this path, so only the message and log are
                    // written.
                    TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                    isSuccess = false;
                }
                catch (Exception ex)
                {
                    TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                    isSuccess = false;
                }
                finally
                {
                    // 关闭连接
                    if (conn.State == ConnectionState.Open)
                       conn.Close();

                    conn.Dispose();
                    conn = null;
                }
                // Written on every path that reaches here, replacing any value `Action` set with
                // the combined outcome.
                TaskLock.IsSuccess = isSuccess;
            }
        }

        /// <summary>  
        /// 准备执行一个命令
        /// </summary>  
        /// <param name="cmd">SqlCommand 命令</param>  
        /// <param name="connection">SqlConnection 连接</param>  
        /// <param name="trans">SqlTransaction 事务</param>  
        /// <param name="cmdType">执行命令的类型（存储过程或者文本命令）</param>  
        /// <param name="cmdText">存储过程名或都T-SQL命令行, e.g. Select * from Products</param>  
        /// <param name="cmdParms">执行命令所用的参数集合</param>  
        private void PrepareCommand(SqlCommand cmd, SqlConnection connection,
            SqlTransaction trans, CommandType cmdType, string cmdText, DbParameter[] cmdParms)
        {
            //打开连接
            if (connection.State != ConnectionState.Open)
                connection.Open();
            //cmd属性赋值
            cmd.Connection = connection;
            cmd.CommandText = cmdText;
            cmd.CommandTimeout = 60;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = cmdType;
            if (cmdParms != null)//如果cmd有参数
            {
                // Each `DbParameter` is cast to `SqlParameter`, so a parameter of another provider
                // type throws `InvalidCastException`.
                foreach (SqlParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }
        /// <summary>
        /// 数据库相关语句
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string cmdText, ref string msg)
        {
            // Always runs as SQL text. It returns null on `SqlException`, so callers must check
            // for null. `msg` is appended to, so text builds up across calls. Other exception
            // types propagate, but the connection is still closed in `finally`.
            using (SqlCommand command = new SqlCommand())
            {
                SqlConnection connection = new SqlConnection(connectionString);
                try
                {
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter())
                    {
                        // `PrepareCommand` opens the connection. `Fill` leaves an already open
                        // connection open, so `finally` closes it.
                        PrepareCommand(command, connection, null, CommandType.Text, cmdText, null);
                        sqlDataAdapter.SelectCommand = command;
                        DataTable dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        return dataTable;
                    }
                }
                catch (SqlException ex)
                {
                    msg += LinkName + " " + WhereStr + " ExecuteDataTable:" + ex.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteDataTable:执行SQL", ex);
                    LogHelper.WriteTips(LinkName + " " + WhereStr + " ExecuteDataTable:SQL出错语句", cmdText);
                    return null;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();

                    connection.Dispose();
                    connection = null;
                }
            }
        }
        public DataTable ExecuteDataTable(string cmdText, ref string msg, params DbParameter[] parameters)
        {
            using (SqlCommand command = new SqlCommand())
            {
                SqlConnection connection = new SqlConnection(connectionString);
                try
                {
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter())
                    {
                        // The command type follows `ToCommandType`: for example, "usp_GetOrders"
                        // runs as a stored procedure, while "select * from T where id=@id" runs as
                        // text.
                        PrepareCommand(command, connection, null, cmdText.ToCommandType(), cmdText, parameters);
                        sqlDataAdapter.SelectCommand = command;
                        DataTable dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        return dataTable;
                    }
                }
                catch (SqlException ex)
                {

                    msg += LinkName + " " + WhereStr + " ExecuteDataTable:" + ex.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteDataTable:执行SQL", ex);
                    LogHelper.WriteTips(LinkName + " " + WhereStr + " ExecuteDataTable:SQL出错语句", cmdText);
                    return null;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();

                    connection.Dispose();
                    connection = null;
                }
            }
        }
        /// <summary>
        /// 数据库相关语句
        /// </summary>
        /// <param name="proc"></param>
        /// <param name="parameters"></param>
        public void ExecuteNonQuery(string proc, ref string msg, params DbParameter[] parameters)
        {
            using (SqlCommand command = new SqlCommand())
            {
                SqlConnection connection = new SqlConnection(connectionString);
                try
                {
                    if (connection.State != ConnectionState.Open)
                        connection.Open();

                    PrepareCommand(command, connection, null, CommandType.StoredProcedure, proc, parameters);
                    // Always a stored procedure call; the affected-row count is discarded.
                    command.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // `msg` is assigned rather than appended, so earlier text in it is replaced.
                    msg = LinkName + " ExecuteNonQuery执行SQL:" + ex.Message;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();

                    connection.Dispose();
                    connection = null;
                }
            }
        }
        /// <summary>
        /// 批量复制数据
        /// </summary>
        /// <param name="table"></param>
        /// <param name="Name"></param>
        /// <param name="fromWord"></param>
        /// <param name="toWord"></param>
        /// <returns></returns>
        public int ExecuteSqlBulkCopy(DataTable table, string Name, string fromWord, string toWord, ref string msg)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                try
                {
                    if (connection.State != ConnectionState.Open)
                        connection.Open();

                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                    {
                        //添加需要对应的列名
                        string[] f = fromWord.Split(',');
                        string[] t = toWord.Split(',');
                        // `fromWord` and `toWord` are parallel comma lists matched by position,
                        // and blank source entries are skipped together with their targets. For
                        // example, "id,,name" against "Id,Code,FullName" maps id to Id and name to
                        // FullName. A shorter `toWord` throws `IndexOutOfRangeException`, which
                        // returns 0 below.
                        for (int i = 0; i < f.Length; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(f[i]))
                            {
                                bulkCopy.ColumnMappings.Add(f[i], t[i]);
                            }
                        }
                        bulkCopy.DestinationTableName = Name;
                        bulkCopy.WriteToServer(table);
                    }
                    // Returns 1 on success and 0 on failure, not a row count.
                    return 1;
                }
                catch (SqlException ex)
                {
                    msg = LinkName + " ExecuteSqlBulkCopy执行SQL:" + ex.Message;
                    return 0;
                }
                catch (Exception ex)
                {
                    msg = LinkName + " ExecuteSqlBulkCopy执行SQL:" + ex.Message;
                    return 0;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();
                }
            }
        }

    }
}
