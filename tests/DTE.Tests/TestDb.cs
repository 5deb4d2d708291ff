using DTE.AppCode;
using MySql.Data.MySqlClient;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace DTE.Tests
{
    /// <summary>
    /// The test servers that .ci/services starts: MariaDB and PostgreSQL on 127.0.0.1, database
    /// dte_test, user dte, password dte.
    /// </summary>
    public static class TestDb
    {
        public const string MySqlConn = "server=127.0.0.1;port=3306;user=dte;password=dte;database=dte_test;SslMode=none;charset=utf8";
        public const string PgConn = "Host=127.0.0.1;Port=5432;Username=dte;Password=dte;Database=dte_test";

        public static void MySql(params string[] sqls)
        {
            using (var conn = new MySqlConnection(MySqlConn))
            {
                conn.Open();
                foreach (string sql in sqls)
                    new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static DataTable MySqlTable(string sql)
        {
            var table = new DataTable();
            new MySqlDataAdapter(sql, MySqlConn).Fill(table);
            return table;
        }

        public static void Pg(params string[] sqls)
        {
            using (var conn = new NpgsqlConnection(PgConn))
            {
                conn.Open();
                foreach (string sql in sqls)
                    new NpgsqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static DataTable PgTable(string sql)
        {
            var table = new DataTable();
            new NpgsqlDataAdapter(sql, PgConn).Fill(table);
            return table;
        }

        /// <summary>
        /// A link to a test server, stored in link.xml through LinkHelper as the link window does.
        /// </summary>
        public static LinkModel Link(string id, string type)
        {
            return new LinkModel
            {
                LinkId = id,
                LinkType = type,
                LinkName = type + id,
                LinkIp = "127.0.0.1",
                LinkPort = type == "MySQL" ? "3306" : "5432",
                LinkDataBase = "dte_test",
                LinkUser = "dte",
                LinkPassword = EncryptionDecryption.encode("dte")
            };
        }

        public static LinkModel AddLink(string id, string type)
        {
            var link = Link(id, type);
            new LinkHelper().AddLink(link);
            return link;
        }

        /// <summary>
        /// Empties the tip queue; with a key, returns only that task's tips (a job a window's stop
        /// left running may still add its own).
        /// </summary>
        public static List<KeyBoolMsg> DrainTips(string key = null)
        {
            var tips = new List<KeyBoolMsg>();
            while (AutoRunList.TipsQueue.TryDequeue(out TaskKeyModel tip))
                if (key == null || tip.Key == key)
                    tips.Add(tip.Model);
            return tips;
        }
    }

    /// <summary>
    /// The program keeps its files beside the exe, which the tests share: each test starts and
    /// ends with none of them.
    /// </summary>
    public abstract class FolderTest : IDisposable
    {
        protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        protected FolderTest()
        {
            Clean();
        }

        public virtual void Dispose()
        {
            Clean();
        }

        private static void Clean()
        {
            foreach (string file in new[] { "link.xml", "set.ini", "TaskState.ini", Path.Combine("ini", "AutomaticScheduling.ini") })
                File.Delete(Path.Combine(Dir, file));
            foreach (string folder in new[] { "task", "DeleteTask", "Log" })
                if (Directory.Exists(Path.Combine(Dir, folder)))
                    Directory.Delete(Path.Combine(Dir, folder), true);
            TestDb.DrainTips();
            // a window's stop cancels the token the transfer checks
            AutoRunList.token = CancellationToken.None;
        }
    }
}
