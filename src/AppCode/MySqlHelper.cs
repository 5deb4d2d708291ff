/*
 * Runs MySQL work against one connection string: a batch of SQL statements in a single
 * transaction, table queries, and stored-procedure calls. The batch method reads its input from
 * the CmdTextList, TaskLock, Action, LinkName and WhereStr properties. Callers set these, call
 * ExecuteNonQuery(), and then read the result from TaskLock.IsSuccess and the text appended to
 * TaskLock.Msg. The query and procedure methods report MySQL errors through the ref msg string
 * instead, and the queries then return null. Each method opens its own connection and closes and
 * disposes it before returning, and PrepareCommand holds the shared command setup.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DTE.AppCode
{
    /// <summary>
    /// C#连接MySQL数据库通用类
    /// </summary>
    public class MySqlHelper : IDbAccess
    {
        /// <summary>
        /// Stored once by the constructor; each method builds a fresh connection from it.
        /// </summary>
        private readonly string connectionString;
        public MySqlHelper(string connectionString)
        {
            this.connectionString = connectionString;
        }
        /// <summary>
        /// Used only as a prefix in message and log text.
        /// </summary>
        public string WhereStr { get; set; }
        /// <summary>
        /// Receives the batch result: Msg is only appended to, and IsSuccess is overwritten at the
        /// end of ExecuteNonQuery(). It must be set before that call, because the result and error
        /// paths write to it.
        /// </summary>
        public TaskLockData TaskLock { get; set; }
        public string LinkName { get; set; }
        /// <summary>
        /// Called after the statements run and before commit, while the transaction is still open;
        /// TaskLock.IsSuccess as it stands afterwards picks commit or rollback.
        /// </summary>
        public Action Action { get; set; }
        /// <summary>
        /// Run in list order inside one transaction by ExecuteNonQuery().
        /// </summary>
        public List<string> CmdTextList { get; set; }

        /// <summary>
        /// Opens and disposes a throwaway connection. It returns true when the open works and lets
        /// any open failure propagate, so it never returns false.
        /// </summary>
        public bool TestOpen()
        {
            using (MySqlConnection connection = new MySqlConnection(this.connectionString))//连接数据库
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
            }
            return true;
        }

        public void ExecuteNonQuery()
        {
            using (MySqlCommand cmd = new MySqlCommand())
            {
                // Starts true and is ANDed with each statement's result; it becomes the final
                // TaskLock.IsSuccess.
                bool isSuccess = true;
                MySqlConnection connection = new MySqlConnection(this.connectionString);
                try
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    // One transaction covers the whole list, so any rollback undoes every
                    // statement already run.
                    MySqlTransaction trans = connection.BeginTransaction();
                    cmd.Connection = connection;
                    // Timeout is in seconds and applies to each statement separately.
                    cmd.CommandTimeout = 60;
                    cmd.Transaction = trans;
                    cmd.CommandType = CommandType.Text;                    
                    try
                    {                        
                        foreach (var item in CmdTextList)
                        {
                            cmd.CommandText = item;
                            try
                            {
                                // A statement that affects zero rows turns the whole batch into a
                                // rollback. Example: affected counts 1, 0, 2 give true, then
                                // false, then false, so the else branch rolls back all three.
                                isSuccess &= cmd.ExecuteNonQuery() > 0;
                            }
                            catch (MySqlException ex) when (ex.Number == 1062)
                            {
                                //违反了唯一性约束 或 唯一索引的对象名重复,只跳过这一条，事务中的其余语句照常提交
                                TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message + ",重复键的错误已跳过";
                                // 1062 is MySQL's duplicate-entry error. isSuccess is left as it
                                // was, and only this statement's text is logged.
                                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                                LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteNonQuery:SQL出错语句", item);
                            }
                        }
                        // 执行后得到的结果是否正确
                        if (isSuccess)
                        {
                            // When Action is null, the TaskLock.IsSuccess value from before this
                            // call decides the commit.
                            Action?.Invoke();
                            if (TaskLock.IsSuccess == false)
                            {
                                trans.Rollback();
                                TaskLock.Msg += LinkName + " " + WhereStr + " 回写失败，数据已回滚";
                                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " 执行MySQL", new Exception("回写失败，数据已回滚"));
                                LogHelper.WriteTips($"{LinkName} {WhereStr} MySQL回滚语句", string.Join("\r\n", CmdTextList));
                                isSuccess = false;
                            }
                            else
                            {
                                trans.Commit();//提交事务
                            }                            
                        }
                        else
                        {
                            // Reached when any statement affected zero rows; Action is not called
                            // on this path.
                            trans.Rollback();
                            TaskLock.Msg += LinkName + " " + WhereStr + " 受影响行数是0，数据已回滚";
                            LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " 执行MySQL", new Exception("回写失败，数据已回滚"));
                            LogHelper.WriteTips($"{LinkName} {WhereStr} MySQL回滚语句", string.Join("\r\n", CmdTextList));
                            isSuccess = false;
                        }
                    }
                    catch (MySqlException ex)
                    {
                        // Any other MySqlException stops the loop at that statement, so later
                        // statements never run.
                        trans.Rollback();//回滚事务
                        TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message;
                        LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                        LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteNonQuery:SQL出错语句", string.Join("\r\n", CmdTextList));
                        isSuccess = false;
                    }
                    catch (Exception ex)
                    {
                        // Catches any other failure from the loop, from Action or from the commit,
                        // and rolls back the same way.
                        trans.Rollback();//回滚事务
                        TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行MySQL:" + ex.Message;
                        LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行MySQL", ex);
                        LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteNonQuery:MySQL出错语句", string.Join("\r\n", CmdTextList));                      
                        isSuccess = false;
                    }
                }
                catch (MySqlException ex)
                {
                    // Reached when opening the connection or beginning the transaction throws a
                    // MySqlException; no transaction exists yet, so nothing is rolled back. Other
                    // exception types from these steps go to the caller after the finally block
                    // runs.
                    TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行MySQL:" + ex.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行MySQL", ex);
                    isSuccess = false;
                }
                finally
                {
                    // Runs on every path, so the connection does not outlive the call.
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                    connection = null;
                }
                // True only after a commit; false after any rollback or open failure.
                TaskLock.IsSuccess = isSuccess;
            }
        }
              
        /// <summary>
        /// Shared setup for the query and procedure methods. It opens the connection only if it is
        /// closed, applies a 60-second timeout, attaches a transaction only when one is given, and
        /// adds the parameters in array order. Each parameter is cast to MySqlParameter, so a
        /// DbParameter from another provider throws InvalidCastException.
        /// </summary>
        private void PrepareCommand(MySqlCommand cmd, MySqlConnection connection, MySqlTransaction trans, CommandType cmdType, string cmdText, DbParameter[] cmdParms)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            cmd.Connection = connection;
            cmd.CommandText = cmdText;
            cmd.CommandTimeout = 60;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (DbParameter parameter in cmdParms)
                    cmd.Parameters.Add((MySqlParameter)parameter);
            }
        }
        /// <summary>
        /// Runs cmdText as plain SQL with no parameters and returns every row in one DataTable. On
        /// a MySqlException it appends to msg, logs the statement and returns null; other exception
        /// types reach the caller.
        /// </summary>
        public DataTable ExecuteDataTable(string cmdText, ref string msg)
        {
            using (MySqlCommand cmd = new MySqlCommand())
            {
                MySqlConnection sqlConnect = new MySqlConnection(this.connectionString);
                try
                {
                    using (MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter())
                    {
                        PrepareCommand(cmd, sqlConnect, null, CommandType.Text, cmdText, null);
                        mySqlDataAdapter.SelectCommand = cmd;
                        DataTable table = new DataTable();
                        // A query that returns no rows gives an empty table; null means a
                        // MySqlException occurred.
                        mySqlDataAdapter.Fill(table);
                        return table;
                    }
                }
                catch (MySqlException exc)
                {
                    msg += LinkName + " " + WhereStr + " ExecuteDataTable:" + exc.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteDataTable:执行MySQL", exc);
                    LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteDataTable:MySQL出错语句", cmdText);
                    return null;
                }
                finally
                {
                    if (sqlConnect.State == ConnectionState.Open)
                    {
                        sqlConnect.Close();
                    }
                    sqlConnect.Dispose();
                    sqlConnect = null;
                }
            }
        }


        public void ClearPool()
        {
        }

        /// <summary>
        /// 执行一个有参数的查询，并将结果以DataTable的形式返回
        /// </summary>
        /// <param name="cmdText">sql语句或存储过程</param>
        /// <param name="msg">错误信息回传</param>
        /// <param name="parameters">参数化查询语句参数集合</param>
        /// <returns>结果集</returns>
        public DataTable ExecuteDataTable(string cmdText, ref string msg, params DbParameter[] parameters)
        {
            using (MySqlCommand cmd = new MySqlCommand())
            {
                MySqlConnection sqlConnect = new MySqlConnection(this.connectionString);
                try
                {
                    using (MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter())
                    {
                        // Unlike the overload above, the command type comes from cmdText through
                        // ToCommandType, and PrepareCommand attaches the parameters.
                        PrepareCommand(cmd, sqlConnect, null, cmdText.ToCommandType(), cmdText, parameters);
                        mySqlDataAdapter.SelectCommand = cmd;
                        DataTable table = new DataTable();
                        mySqlDataAdapter.Fill(table);
                        return table;
                    }
                }
                catch (MySqlException exc)
                {
                    msg += LinkName + " " + WhereStr + " ExecuteDataTable:" + exc.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteDataTable:执行MySQL", exc);
                    LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteDataTable:MySQL出错语句", cmdText);
                    return null;
                }
                finally
                {
                    if (sqlConnect.State == ConnectionState.Open)
                    {
                        sqlConnect.Close();
                    }
                    sqlConnect.Dispose();
                    sqlConnect = null;
                }
            }
        }
        /// <summary>
        /// Calls proc as a stored procedure with the given parameters and discards the affected-row
        /// count. A MySqlException replaces msg instead of appending to it and is not logged; other
        /// exception types propagate.
        /// </summary>
        public void ExecuteNonQuery(string proc, ref string msg, params DbParameter[] parameters)
        {
            using (MySqlCommand cmd = new MySqlCommand())
            {
                MySqlConnection conn = new MySqlConnection(this.connectionString);
                try
                {
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    this.PrepareCommand(cmd, conn, null, CommandType.StoredProcedure, proc, parameters);
                    cmd.ExecuteNonQuery();
                }
                catch (MySqlException exc)
                {
                    msg = LinkName + " ExecuteNonQuery执行MySQL:" + exc.Message;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                    conn = null;
                }
            }
        }


    }

}
