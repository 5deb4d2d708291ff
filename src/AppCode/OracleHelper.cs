/*
 * Runs Oracle work through the ODP.NET managed client: a batch of SQL statements in a single
 * transaction, DataSet and DataTable queries, and stored-procedure calls. For the batch, callers
 * set CmdTextList, TaskLock, Action, LinkName and WhereStr, call ExecuteNonQuery(), and then read
 * TaskLock.IsSuccess and TaskLock.Msg. The query and procedure methods report failures through the
 * ref msg string, and the queries then return null. Each call builds its connections from
 * GetConnectionString. The static OpenConnectionIds list is shared by all instances and holds one
 * entry for each batch connection currently open.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace DTE.AppCode
{
    public class OracleHelper : IDbAccess
    {
        public string WhereStr { get; set; }
        public TaskLockData TaskLock { get; set; }
        public string LinkName { get; set; }
        public Action Action { get; set; }
        public List<string> CmdTextList { get; set; }

        /// <summary>
        /// Static, so it spans every OracleHelper instance. ExecuteNonQuery() adds a new Guid
        /// string after opening and removes that same string in its finally block.
        /// </summary>
        public static List<string> OpenConnectionIds = new List<string>();

        //连接字符串
        public OracleHelper(string connectionString)
        {
            this.GetConnectionString = connectionString;
        }
        /// <summary>
        /// Holds the constructor's connection string; each connection this class creates is built
        /// from it.
        /// </summary>
        public string GetConnectionString { get; set; } 
        //获取连接
        public OracleConnection GetOracleConnection
        {
            // Each read creates a new, unopened connection that the caller must close and dispose.
            get
            {
                return new OracleConnection(GetConnectionString);
            }
        }
        //获取连接并打开
        public OracleConnection GetOracleConnectionAndOpen
        {
            // Each read creates and opens a new connection; an open failure throws from the
            // getter.
            get
            {
                var conn = GetOracleConnection;
                conn.Open();
                return conn;
            }
        }
        //Close Connection
        public void CloseOracleConnection(OracleConnection conn)
        {
            // A null connection is ignored; otherwise the connection is closed and disposed.
            if (conn == null)
                return;
            conn.Close();
            conn.Dispose();
            conn = null;
        }

        public void ExecuteNonQuery()
        {
            using (OracleCommand cmd = new OracleCommand())
            {
                // Identifies this call's entry in OpenConnectionIds.
                string guid = Guid.NewGuid().ToString();
                bool isSuccess = true;
                // The connection is opened inside the try, so an open failure reaches TaskLock.
                using (OracleConnection conn = GetOracleConnection)
                {
                    try
                    {
                        // OpenConnectionIds counts the open connections shown in the main window's clock label.
                        if (conn.State != ConnectionState.Open)
                        {
                            conn.Open();
                            // The id is added only when this call opened the connection;
                            // List.Remove in finally just returns false for an id that was never
                            // added.
                            OpenConnectionIds.Add(guid);
                        }
                        // One transaction covers every statement, so any rollback undoes all
                        // statements already run.
                        OracleTransaction trans = conn.BeginTransaction();
                        cmd.Connection = conn;
                        cmd.Transaction = trans;
                        cmd.CommandType = CommandType.Text;
                        try
                        {
                            foreach (var item in CmdTextList)
                            {
                                // Each statement's text is re-read as GBK from its GBK bytes, as on
                                // Chinese Windows, before it is sent; the logged CmdTextList keeps
                                // the unconverted text.
                                cmd.CommandText = Encoding.GetEncoding("GBK").GetString(Encoding.GetEncoding("GBK").GetBytes(item));
                                // Timeout is in seconds and applies to each statement on its own.
                                cmd.CommandTimeout = 60;
                                try
                                {
                                    // Any statement that affects zero rows makes the batch roll
                                    // back. For affected counts 2, 0, 1 the result turns false at
                                    // the second statement and stays false.
                                    isSuccess &= cmd.ExecuteNonQuery() > 0;
                                }
                                catch (OracleException ex) when (ex.Number == 1)
                                {
                                    //违反了唯一性约束 或 唯一索引的对象名重复,只跳过这一条，事务中的其余语句照常提交
                                    TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message + ",重复键的错误已跳过";
                                    // Error 1 is ORA-00001, the unique-constraint violation.
                                    // isSuccess is left unchanged, and only this statement's text
                                    // is logged.
                                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                                    LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteNonQuery:SQL出错语句", item);
                                }
                            }
                            // 执行后得到的结果是否正确
                            if (isSuccess)
                            {
                                // TaskLock.IsSuccess after this call picks commit or rollback;
                                // with no Action, the value from before this method decides.
                                Action?.Invoke();
                                if (TaskLock.IsSuccess == false)
                                {
                                    trans.Rollback();
                                    TaskLock.Msg += LinkName + " " + WhereStr + " 回写失败，数据已回滚";
                                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " 执行Oracle", new Exception("回写失败，数据已回滚"));
                                    LogHelper.WriteTips($"{LinkName} {WhereStr} Oracle语句", string.Join("\r\n", CmdTextList));
                                    isSuccess = false;
                                }
                                else
                                {
                                    trans.Commit();//提交事务
                                }
                            }
                            else
                            {
                                // Reached when a statement affected zero rows; Action is not
                                // called on this path.
                                trans.Rollback();
                                TaskLock.Msg += LinkName + " " + WhereStr + " 受影响行数是0，数据已回滚";
                                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " 执行Oracle", new Exception("回写失败，数据已回滚"));
                                LogHelper.WriteTips($"{LinkName} {WhereStr} Oracle语句", string.Join("\r\n", CmdTextList));
                                isSuccess = false;
                            }
                        }
                        catch (OracleException ex)
                        {
                            // An OracleException other than ORA-00001 stops the loop at that
                            // statement, so the rest never run.
                            trans.Rollback();//回滚事务
                            TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行SQL:" + ex.Message;
                            LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行SQL", ex);
                            LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteNonQuery:SQL出错语句", string.Join("\r\n", CmdTextList));
                            isSuccess = false;
                        }
                        catch (Exception ex)
                        {
                            // Catches any other failure from the loop, from Action or from the
                            // commit.
                            trans.Rollback();//回滚事务
                            TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行Oracle:" + ex.Message;
                            LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行Oracle", ex);
                            LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteNonQuery:Oracle出错语句", string.Join("\r\n", CmdTextList));
                            isSuccess = false;
                        }                        
                    }
                    catch (Exception e)
                    {
                        // Reached when opening the connection or beginning the transaction fails,
                        // or when a rollback above throws. Every exception type is caught here, so
                        // none reaches the caller.
                        TaskLock.Msg += LinkName + " " + WhereStr + " ExecuteNonQuery执行Oracle:" + e.Message;
                        LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteNonQuery:执行Oracle", e);
                        isSuccess = false;
                    }
                    finally
                    {
                        if (conn != null)
                        {
                            // Closing here, before the using block disposes the connection again,
                            // removes the id from OpenConnectionIds on every path.
                            conn.Close();
                            conn.Dispose();
                            OpenConnectionIds.Remove(guid);
                        }
                        if (conn != null)
                        {
                            // Checked after Close, so this message is added only if the connection
                            // still reports Open.
                            if (conn.State == ConnectionState.Open)
                            {
                                TaskLock.Msg += LinkName + " " + WhereStr + " 释放失败";
                            }
                        }
                    }
                    // True only after a commit; false after any rollback or failure to open.
                    TaskLock.IsSuccess = isSuccess;
                }
            }
        }
        /// <summary>
        /// Clears the pools of every connection string in the process, not only this one.
        /// </summary>
        public void ClearPool()
        {
            //清除连接池
            OracleConnection.ClearAllPools();
        }

        /// <summary>
        /// 返回 DataSet
        /// </summary>
        /// <param name="cmdText">sql语句或存储过程名称</param>
        /// <param name="cmdType">执行类型 sql语句或存储过程</param>
        /// <param name="msg">错误信息回传</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>结果集</returns>
        public DataSet ExecuteDataSet(string cmdText, CommandType cmdType, ref string msg, params OracleParameter[] commandParameters)
        {
            DataSet ds = null;
            OracleConnection conn = null;
            OracleCommand cmd = new OracleCommand();
            try
            {
                //打开连接
                conn = GetOracleConnectionAndOpen;
                // The connection is already open, so PrepareCommand only binds the command. If
                // PrepareCommand fails, it appends to msg and rethrows, and the catch below
                // appends a second entry: msg gets "PrepareCommand:..." followed by
                // "ExecuteDataSet:...".
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters, ref msg);
                //设置数据适配器
                OracleDataAdapter sda = new OracleDataAdapter();
                sda.SelectCommand = cmd;
                // Fill adds one table per result set, named Table, Table1 and so on.
                ds = new DataSet();
                //将数据库适配器与 DataSet对象绑定
                sda.Fill(ds);
            }
            catch (Exception ex)
            {
                // Every exception type is caught here, so the caller sees only null and the text
                // in msg.
                msg += LinkName + " " + WhereStr + " ExecuteDataSet:" + ex.Message + " ";
                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteDataSet:执行Oracle", ex);
                LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteDataSet:Oracle出错语句", cmdText);
                ds = null;
            }
            finally
            {
                // conn is still null here when the open in GetOracleConnectionAndOpen threw.
                cmd.Dispose();
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }
            return ds;
        }

        /// <summary>
        /// 返回 DataTable
        /// </summary>
        /// <param name="cmdText">sql语句或存储过程名称</param>
        /// <param name="msg">错误信息回传</param>
        /// <returns>结果集</returns>
        public DataTable ExecuteDataTable(string cmdText, ref string msg)
        {
            // Passing null as the params array means no parameters are added.
            return ExecuteDataTable(cmdText, CommandType.Text, ref msg, null);
        }

        /// <summary>
        /// 返回 DataTable
        /// </summary>
        /// <param name="cmdText">sql语句或存储过程名称</param>
        /// <param name="cmdType">执行类型 sql语句或存储过程</param>
        /// <param name="msg">错误信息回传</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>结果集</returns>
        public DataTable ExecuteDataTable(string cmdText, CommandType cmdType, ref string msg, params OracleParameter[] commandParameters)
        {
            DataTable linkTable = null;
            DataSet ds = ExecuteDataSet(cmdText, cmdType, ref msg, commandParameters);

            // Null both when ExecuteDataSet failed and when the query produced no result set; any
            // result sets after the first are dropped.
            if (ds != null && ds.Tables.Count > 0)
            {
                linkTable = ds.Tables[0];
            }
            return linkTable;
        }

        /// <summary>
        /// Binds the connection, text, type and parameters to the command, opening the connection
        /// if it is closed. No timeout is set here. On failure it appends to msg and logs, then
        /// rethrows so the caller's handler also runs.
        /// </summary>
        private void PrepareCommand(OracleCommand command, OracleConnection connection, CommandType cmdType, string cmdText, DbParameter[] commandParameters, ref string msg)
        {
            try
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                command.Connection = connection;
                command.CommandText = cmdText;
                command.CommandType = cmdType;
                if (commandParameters != null)
                {
                    foreach (DbParameter p in commandParameters)
                    {
                        command.Parameters.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                msg += LinkName + " " + WhereStr + " PrepareCommand:" + ex.Message + " ";
                LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " PrepareCommand:执行Oracle", ex);
                LogHelper.WriteTips($"{LinkName} {WhereStr} PrepareCommand:Oracle出错语句", cmdText);
                throw ex;
            }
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
            using (OracleCommand cmd = new OracleCommand())
            {
                OracleConnection sqlConnect = new OracleConnection(GetConnectionString);
                try
                {
                    using (OracleDataAdapter dataAdapter = new OracleDataAdapter())
                    {
                        try
                        {
                            if (sqlConnect.State != ConnectionState.Open)
                            {
                                sqlConnect.Open();
                            }
                            cmd.Connection = sqlConnect;
                            cmd.CommandText = cmdText;
                            // The command type comes from cmdText through ToCommandType.
                            cmd.CommandType = cmdText.ToCommandType();
                            // Only an explicit null array skips both the parameters and the p_cur
                            // cursor; calling with no extra arguments binds to the two-argument
                            // overload instead. For a stored procedure, the output cursor is
                            // appended after the caller's parameters, so it is always last.
                            if (parameters != null)
                            {
                                foreach (DbParameter parameter in parameters)
                                    cmd.Parameters.Add(parameter);
                                // 存储过程的结果由游标带回，SQL语句直接返回结果
                                if (cmd.CommandType == CommandType.StoredProcedure)
                                    cmd.Parameters.Add(new OracleParameter("p_cur", OracleDbType.RefCursor, ParameterDirection.Output));
                            }
                        }
                        catch (Exception ex)
                        {
                            msg += LinkName + " " + WhereStr + " PrepareCommand:" + ex.Message + " ";
                            LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " PrepareCommand:执行Oracle", ex);
                            LogHelper.WriteTips($"{LinkName} {WhereStr} PrepareCommand:Oracle出错语句", cmdText);
                            // The rethrown exception then reaches the OracleException catch below,
                            // which appends a second entry to msg, if it is an OracleException;
                            // other types go to the caller after the finally block.
                            throw ex;
                        }
                        dataAdapter.SelectCommand = cmd;
                        DataTable table = new DataTable();
                        // For a stored procedure, Fill reads the rows from the p_cur cursor.
                        dataAdapter.Fill(table);
                        return table;
                    }
                }
                catch (OracleException exc)
                {
                    msg += LinkName + " " + WhereStr + " ExecuteDataTable:" + exc.Message;
                    LogHelper.WriteErrorMsg(LinkName + " " + WhereStr + " ExecuteDataTable:执行SQL", exc);
                    LogHelper.WriteTips($"{LinkName} {WhereStr} ExecuteDataTable:SQL出错语句", cmdText);
                    return null;
                }
                finally
                {
                    // Runs on every path, closing the connection even after the table has been
                    // returned.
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
        /// Calls proc as a stored procedure and discards the affected-row count; no timeout or
        /// transaction is set. An OracleException replaces msg instead of appending, which also
        /// drops any text PrepareCommand appended for the same failure; other exception types
        /// propagate.
        /// </summary>
        public void ExecuteNonQuery(string proc, ref string msg, params DbParameter[] parameters)
        {
            using (OracleCommand cmd = new OracleCommand())
            {
                OracleConnection conn = new OracleConnection(GetConnectionString);
                try
                {
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    // The connection is already open, so PrepareCommand only binds the command.
                    this.PrepareCommand(cmd, conn, CommandType.StoredProcedure, proc, parameters, ref msg);
                    cmd.ExecuteNonQuery();
                }
                catch (OracleException exc)
                {
                    msg = LinkName + " ExecuteNonQuery执行Oracle:" + exc.Message;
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
