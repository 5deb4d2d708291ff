using DTE.AppCode;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace DTE.Tests
{
    /// <summary>
    /// The files the program keeps beside the exe: links, tasks, ini settings and logs.
    /// </summary>
    public class StoreTests : FolderTest
    {
        [Fact]
        public void Links_are_added_updated_soft_deleted_and_listed()
        {
            var helper = new LinkHelper();
            // Before any link is added, the list is null rather than empty.
            Assert.Null(helper.GetLinkList());
            TestDb.AddLink("1", "MySQL");
            var oracle = TestDb.AddLink("2", "Oracle");

            oracle.LinkName = "改名";
            oracle.LinkPort = "1521";
            helper.Update(oracle);
            // Deleting keeps link 1 in the list under the name 已删除, with its password replaced by
            // eight stars that are stored encoded like any other password.
            helper.Delete(TestDb.Link("1", "MySQL"));

            var links = helper.GetLinkList();
            Assert.Equal(new[] { "1", "2" }, links.Select(l => l.LinkId));
            Assert.Equal("已删除", links[0].LinkName);
            Assert.Equal("********", EncryptionDecryption.decode(links[0].LinkPassword));
            // The update keeps link 2's password, which still decodes back to dte.
            Assert.Equal(new[] { "改名", "1521", "dte" }, new[] { links[1].LinkName, links[1].LinkPort, EncryptionDecryption.decode(links[1].LinkPassword) });
        }

        [Fact]
        public void Each_link_type_gets_its_connection_string_with_the_password_decoded()
        {
            var helper = new LinkHelper();
            var link = TestDb.Link("1", "MySQL");
            Assert.Equal("server=127.0.0.1;port=3306;user=dte;password=dte; database=dte_test;SslMode=none;charset=utf8", helper.GetLinkStr(link));
            link.LinkType = "SQLServer";
            // SQL Server puts the port after a comma in Data Source; with an empty port, the host
            // stands alone.
            Assert.Equal("Data Source = 127.0.0.1,3306;Initial Catalog = dte_test;User Id = dte;Password = dte;", helper.GetLinkStr(link));
            link.LinkPort = "";
            Assert.Equal("Data Source = 127.0.0.1;Initial Catalog = dte_test;User Id = dte;Password = dte;", helper.GetLinkStr(link));
            link.LinkType = "Oracle";
            link.LinkPort = "5432";
            Assert.Equal("Data Source = (DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = 127.0.0.1)(PORT = 5432)))(CONNECT_DATA = (SERVER = DEDICATED)(SERVICE_NAME = dte_test))); User Id = dte; Password = dte; ", helper.GetLinkStr(link));
            // the Oracle stand-in reads that string and reaches PostgreSQL
            Assert.True(new OracleHelper(helper.GetLinkStr(link)).GetOracleConnectionAndOpen.State == System.Data.ConnectionState.Open);
        }

        [Fact]
        public void Tasks_are_added_renamed_into_one_file_deleted_and_listed_by_id()
        {
            var helper = new TaskHelper();
            helper.AddTask(new TaskModel { TaskId = "10", TaskName = "十", FromKey = "id" });
            var task = new TaskModel { TaskId = "2", TaskName = "二", FromKey = "id" };
            helper.AddTask(task);

            task.TaskName = "贰";
            helper.Update(task);
            // Renaming leaves a single file for task 2, named after the new name; the file under
            // the old name is gone.
            Assert.Equal(new[] { "Incantation_2_贰" }, Directory.GetFiles(Path.Combine(Dir, "task"), "Incantation_2_*").Select(Path.GetFileName));
            // Tasks are listed by id as a number, so 2 comes before 10, whereas a string order
            // would put 10 first.
            Assert.Equal(new[] { "2:贰", "10:十" }, helper.GetTaskList().Select(t => t.TaskId + ":" + t.TaskName));

            helper.Delete(task);
            Assert.Equal(new[] { "10" }, helper.GetTaskList().Select(t => t.TaskId));
            // The deleted task leaves exactly one file in DeleteTask.
            Assert.Single(Directory.GetFiles(Path.Combine(Dir, "DeleteTask")));
        }

        [Fact]
        public void Ini_reads_writes_and_deletes_keys_through_the_kernel32_stand_in()
        {
            var ini = new Ini(Path.Combine(Dir, "set.ini"));
            // A key that was never written reads as an empty string.
            Assert.Equal("", ini.ReadValue("Set", "Interval"));

            ini.WriteValue("Set", "Interval", "30");
            ini.WriteValue("Set", "Title", "数据互传");
            ini.WriteValue("Other", "Interval", "5");
            // Writing Interval again replaces 30 with 40, while the key of the same name in
            // section Other stays separate.
            ini.WriteValue("Set", "Interval", "40");
            ini.WriteValue("Set", "Long", new string('x', 300));
            Assert.Equal("40", ini.ReadValue("Set", "Interval"));
            Assert.Equal("数据互传", ini.ReadValue("Set", "Title"));
            Assert.Equal("5", ini.ReadValue("Other", "Interval"));
            // A 300-character value reads back cut to 254 characters.
            Assert.Equal(254, ini.ReadValue("Set", "Long").Length);

            ini.DeleteKey("Set", "Interval");
            Assert.Equal("", ini.ReadValue("Set", "Interval"));
            Assert.Equal("数据互传", ini.ReadValue("Set", "Title"));
        }

        [Fact]
        public void Logs_are_written_and_those_three_days_old_cleaned_up()
        {
            LogHelper.WriteErrorMsg("测试模块", new Exception("出错了"));
            LogHelper.WriteTips("提示", "内容");
            LogHelper.WriteModel(new TaskKeyModel("ID7", new KeyBoolMsg("失败", false, "时间")));
            string log = Path.Combine(Dir, "Log");
            // Logs are written in the background, so this polls up to 100 times at 50 ms for the
            // three files. It then waits a little longer for their text to be complete.
            for (int i = 0; i < 100 && (!Directory.Exists(log) || Directory.GetFiles(log, "*.txt", SearchOption.AllDirectories).Length < 3); i++)
                Thread.Sleep(50);
            Thread.Sleep(100);
            Assert.Contains("出错模块是：测试模块", File.ReadAllText(Directory.GetFiles(log).Single()));
            Assert.Contains("提示内容：内容", File.ReadAllText(Directory.GetFiles(Path.Combine(log, "tips")).Single()));
            // A task model's log goes under Error, in a file named by its id and today's date.
            Assert.Contains("提示信息：失败", File.ReadAllText(Path.Combine(log, "Error", "ID7_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt")));

            string old = DateTime.Now.AddDays(-4).ToString("yyyy-MM-dd");
            // Writes empty logs dated four days back, one in each folder and named like the real
            // ones, so Delete has old files to remove.
            foreach (string file in new[] { old + " 08.txt", Path.Combine("tips", old + " 08.txt"), Path.Combine("Error", "ID7_" + old + ".txt") })
                File.WriteAllText(Path.Combine(log, file), "");
            LogHelper.Delete();

            // Only today's three logs remain.
            Assert.Equal(3, Directory.GetFiles(log, "*.txt", SearchOption.AllDirectories).Length);
            Assert.Empty(Directory.GetFiles(log, "*" + old + "*", SearchOption.AllDirectories));
        }
    }
}
