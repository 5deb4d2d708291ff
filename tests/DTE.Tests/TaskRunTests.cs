using DTE.AppCode;
using MySql.Data.MySqlClient;
using MySqlHelper = DTE.AppCode.MySqlHelper;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace DTE.Tests
{
    /// <summary>
    /// The transfer as the scheduler runs it: TaskRun.RunningTask over links in link.xml.
    /// </summary>
    public class TaskRunTests : FolderTest
    {
        public TaskRunTests()
        {
            // The rows test escaping. 'b''c' is stored as b'c, and the C# text d\\\\e reaches
            // MySQL as d\\e and is stored as d\e; both must come out unchanged in the targets.
            TestDb.MySql("DROP TABLE IF EXISTS src, dst, dst2",
                "CREATE TABLE src (id INT, code VARCHAR(10), v VARCHAR(20), flag INT DEFAULT 0, PRIMARY KEY (id, code))",
                "CREATE TABLE dst (id INT, code VARCHAR(10), v VARCHAR(20), PRIMARY KEY (id, code))",
                "CREATE TABLE dst2 (id INT, code VARCHAR(10), v VARCHAR(20), PRIMARY KEY (id, code))",
                "INSERT INTO src (id, code, v) VALUES (1, 'y', '甲'), (2, 'x', 'b''c'), (2, 'y', 'd\\\\e')");
            TestDb.AddLink("1", "MySQL");
            TestDb.AddLink("2", "MySQL");
        }

        /// <summary>
        /// FromReturnSql adds 1 rather than setting 1, so a row marked back twice would show 2. A
        /// result of '1;1;1' therefore proves each row was marked exactly once.
        /// </summary>
        private static TaskModel Task(int transCount, params TaskItem[] targets)
        {
            return new TaskModel
            {
                TaskId = "1",
                TaskName = "传输",
                FromLinkId = "1",
                FromSql = "SELECT id, code, v FROM src WHERE flag = 0",
                FromKey = "id,code",
                FromReturnSql = "UPDATE src SET flag = flag + 1",
                TransCount = transCount,
                Tasks = targets.ToList()
            };
        }

        /// <summary>
        /// An update target writes only v and finds its row by id and code, while an insert target
        /// writes all three columns.
        /// </summary>
        private static TaskItem Target(string linkId, ESqlType type, string table)
        {
            bool update = type == ESqlType.Update;
            return new TaskItem
            {
                ToLinkId = linkId,
                ToSqlType = type,
                ToTable = table,
                FromTableWord = update ? "v" : "id,code,v",
                ToTableWord = update ? "v" : "id,code,v",
                FromTableKey = "id,code",
                ToTableKey = "id,code"
            };
        }

        /// <summary>
        /// RunningTask has finished by the time the tips logged under RUN1 are drained.
        /// </summary>
        private static List<KeyBoolMsg> Run(TaskModel model)
        {
            new TaskRun { ID = "RUN1", model = model }.RunningTask();
            return TestDb.DrainTips("RUN1");
        }

        /// <summary>
        /// Joins the rows with ';' and their fields with ',', for example '1,y,甲;2,x,b'c'.
        /// </summary>
        private static string Rows(string sql)
        {
            return string.Join(";", TestDb.MySqlTable(sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void Insert_and_update_targets_get_the_rows_and_the_source_is_marked_back()
        {
            // dst2 already holds the same keys with v 'old', so every update touches a row.
            TestDb.MySql("INSERT INTO dst2 (id, code, v) VALUES (1, 'y', 'old'), (2, 'x', 'old'), (2, 'y', 'old')");

            var tips = Run(Task(1000, Target("1", ESqlType.Insert, "dst"), Target("2", ESqlType.Update, "dst2")));

            Assert.All(tips, t => Assert.True(t.Flag, t.Msg));
            Assert.Equal("1,y,甲;2,x,b'c;2,y,d\\e", Rows("SELECT id, code, v FROM dst ORDER BY id, code"));
            Assert.Equal("1,y,甲;2,x,b'c;2,y,d\\e", Rows("SELECT id, code, v FROM dst2 ORDER BY id, code"));
            Assert.Equal("1;1;1", Rows("SELECT flag FROM src ORDER BY id, code"));
        }

        [Fact]
        public void A_batch_holds_TransCount_rows_and_only_the_key_tuples_it_read()
        {
            // (1,y) and (2,x) in one batch must not reach (2,y), which comes in its own batch
            var tips = Run(Task(2, Target("1", ESqlType.Insert, "dst")));

            Assert.All(tips, t => Assert.True(t.Flag, t.Msg));
            // Three rows at two per batch make two batches, and the last is reported as 2/2.
            Assert.Contains(tips, t => t.Msg.StartsWith("正在执行:2/2,"));
            Assert.Equal(3, TestDb.MySqlTable("SELECT * FROM dst").Rows.Count);
            Assert.Equal("1;1;1", Rows("SELECT flag FROM src ORDER BY id, code"));
        }

        [Fact]
        public void A_statement_touching_no_row_rolls_the_whole_chain_back()
        {
            // dst2 is empty, so the update of the second target touches no row
            var tips = Run(Task(1000, Target("1", ESqlType.Insert, "dst"), Target("2", ESqlType.Update, "dst2")));

            // The insert into dst, done earlier in the same chain, is undone, and no source row is
            // marked.
            Assert.Contains(tips, t => !t.Flag && t.Msg.Contains("受影响行数是0，数据已回滚"));
            Assert.Equal(0, TestDb.MySqlTable("SELECT * FROM dst").Rows.Count);
            Assert.Equal("0;0;0", Rows("SELECT flag FROM src ORDER BY id, code"));
        }

        [Fact]
        public void A_missing_link_or_Merge_on_MySQL_stops_the_task_before_writing()
        {
            var model = Task(1000, Target("99", ESqlType.Insert, "dst"));
            Assert.Contains(Run(model), t => !t.Flag && t.Msg.Contains("对应的目标数据库连接不存在"));
            model.FromLinkId = "98";
            Assert.Contains(Run(model), t => !t.Flag && t.Msg.Contains("对应的源数据库连接不存在"));
            // A Merge target on a MySQL link is refused.
            Assert.Contains(Run(Task(1000, Target("1", ESqlType.Merge, "dst"))), t => !t.Flag && t.Msg.Contains("MySQL不支持Merge语法"));

            // Each of the three checks fails the task before anything is written or marked.
            Assert.Equal(0, TestDb.MySqlTable("SELECT * FROM dst").Rows.Count);
            Assert.Equal("0;0;0", Rows("SELECT flag FROM src ORDER BY id, code"));
        }

        [Fact]
        public void An_empty_source_runs_no_batch()
        {
            TestDb.MySql("UPDATE src SET flag = 1");

            var tips = Run(Task(1000, Target("1", ESqlType.Insert, "dst")));

            // Only the start and end tips appear, compared by their first six characters.
            Assert.Equal(new[] { "传输开始执行", "传输执行完毕" }, tips.Select(t => t.Msg.Substring(0, 6)));
        }

        [Fact]
        public void A_duplicate_key_on_MySQL_is_skipped_and_the_source_still_marked_back()
        {
            TestDb.MySql("INSERT INTO dst (id, code, v) VALUES (2, 'y', 'there')");

            var tips = Run(Task(1000, Target("1", ESqlType.Insert, "dst")));

            // only the duplicate row is skipped; the rest of its batch is written
            Assert.All(tips, t => Assert.True(t.Flag, t.Msg));
            // (2,y) keeps 'there', so the duplicate is skipped rather than overwritten.
            Assert.Equal("1,y,甲;2,x,b'c;2,y,there", Rows("SELECT id, code, v FROM dst ORDER BY id, code"));
            Assert.Equal("1;1;1", Rows("SELECT flag FROM src ORDER BY id, code"));
        }

        [Fact]
        public void Guids_null_numbers_and_date_Guid_or_null_keys_are_written_as_valid_SQL()
        {
            // CHAR(36) reads as a Guid, BIGINT as a long
            TestDb.MySql("DROP TABLE IF EXISTS tsrc, tdst, tdst2",
                "CREATE TABLE tsrc (id INT PRIMARY KEY, dt DATETIME, g CHAR(36), n BIGINT, flag INT DEFAULT 0)",
                "CREATE TABLE tdst (id INT PRIMARY KEY, dt DATETIME, g CHAR(36), n BIGINT)",
                "CREATE TABLE tdst2 (dt DATETIME, g CHAR(36), n BIGINT)",
                "INSERT INTO tsrc (id, dt, g, n) VALUES (1, '2026-01-02 08:30:15', '6f9619ff-8b86-d011-b42d-00c04fc964ff', NULL), (2, NULL, '7f9619ff-8b86-d011-b42d-00c04fc964ff', 5)",
                "INSERT INTO tdst2 VALUES ('2026-01-02 08:30:15', '6f9619ff-8b86-d011-b42d-00c04fc964ff', 9), (NULL, '7f9619ff-8b86-d011-b42d-00c04fc964ff', 9)");
            // The insert target has no keys. The update target finds its rows by dt and g, and one
            // of those rows has a NULL dt.
            var model = Task(1000, new TaskItem { ToLinkId = "1", ToSqlType = ESqlType.Insert, ToTable = "tdst", FromTableWord = "id,dt,g,n", ToTableWord = "id,dt,g,n", FromTableKey = "", ToTableKey = "" },
                new TaskItem { ToLinkId = "1", ToSqlType = ESqlType.Update, ToTable = "tdst2", FromTableWord = "n", ToTableWord = "n", FromTableKey = "dt,g", ToTableKey = "dt,g" });
            model.FromSql = "SELECT id, dt, g, n FROM tsrc WHERE flag = 0";
            model.FromKey = "id";
            model.FromReturnSql = "UPDATE tsrc SET flag = 1";

            Assert.All(Run(model), t => Assert.True(t.Flag, t.Msg));
            // Row 1's NULL n arrives as 0. Row 2's NULL dt stays NULL and is shown as '-'. The
            // Guid text is written unchanged.
            Assert.Equal("1,2026-01-02 08:30:15,6f9619ff-8b86-d011-b42d-00c04fc964ff,0;2,-,7f9619ff-8b86-d011-b42d-00c04fc964ff,5",
                Rows("SELECT id, IFNULL(CAST(dt AS CHAR), '-'), g, n FROM tdst ORDER BY id"));
            // Ordered by g, the row with g 6f9619ff... gets 0 and the NULL-dt row gets 5 in place
            // of 9, so the update also matched a NULL key.
            Assert.Equal("0;5", Rows("SELECT n FROM tdst2 ORDER BY g"));
        }

        [Fact]
        public void The_parameter_overload_runs_a_SELECT_text_as_well_as_a_procedure()
        {
            TestDb.MySql("DROP PROCEDURE IF EXISTS src_v", "CREATE PROCEDURE src_v(IN p_id INT) SELECT v FROM src WHERE id = p_id ORDER BY code");
            var access = new MySqlHelper(new LinkHelper().GetLinkStr(TestDb.Link("1", "MySQL")));
            string msg = "";

            // The same overload takes a SELECT text with @id and a bare procedure name with @p_id.
            DataTable text = access.ExecuteDataTable("SELECT v FROM src WHERE id = @id ORDER BY code", ref msg, new MySqlParameter("@id", 2));
            DataTable proc = access.ExecuteDataTable("src_v", ref msg, new MySqlParameter("@p_id", 1));

            // msg stays empty when both calls succeed.
            Assert.Equal("", msg);
            Assert.Equal(new object[] { "b'c", "d\\e" }, text.Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new object[] { "甲" }, proc.Rows.Cast<DataRow>().Select(r => r[0]));
        }
    }

    /// <summary>
    /// An Oracle link, which the stand-in hands on to PostgreSQL.
    /// </summary>
    public class OracleTaskRunTests : FolderTest
    {
        public OracleTaskRunTests()
        {
            TestDb.Pg("DROP TABLE IF EXISTS osrc, odst",
                "CREATE TABLE osrc (id INT, code VARCHAR(10), v VARCHAR(20), dt TIMESTAMP, flag INT DEFAULT 0, PRIMARY KEY (id, code))",
                "CREATE TABLE odst (id INT, code VARCHAR(10), v VARCHAR(20), dt TIMESTAMP, PRIMARY KEY (id, code))",
                "INSERT INTO osrc (id, code, v, dt) VALUES (1, 'x', '苹果', '2026-01-02 08:30:15'), (2, 'y', 'b''c', NULL)");
            TestDb.AddLink("3", "Oracle");
        }

        /// <summary>
        /// With the default of one row per batch, the two rows make two batches.
        /// </summary>
        private static List<KeyBoolMsg> Run(int transCount = 1)
        {
            var model = new TaskModel
            {
                TaskId = "3",
                TaskName = "甲骨文",
                FromLinkId = "3",
                FromSql = "SELECT id, code, v, dt FROM osrc WHERE flag = 0",
                FromKey = "id,code",
                FromReturnSql = "UPDATE osrc SET flag = flag + 1",
                TransCount = transCount,
                Tasks = new List<TaskItem>
                {
                    new TaskItem { ToLinkId = "3", ToSqlType = ESqlType.Insert, ToTable = "odst", FromTableWord = "id,code,v,dt", ToTableWord = "id,code,v,dt", FromTableKey = "id,code", ToTableKey = "id,code" }
                }
            };
            new TaskRun { ID = "RUN3", model = model }.RunningTask();
            return TestDb.DrainTips("RUN3");
        }

        [Fact]
        public void Rows_move_through_an_Oracle_link_and_the_source_is_marked_back()
        {
            var tips = Run();

            Assert.All(tips, t => Assert.True(t.Flag, t.Msg));
            Assert.Contains(tips, t => t.Msg.StartsWith("正在执行:2/2,"));
            // The match includes 08:30:15, so the time of day survives the Oracle path, and b'c
            // keeps its quote.
            Assert.Equal(2, TestDb.PgTable("SELECT * FROM odst WHERE (v, dt) = ('苹果', '2026-01-02 08:30:15') OR v = 'b''c'").Rows.Count);
            // Every source row ends with flag exactly 1, so each was marked once.
            Assert.Equal(0, TestDb.PgTable("SELECT * FROM osrc WHERE flag <> 1").Rows.Count);
        }

        [Fact]
        public void A_unique_violation_on_Oracle_is_skipped_and_the_source_still_marked_back()
        {
            // (1,x) is already in odst, so one of the two rows breaks the primary key.
            TestDb.Pg("INSERT INTO odst VALUES (1, 'x', 'there')");

            // both rows in one batch: only the duplicate one is skipped
            var tips = Run(2);

            Assert.All(tips, t => Assert.True(t.Flag, t.Msg));
            // The table holds the earlier (1,x) and the new (2,y).
            Assert.Equal(2, TestDb.PgTable("SELECT * FROM odst").Rows.Count);
            Assert.Equal(0, TestDb.PgTable("SELECT * FROM osrc WHERE flag <> 1").Rows.Count);
        }

        [Fact]
        public void An_Oracle_target_that_cannot_open_fails_the_batch_through_its_lock()
        {
            var link = TestDb.Link("4", "Oracle");
            // Link 4 is the Oracle link moved to port 1, and the test expects opening it to fail.
            link.LinkPort = "1";
            new LinkHelper().AddLink(link);
            // There is no FromReturnSql, and the source is keyed by id alone.
            var model = new TaskModel { TaskId = "3", TaskName = "甲骨文", FromLinkId = "3", FromSql = "SELECT id, code, v FROM osrc", FromKey = "id", TransCount = 10,
                Tasks = new List<TaskItem> { new TaskItem { ToLinkId = "4", ToSqlType = ESqlType.Insert, ToTable = "odst", FromTableWord = "id", ToTableWord = "id" } } };

            new TaskRun { ID = "RUN3", model = model }.RunningTask();

            // The failure comes back as a failed tip that names the exception and the Oracle
            // ExecuteNonQuery step.
            Assert.Contains(TestDb.DrainTips("RUN3"), t => !t.Flag && t.Msg.Contains("执行发生异常") && t.Msg.Contains("ExecuteNonQuery执行Oracle"));
        }
    }
}
