/*
 * Declares the common contract behind the SQL Server, Oracle and MySQL accessors that TaskRun
 * picks by link type. It covers queries, stored procedures and a batched non-query run driven by
 * CmdTextList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace DTE.AppCode
{
    public interface IDbAccess
    {
        TaskLockData TaskLock { get; set; }
        /// <summary>
        /// TaskRunHelper chains accessors by adding the next one's ExecuteNonQuery here and calling
        /// only the first.
        /// </summary>
        Action Action { get; set; }
        string LinkName { get; set; }
        string WhereStr { get; set; }
        List<string> CmdTextList { get; set; }
        /// <summary>
        /// 获取 DataTable
        /// </summary>
        DataTable ExecuteDataTable(string cmdText, ref string msg);

        /// <summary>
        /// 存储过程
        /// </summary>
        DataTable ExecuteDataTable(string proc, ref string msg, params DbParameter[] parameters);
        /// <summary>
        /// 执行
        /// </summary>
        void ExecuteNonQuery();

        /// <summary>
        /// 存储过程
        /// </summary>
        void ExecuteNonQuery(string proc, ref string msg, params DbParameter[] parameters);

        /// <summary>
        /// 清空连接，释放资源
        /// </summary>
        void ClearPool();

    }
}
