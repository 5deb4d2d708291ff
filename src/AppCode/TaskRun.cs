/*
 * Copies rows from a source query into one or more target tables, one key batch at a time, and
 * reports progress and failures to AutoRunList.TipsQueue. RunningTask reads the distinct key
 * tuples of FromSql, cuts them into batches of TransCount and turns each batch into a WHERE
 * condition. RunWhereCondition reloads the full rows for that condition, and GetSqlStr turns them
 * into INSERT, UPDATE or MERGE text grouped per target link. TaskRunHelper then runs those
 * accessors one after another, with the optional FromReturnSql update on the source last. A batch
 * that returns false is reported and skipped, and later batches still run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace DTE.AppCode
{
    public class TaskRun
    {
        /// <summary>
        /// Must be set before RunningTask; a null model is reported and the run ends.
        /// </summary>
        public TaskModel model { get; set; }
        /// <summary>
        /// Passed into every TaskKeyModel this class queues, pairing each message with its task.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Source of link definitions; GetLinkList is called again for each lookup, with no caching
        /// here.
        /// </summary>
        private LinkHelper linkHelper = new LinkHelper();
        public void RunningTask()
        {

            try
            {
                // A stop requested before the task starts returns quietly, with no message queued.
                if (AutoRunList.token.IsCancellationRequested)
                {
                    return;
                }
                // model?.TaskName yields null here, which concatenates as empty text.
                if (model == null)
                {
                    AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model?.TaskName + "   对应的源数据库连接不存在", false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                    return;

                }
                AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "开始执行", true, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                // Times the whole task, from the key query to the last batch, for the completion
                // message.
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                //获取数据源
                LinkModel linkFrom = linkHelper.GetLinkList().FirstOrDefault(d => d.LinkId == model.FromLinkId);
                // The source link is matched on FromLinkId; without it nothing can be read.
                if (linkFrom == null)
                {
                    AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "   对应的源数据库连接不存在", false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                    return;
                }
                string connStrFrom = linkHelper.GetLinkStr(linkFrom);
                IDbAccess dbAccessFrom;
                // Any LinkType other than "SQLServer" or "Oracle" falls through to MySqlHelper, so
                // an unknown type is handled as MySQL.
                if (linkFrom.LinkType == "SQLServer")
                {
                    dbAccessFrom = new SqlAccess(connStrFrom);

                }
                else if (linkFrom.LinkType == "Oracle")
                {
                    dbAccessFrom = new OracleHelper(connStrFrom);
                }
                else
                {
                    dbAccessFrom = new MySqlHelper(connStrFrom);
                }
                // The source accessor gets the bare link name, unlike the target accessors in
                // GetSqlStr, which prefix it with the LinkId.
                dbAccessFrom.LinkName = linkFrom.LinkName;
                // 执行数据源语句，获取数据
                string sqlStr = "";
                // FromKey holds the comma-separated key columns that split the source into
                // batches; without it the task cannot batch and stops.
                if (string.IsNullOrWhiteSpace(model.FromKey))
                {
                    AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "    数据源SQL关键字缺失，请更新该任务！", false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                    return;
                }
                else
                {
                    List<string> keyWords = model.FromKey.Split(',').ToList();
                    // Example: FromKey "A,B" and FromSql "select * from s" give SELECT DISTINCT
                    // A,B FROM (select * from s) a, one row per key tuple. Names are used
                    // untrimmed, so they must match the result's column names exactly for the row
                    // lookups in KeyCondition.
                    sqlStr = ("SELECT DISTINCT " + string.Join(",", keyWords) + " FROM (" + model.FromSql + ") a");
                    string exMsg = "";
                    // A null table is handled as a failed query, and exMsg is appended to the
                    // report.
                    var table = dbAccessFrom.ExecuteDataTable(sqlStr, ref exMsg);
                    if (table == null)
                    {
                        AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "   获取数据异常，请检查日志！  " + exMsg, false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                        return;
                    }
                    // Each entry is the WHERE condition for one batch, built by KeyCondition.
                    var strList = new List<string>();
                    // TransCount rows (key tuples) per batch
                    var batch = new List<DataRow>();
                    foreach (DataRow row in table.Rows)
                    {
                        batch.Add(row);
                        // Example: 25 key rows with TransCount 10 give batches of 10, 10 and 5. A
                        // TransCount of zero or less makes every row its own batch, since the
                        // count is already 1 after the Add.
                        if (batch.Count >= model.TransCount)
                        {
                            strList.Add(KeyCondition(keyWords, batch, linkFrom.LinkType));
                            batch.Clear();
                        }
                    }
                    // Flushes the last partial batch; nothing is added when the row count filled
                    // the batches exactly.
                    if (batch.Count > 0)
                    {
                        strList.Add(KeyCondition(keyWords, batch, linkFrom.LinkType));
                    }
                    // createCount is the number of batches. joinCount counts only batches whose
                    // RunWhereCondition returned true, so failed or empty batches never advance
                    // the progress numerator.
                    int createCount = strList.Count;
                    int joinCount = 0;
                    foreach (string whereKeyStr in strList)
                    {
                        // Cancellation is checked only between batches; a batch already passed to
                        // RunWhereCondition runs to its end.
                        if (AutoRunList.token.IsCancellationRequested)
                        {
                            AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "任务被用户停止执行", true, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                            return;
                        }
                        Stopwatch batchWatch = new Stopwatch();
                        batchWatch.Start();
                        // A false result has already been reported inside RunWhereCondition, so
                        // the loop just moves on to the next batch.
                        if (RunWhereCondition(whereKeyStr, dbAccessFrom))
                        {
                            joinCount++;
                            batchWatch.Stop();
                            AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg($"正在执行:{joinCount}/{createCount},本条任务用时{batchWatch.ElapsedMilliseconds}毫秒", true, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));
                        }
                    }

                    // The completion message is sent even when some or all batches failed, and
                    // also when the key query returned no rows and no batch was made.
                    stopwatch.Stop();
                    AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "执行完毕,共用时" + stopwatch.ElapsedMilliseconds.ToString() + "毫秒", true, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));

                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step end the whole task here rather than one batch,
                // including the MySQL MERGE refusal thrown in GetSqlStr.
                AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "未知异常：" + ex.Message, false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"))));

            }

        }
        /// <summary>
        /// Moves one batch: it reloads the full source rows for whereKeyStr, writes them to each
        /// target and, when FromReturnSql is set, runs it on the source for the same keys. It
        /// returns false after queuing a message carrying WhereStr when the read fails, the read is
        /// empty, a target link is missing or the chained run reports failure.
        /// </summary>
        public bool RunWhereCondition(string whereKeyStr, IDbAccess dbAccessFrom)
        {
            // The source accessor is reused for every batch, so WhereStr is overwritten with the
            // current condition each time.
            dbAccessFrom.WhereStr = whereKeyStr;
            string exMsg = "";
            // Uses the same FromSql as the key query, now filtered to this batch's keys and with
            // all columns, so the column types used below come from this result.
            var table = dbAccessFrom.ExecuteDataTable("SELECT * FROM (" + model.FromSql + ") a WHERE " + whereKeyStr, ref exMsg);
            if (table == null)
            {
                AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "   获取数据异常，请检查日志！  " + exMsg + "  " + whereKeyStr, false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) { WhereStr = whereKeyStr }));
                return false;
            }
            if (table.Rows.Count == 0) //没有要处理的数据
            {
                AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + " 无更新数据!" + whereKeyStr, false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) { WhereStr = whereKeyStr }));
                return false;
            }
            // The bulk path is taken only when the batch has more than 1000000000 rows and every
            // target link resolves to SQL Server. A target whose link is missing makes the All
            // test false, so such a batch goes to the statement path.
            if (table.Rows.Count > 1000000000 && (model.Tasks.All(t => linkHelper.GetLinkList().FirstOrDefault(d => d.LinkId == t.ToLinkId)?.LinkType == "SQLServer")))
            {
                //SQLSERVER 之间使用SqlBulkCopy批量插入 效率高
                bool allSuccess = true;
                foreach (var task in model.Tasks)
                {
                    var linkTo = linkHelper.GetLinkList().FirstOrDefault(d => d.LinkId == task.ToLinkId);
                    if (linkTo == null)
                    {
                        AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "   对应的目标数据库连接不存在", false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) { WhereStr = whereKeyStr }));
                        return false;
                    }
                    string connStrTo = linkHelper.GetLinkStr(linkTo);

                    // The concrete SqlAccess type is needed here because ExecuteSqlBulkCopy is not
                    // part of IDbAccess.
                    SqlAccess dbAccessTo = new SqlAccess(connStrTo);

                    // The copy keeps only the FromTableWord columns, typed as in the source
                    // result; a name missing from the result throws, since table.Columns[w] is
                    // then null.
                    string[] words = task.FromTableWord.Split(',');
                    DataTable toTable = new DataTable();
                    foreach (string w in words)
                    {
                        toTable.Columns.Add(w, table.Columns[w].DataType);
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        DataRow dataRow = toTable.NewRow();
                        foreach (DataColumn c in toTable.Columns)
                        {
                            dataRow[c.ColumnName] = row[c.ColumnName];
                        }
                        toTable.Rows.Add(dataRow);
                    }
                    // A result of zero or less marks the batch unsuccessful, but the remaining
                    // tasks are still copied.
                    if (dbAccessTo.ExecuteSqlBulkCopy(toTable, task.ToTable, task.FromTableWord, task.ToTableWord, ref exMsg) <= 0)
                    {
                        allSuccess = false;
                    }
                }
                //获取变更后的数据源 SQL 指令
                if (!string.IsNullOrWhiteSpace(model.FromReturnSql) & allSuccess)
                {
                    // allSuccess only decides whether FromReturnSql runs; this path still returns
                    // true. The condition is joined with AND when FromReturnSql already contains
                    // "where" in any letter case, otherwise with WHERE, so "UPDATE s SET f=1"
                    // gains " WHERE " plus the keys.
                    string cmdSql = model.FromReturnSql + (model.FromReturnSql.ToLower().Contains("where") ? " AND  " : " WHERE ") + "  " + whereKeyStr;
                    // A fresh TaskLock is set before this single-command run, since no
                    // TaskRunHelper is involved on this path.
                    dbAccessFrom.TaskLock = new TaskLockData() { IsSuccess = true, Msg = "" };
                    dbAccessFrom.CmdTextList = new List<string>() { cmdSql };
                    dbAccessFrom.ExecuteNonQuery();
                }
            }
            else
            {
                // table has at least one row here, which GetSqlStr relies on when it reads
                // rows[0].
                var rows = table.Rows.Cast<DataRow>().ToList();
                // GetSqlStr returns null after reporting a missing target link; at that point no
                // target or source command has run.
                List<IDbAccess> dbAccesses =
                    GetSqlStr(model, rows, whereKeyStr);
                if (dbAccesses == null)
                {
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(model.FromReturnSql))
                {
                    //获取变更后的数据源 SQL 指令
                    string cmdSql = model.FromReturnSql + " " + (model.FromReturnSql.ToLower().Contains("where") ? " AND  " : " WHERE ") + "  " + whereKeyStr;
                    // Replacing CmdTextList drops any commands the reused source accessor held
                    // from an earlier batch.
                    dbAccessFrom.CmdTextList = new List<string>() { cmdSql };
                    // Added last, so in the chain order the source update comes after every target
                    // accessor.
                    dbAccesses.Add(dbAccessFrom);
                }
                // TaskRunHelper runs the accessors in list order: targets in the order their links
                // first appear in model.Tasks, then the source.
                TaskRunHelper taskRunHelper = new TaskRunHelper();
                taskRunHelper.dbAccesses = dbAccesses.ToArray();
                taskRunHelper.ExecuteNonQuery();
                // Success is read from the TaskLock that TaskRunHelper created and passed to each
                // accessor.
                if (!taskRunHelper.TaskLock.IsSuccess)
                {
                    AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(model.TaskName + "   执行发生异常，请检查日志!  " + taskRunHelper.TaskLock.Msg + "  " + whereKeyStr, false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) { WhereStr = whereKeyStr }));
                    return false;
                }

            }
            return true;
        }
        /// <summary>
        /// 批次条件：one key column gives an IN list; several give the exact key tuples read,
        /// for keys (A,B) and rows (1,x),(2,y): ((A='1' AND B='x') OR (A='2' AND B='y')).
        /// </summary>
        private static string KeyCondition(List<string> keyWords, List<DataRow> rows, string linkType)
        {
            if (keyWords.Count == 1)
            {
                // Key values are always quoted as text, whatever their column type, in their
                // ToString form: keys 1, 2 and 3 give  id in ('1','2','3') .
                return $" {keyWords[0]} in ('{string.Join("','", rows.Select(row => EscapeLiteral(row[keyWords[0]].ToString(), linkType)))}') ";
            }
            // Each row's AND group is parenthesised and the whole OR list is wrapped again, so
            // appending it after AND in RunWhereCondition keeps the OR inside.
            return " (" + string.Join(" OR ", rows.Select(row => "(" + string.Join(" AND ", keyWords.Select(r => $"{r}='{EscapeLiteral(row[r].ToString(), linkType)}'")) + ")")) + ") ";
        }
        /// <summary>
        /// Doubles single quotes for every link type, so O'Brien becomes O''Brien; on MySQL
        /// backslashes are doubled as well, so a\b becomes a\\b.
        /// </summary>
        private static string EscapeLiteral(string value, string linkType)
        {
            if (linkType == "MySQL")
            {
                value = value.Replace("\\", "\\\\");
            }
            return value.Replace("'", "''");
        }
        /// <summary>
        /// 值的文本：日期按固定格式带毫秒，不随机器的区域设置
        /// </summary>
        private static string ValueText(object value)
        {
            // The millisecond layout matches the Oracle mask yyyy-mm-dd hh24:mi:ss.ff3 used with
            // to_timestamp below.
            return value is DateTime time ? time.ToString("yyyy-MM-dd HH:mm:ss.fff") : value.ToString();
        }
        /// <summary>
        /// Builds the write commands for one batch: one accessor per distinct target link, each
        /// holding the statements of every TaskItem that points at that link, in model.Tasks order.
        /// rows must be non-empty, because column types are read from rows[0].Table. When a target
        /// link is missing it queues a message and returns null, dropping the accessors built for
        /// earlier items.
        /// </summary>
        private List<IDbAccess> GetSqlStr(TaskModel task, List<DataRow> rows, string whereKeyStr)
        {

            List<IDbAccess> dbAccesses = new List<IDbAccess>();
            // All rows come from the same DataTable, so the first row's table gives the column
            // types for every row.
            DataColumnCollection columns = rows[0].Table.Columns;
            foreach (TaskItem item in task.Tasks)
            {
                LinkModel linkTo = linkHelper.GetLinkList().FirstOrDefault(d => d.LinkId == item.ToLinkId);
                if (linkTo == null)
                {
                    AutoRunList.TipsQueue.Enqueue(new TaskKeyModel(ID, new KeyBoolMsg(task.TaskName + "   对应的目标数据库连接不存在", false, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")) { WhereStr = whereKeyStr }));

                    return null;
                }
                IDbAccess dbAccess;
                // Accessors are matched by the part of LinkName before the first '-', which is the
                // LinkId set below, so two items on the same link share one accessor and one
                // command list.
                if (dbAccesses.Any(d => d.LinkName.Split('-')[0] == linkTo.LinkId))
                {
                    dbAccess = dbAccesses.First(d => d.LinkName.Split('-')[0] == linkTo.LinkId);
                }
                else
                {
                    string connStrTo = linkHelper.GetLinkStr(linkTo);
                    if (linkTo.LinkType == "SQLServer")
                    {
                        dbAccess = new SqlAccess(connStrTo);
                    }
                    else if (linkTo.LinkType == "Oracle")
                    {
                        dbAccess = new OracleHelper(connStrTo);
                    }
                    else
                    {
                        dbAccess = new MySqlHelper(connStrTo);
                    }

                    // WhereStr is set only when the accessor is created; every item in one call
                    // uses the same whereKeyStr.
                    dbAccess.WhereStr = whereKeyStr;
                    dbAccess.LinkName = linkTo.LinkId + "-" + linkTo.LinkName;
                    dbAccesses.Add(dbAccess);
                }
                // A new accessor starts with no command list, while a reused one keeps the
                // statements added for earlier items.
                if (dbAccess.CmdTextList == null)
                {
                    dbAccess.CmdTextList = new List<string>();
                }
                string linkType = linkTo.LinkType;
                List<string> strList = new List<string>();
                switch (item.ToSqlType)
                {
                    // One INSERT per row; FromTableWord values fill ToTableWord columns by
                    // position, so both lists must name their columns in matching order.
                    case ESqlType.Insert:
                        strList.AddRange(rows.Select(d =>
                        {
                            string values = string.Join(",", item.FromTableWord.Split(',').Select(s =>
                            {

                                object p = d[s];
                                Type type = columns[s].DataType;
                                if (p != DBNull.Value)
                                {
                                    // Before escaping, the text is trimmed and every whitespace,
                                    // separator or control character becomes a space, so "a\tb" is
                                    // written as a b.
                                    string text = EscapeLiteral(Regex.Replace(ValueText(p).Trim(), @"[\s\a\b\e\p{Z}\p{C}]", " "), linkType);
                                    // Strings, chars and Guids are written as N'...' Unicode
                                    // literals.
                                    if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
                                    {
                                        return "N'" + text + "'";
                                    }

                                    // DateTime and TimeSpan go in as quoted text on SQL Server and
                                    // MySQL; every other link type takes the to_timestamp branch
                                    // below.
                                    if (type == typeof(DateTime) || type == typeof(TimeSpan))
                                    {
                                        if ((linkType == "SQLServer" || linkType == "MySQL"))
                                        {
                                            return "N'" + text + "'";
                                        }
                                        else
                                        {
                                            // On Oracle, dates go through to_timestamp with a
                                            // fixed format, the layout that ValueText gives.
                                            return $"to_timestamp('{text}','yyyy-mm-dd hh24:mi:ss.ff3')";
                                        }
                                    }
                                    else
                                    {
                                        if (type == typeof(bool))
                                        {
                                            // Booleans become 1 or 0; text is the ToString form,
                                            // True or False, which Convert.ToBoolean parses back.
                                            return Convert.ToBoolean(text)? "1" : "0";
                                        }
                                        // Numbers and any other types are written unquoted in
                                        // their ToString form.
                                        return text;
                                    }
                                }
                                else
                                {
                                    // A null numeric or bool column is written as 0, not NULL: p
                                    // becomes 0 and the non-string check below returns its text.
                                    if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(float) || type == typeof(decimal) || type == typeof(double)||type==typeof(bool))
                                    {
                                        p = 0;
                                    }
                                    if (type == typeof(DateTime))
                                    {
                                        return "null";
                                    }
                                    if (type == typeof(TimeSpan))
                                    {
                                        return "null";
                                    }
                                    // Other null non-string types, such as Guid, stay NULL.
                                    if (type != typeof(string) && type != typeof(char))
                                    {
                                        return p == DBNull.Value ? "null" : p.ToString();
                                    }
                                    // A null string or char column becomes an empty N'' literal,
                                    // since DBNull formats as empty text.
                                    return string.Format("N'{0}'", p);

                                }

                            }));
                            // Example: ToTable T, ToTableWord "id,name" and the row (5, "x") give
                            // INSERT INTO T (id,name) VALUES (5,N'x').
                            return "INSERT INTO " + item.ToTable + " (" + item.ToTableWord + ") VALUES (" + values + ")";
                        }));
                        break;
                    // One UPDATE per row; values are formatted exactly as for INSERT, then paired
                    // with target columns and keys by position.
                    case ESqlType.Update:
                        strList.AddRange(rows.Select(d =>
                        {
                            List<string> values = item.FromTableWord.Split(',').Select(s =>
                            {
                                object p = d[s];
                                Type type = columns[s].DataType;
                                if (p != DBNull.Value)
                                {
                                    string text = EscapeLiteral(Regex.Replace(ValueText(p).Trim(), @"[\s\a\b\e\p{Z}\p{C}]", " "), linkType);
                                    if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
                                    {
                                        return "N'" + text + "'";
                                    }
                                    if (type == typeof(DateTime) || type == typeof(TimeSpan))
                                    {
                                        if ((linkType == "SQLServer" || linkType == "MySQL"))
                                        {
                                            return "N'" + text + "'";
                                        }
                                        else
                                        {
                                            return $"to_timestamp('{text}','yyyy-mm-dd hh24:mi:ss.ff3')";
                                        }
                                    }
                                    else
                                    {
                                        if (type == typeof(bool))
                                        {
                                            return Convert.ToBoolean(text) ? "1" : "0";
                                        }
                                        return text;
                                    }
                                }
                                else
                                {
                                    if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(float) || type == typeof(decimal) || type == typeof(double) || type == typeof(bool))
                                    {
                                        p = 0;
                                    }
                                    if (type == typeof(DateTime))
                                    {
                                        return "null";
                                    }
                                    if (type == typeof(TimeSpan))
                                    {
                                        return "null";
                                    }
                                    if (type != typeof(string) && type != typeof(char))
                                    {
                                        return p == DBNull.Value ? "null" : p.ToString();
                                    }
                                    return string.Format("N'{0}'", p);


                                }

                            }).ToList();
                            // index advances inside the query, pairing the i-th ToTableWord name
                            // with the i-th value. More target names than source values throws
                            // ArgumentOutOfRangeException, and extra values are ignored.
                            int index = 0;
                            List<string> setList = (from s in item.ToTableWord.Split(',')
                                                 select s + "=" + values[index++]).ToList();


                            // String, Guid and date keys are quoted (Oracle dates through to_timestamp),
                            // numbers are written with their ToString form, and a null key is IS NULL.
                            List<object> whereValue = item.FromTableKey.Split(',').Select(s =>
                            {
                                Type keyType = columns[s].DataType;
                                if (d[s] == DBNull.Value || !(keyType == typeof(string) || keyType == typeof(Guid) || keyType == typeof(DateTime)))
                                {
                                    return d[s];
                                }
                                if (linkType == "Oracle" && keyType == typeof(DateTime))
                                {
                                    return $"to_timestamp('{ValueText(d[s])}','yyyy-mm-dd hh24:mi:ss.ff3')";
                                }
                                return string.Format("N'{0}'", EscapeLiteral(ValueText(d[s]), linkType));
                            }).ToList();
                            // Keys pair by position in the same way, with the i-th ToTableKey
                            // compared to the i-th FromTableKey value. The null test reads
                            // whereValue[index] before the argument's index++ runs, so both refer
                            // to the same key.
                            index = 0;
                            List<string> whereList = (from s in item.ToTableKey.Split(',')
                                                  select string.Format(whereValue[index] == DBNull.Value ? "{0} IS NULL" : "{0}={1}", s, whereValue[index++])).ToList();
                            // Example: key id = 5 and set column name = "x" give UPDATE T   SET
                            // name=N'x' where id=5; a null key gives where id IS NULL.
                            return "UPDATE " + item.ToTable + "   SET " + string.Join(",", setList) + " where " + string.Join(" AND ", whereList);
                        }));
                        break;
                    case ESqlType.Merge:
                        // This check runs per item before any MERGE text is built; accessors
                        // already filled for earlier items are abandoned with the exception.
                        if (linkType == "MySQL")
                        {
                            throw new Exception("MySQL不支持Merge语法");
                        }
                        int indexMerge = 0;
                        var fromKeyList = item.FromTableKey.Split(',').ToList();
                        var toKeyList = item.ToTableKey.Split(',').ToList();

                        var fromWordList = item.FromTableWord.Split(',').ToList();
                        var toWordList = item.ToTableWord.Split(',').ToList();
                        // ON pairs the i-th ToTableKey with the i-th FromTableKey, so ToTableKey
                        // "tid" and FromTableKey "id" give t.tid=s.id.
                        List<string> keyMatch =
                                toKeyList.Select(s => "t." + s + "=s." + fromKeyList[indexMerge++]).ToList();
                        indexMerge = 0;
                        // SET pairs target non-key columns with source non-key columns by
                        // position. Example: FromTableWord "id,a,b" with FromTableKey "id", and
                        // ToTableWord "tid,x,y" with ToTableKey "tid", give t.x=s.a,t.y=s.b.
                        var matchedWordList = fromWordList.Where(s => !fromKeyList.Contains(s)).ToList();
                        List<string> updateSet = toWordList.Where(s => !toKeyList.Contains(s)).Select(s => "t." + s + "=s." + matchedWordList[indexMerge++]).ToList();
                        // Each row becomes a one-row SELECT whose columns are aliased with the
                        // source names, so s.<source column> can be used in ON, SET and INSERT.
                        var valuesList = rows.Select(d =>
                        {
                            List<string> values = fromWordList.Select(s =>
                             {
                                 object p = d[s];
                                 Type type = columns[s].DataType;
                                 if (p != DBNull.Value)
                                 {
                                     string text = EscapeLiteral(Regex.Replace(ValueText(p).Trim(), @"[\s\a\b\e\p{Z}\p{C}]", " "), linkType);
                                     if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
                                     {
                                         return "N'" + text + "' as " + s;
                                     }
                                     if (type == typeof(DateTime) || type == typeof(TimeSpan))
                                     {
                                         // Only SQL Server keeps dates as quoted text here; every
                                         // other type that reaches this point gets to_timestamp.
                                         if ((linkType == "SQLServer"))
                                         {
                                             return "N'" + text + "' as " + s;
                                         }
                                         else
                                         {
                                             return $"to_timestamp('{text}','yyyy-mm-dd hh24:mi:ss.ff3') as {s}";
                                         }
                                     }
                                     else
                                     {
                                         if (type == typeof(bool))
                                         {
                                             return (Convert.ToBoolean(text) ? "1" : "0") + " as " + s;
                                         }
                                         return text + " as " + s;
                                     }
                                 }
                                 else
                                 {
                                     // As in INSERT, a null numeric or bool column becomes 0.
                                     if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(float) || type == typeof(decimal) || type == typeof(double) || type == typeof(bool))
                                     {
                                         p = 0;
                                     }


                                     if (type == typeof(DateTime))
                                     {
                                         // A null date stays NULL, typed on SQL Server, so that a
                                         // USING row of nulls alone still fits a date column.
                                         return (linkType == "SQLServer" ? "CAST(NULL AS datetime)" : "null") + " as " + s;
                                     }
                                     if (type == typeof(TimeSpan))
                                     {
                                         // A null TimeSpan becomes the text 00:00:00, the time of
                                         // day of DateTime.MinValue, rather than NULL.
                                         return "'" + DateTime.MinValue.ToString("HH:mm:ss") + "' as " + s;
                                     }
                                     if (type != typeof(string) && type != typeof(char))
                                     {
                                         return (p == DBNull.Value ? "null" : p) + " as " + s;
                                     }
                                     // A null string or char column becomes N'' under its source
                                     // alias.
                                     return string.Format("N'{0}' as {1}", p, s);

                                 }

                             }).ToList();


                            // Oracle needs FROM DUAL for a SELECT without a table, while SQL
                            // Server accepts a bare SELECT.
                            return "SELECT " + string.Join(",", values) + " " + (linkType == "Oracle" ? "  FROM DUAL " : "");

                        });
                        // UNION also removes exact duplicate rows, so identical source rows feed
                        // the MERGE only once.
                        string fromWords = string.Join(" UNION ", valuesList);
                        string keyMatchStr = string.Join(" and ", keyMatch);
                        string updateSetStr = string.Join(",", updateSet);
                        string toWords = string.Join(",", toWordList);
                        // Insert values use the source aliases in FromTableWord order against the
                        // target names in ToTableWord order.
                        string toInsertWords = string.Join(",", fromWordList.Select(s => "s." + s));

                        // One MERGE covers the whole batch for this item. SQL Server requires
                        // MERGE to end with a semicolon, and the Oracle text leaves it off.
                        strList.Add($@"MERGE INTO {item.ToTable} t 
                            USING ({fromWords}) s 
                            ON ({keyMatchStr})  
                            WHEN MATCHED THEN UPDATE SET {updateSetStr} 
                            WHEN  NOT MATCHED THEN INSERT  ({toWords}) values  ({toInsertWords})" + (linkType == "SQLServer" ? ";" : "") + @"
                    ");
                        break;
                }

                // Appended after any statements from earlier items on the same link, so the
                // accessor holds them in model.Tasks order.
                dbAccess.CmdTextList.AddRange(strList);
            }
            return dbAccesses;
        }
    }
    /// <summary>
    /// Runs a list of accessors in order by chaining them: each one's Action gets the next one's
    /// ExecuteNonQuery, and only the first is called directly, so the rest are reached only through
    /// Action.
    /// </summary>
    public class TaskRunHelper
    {
        public TaskLockData TaskLock { get; set; }
        /// <summary>
        /// Write-only from outside; it must be set before ExecuteNonQuery.
        /// </summary>
        public IDbAccess[] dbAccesses { private get; set; }
        public void ExecuteNonQuery()
        {
            // An empty array returns before TaskLock is assigned, so TaskLock keeps whatever value
            // it had before.
            if (dbAccesses.Length == 0)
            {
                return;
            }
            // Starts as success; each accessor is given this TaskLock, and the caller reads
            // IsSuccess from it afterwards.
            TaskLock = new TaskLockData() { IsSuccess = true, Msg = "" };
            for (int index = 0; index < dbAccesses.Length; index++)
            {
                dbAccesses[index].TaskLock = TaskLock;
                if (index + 1 < dbAccesses.Length)
                {
                    // += adds to any handler the accessor's Action already holds; the last
                    // accessor gets no next step.
                    dbAccesses[index].Action += dbAccesses[index + 1].ExecuteNonQuery;
                }
            }
            // Only the first accessor is called here; the others follow through the Action chain.
            dbAccesses[0].ExecuteNonQuery();
        }
    }
}
