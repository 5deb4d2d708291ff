/*
 * Drives the program's windows end to end against the MariaDB test server: the licence check at
 * start-up, the launcher, the link window, and the data-transfer window with its task dialogs,
 * scheduler, error log and stall check. Each test builds its state through LinkHelper, TaskHelper
 * and the ini files, then acts only by clicking controls reached through Ui.Field reflection. Any
 * dialog a click opens modally is answered by a handler queued beforehand with ui.On, and message
 * boxes land in ui.Messages. Assertions then read back both the screen and the stored files and
 * tables.
 */
using DTE.AppCode;
using DTE.DiaoDuQianZhi;
using DTE.Uc;
using Quartz;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DTE.Tests
{
    /// <summary>
    /// The start, the launcher and the data-transfer window with its dialogs, through their own
    /// handlers, behind the licence check.
    /// </summary>
    public class TaskWindowTests : FolderTest
    {
        /// <summary>
        /// The task window's delete password lives in this file beside the exe, and one test
        /// overwrites it.
        /// </summary>
        private static readonly string PasswordFile = Path.Combine(Dir, "ini", "cb_habit.ini");
        /// <summary>
        /// Read once per test instance, before any test writes the file, so Dispose can put back
        /// the contents the build shipped with.
        /// </summary>
        private readonly string shippedPassword = File.ReadAllText(PasswordFile);
        /// <summary>
        /// Its timer starts at construction, so dialogs opened by any click in a test are answered
        /// from then on.
        /// </summary>
        private readonly Ui ui = new Ui();

        public TaskWindowTests()
        {
            // Runs before every test, so each starts with empty targets and three source rows
            // whose flag defaults to 0, which StoredTask's query reads and its return SQL sets to
            // 1.
            TestDb.MySql("DROP TABLE IF EXISTS wsrc, wdst, wdst2",
                "CREATE TABLE wsrc (id INT PRIMARY KEY, v VARCHAR(20), flag INT DEFAULT 0)",
                "CREATE TABLE wdst (id INT PRIMARY KEY, v VARCHAR(20))",
                "CREATE TABLE wdst2 (id INT PRIMARY KEY, v VARCHAR(20))",
                "INSERT INTO wsrc (id, v) VALUES (1, '一'), (2, '二'), (3, '三')");
        }

        public override void Dispose()
        {
            // Clicking stop while it is enabled shuts the window's scheduler down before the form
            // closes; stop is disabled when the window never started.
            foreach (FrmTaskRunQuartz form in Application.OpenForms.OfType<FrmTaskRunQuartz>().ToList())
            {
                if (Ui.Field<ToolStripButton>(form, "tsbStop").Enabled)
                    Ui.Field<ToolStripButton>(form, "tsbStop").PerformClick();
                form.Close();
            }
            // Disposes every form still open, then the password file is restored and the base
            // class deletes the program's files and resets the shared token.
            ui.Dispose();
            File.WriteAllText(PasswordFile, shippedPassword);
            base.Dispose();
        }

        private static T Get<T>(object owner, string name) => Ui.Field<T>(owner, name);

        private static void Click(object owner, string name) => Get<ToolStripItem>(owner, name).PerformClick();

        /// <summary>
        /// Stores a task straight through TaskHelper rather than the dialog, so a test opens the
        /// window with it already listed; a target id with no stored link makes its runs fail.
        /// </summary>
        private static TaskModel StoredTask(string id, ETimerType type, int interval, string target)
        {
            var task = new TaskModel
            {
                TaskId = id, TaskName = "任务" + id, FromLinkId = "1", FromLinkName = "MySQL1", TimerType = type, TimerInterval = interval, TransCount = 100,
                FromSql = "SELECT id, v FROM wsrc WHERE flag = 0", FromKey = "id", FromReturnSql = "UPDATE wsrc SET flag = 1",
                Tasks = new List<TaskItem> { new TaskItem { ToLinkId = target, ToTable = "wdst", FromTableWord = "id,v", ToTableWord = "id,v", FromTableKey = "id", ToTableKey = "id" } }
            };
            new TaskHelper().AddTask(task);
            return task;
        }

        private FrmTaskRunQuartz ShowWindow()
        {
            var form = new FrmTaskRunQuartz();
            form.Show();
            // Lets messages queued while showing the window run before a test reads its grid or
            // clicks its buttons.
            Ui.Pump(100);
            return form;
        }

        /// <summary>Checks the named words in the next word list and confirms it.</summary>
        private void Pick(params string[] words)
        {
            // The handler must be queued before the click that opens the list, because Ui answers
            // dialogs only from its timer and in the order handlers were queued.
            ui.On<FrmWordList>(list =>
            {
                var box = Get<CheckedListBox>(list, "clbWord");
                for (int i = 0; i < box.Items.Count; i++)
                    box.SetItemChecked(i, words.Contains(box.Items[i].ToString()));
                Get<Button>(list, "btnOk").PerformClick();
            });
        }

        /// <summary>
        /// Queues one word list per button in the order the buttons open them; with keys false both
        /// key lists stay empty, which shows later as the trailing "::" of the first target.
        /// </summary>
        private void FillTarget(UcTaskItem item, string table, bool keys = true)
        {
            Get<TextBox>(item, "txtToTable").Text = table;
            Pick("id", "v");
            Get<Button>(item, "btnAddFromWord").PerformClick();
            Pick("id", "v");
            Get<Button>(item, "btnAddToWord").PerformClick();
            if (keys)
                AddKeys(item);
        }

        private void AddKeys(UcTaskItem item)
        {
            Pick("id");
            Get<Button>(item, "btnAddFromKey").PerformClick();
            Pick("id");
            Get<Button>(item, "btnAddToKey").PerformClick();
        }

        [Fact]
        public void The_start_refuses_without_a_licence_server()
        {
            var set = new Ini(Path.Combine(Dir, "set.ini"));
            // Points the licence server at port 1 on the loopback address, where the test expects
            // no answer.
            set.WriteValue("RegisiterIp", "IP", "127.0.0.1");
            set.WriteValue("RegisiterIp", "Port", "1");

            // Runs the program's own Main through reflection so the check happens exactly as it
            // does at start-up.
            typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal(new[] { "警告:软件未注册或注册已过期，请联系管理员！" }, ui.Messages);
            Assert.Empty(Application.OpenForms.OfType<FrmMain>());
        }

        [Fact]
        public void The_launcher_opens_each_module_once_anew_after_it_closed_and_the_links()
        {
            var main = new FrmMain();
            main.Show();
            var buttons = Get<FlowLayoutPanel>(main, "flpMain").Controls.Cast<Button>().ToList();
            Assert.Equal(new[] { "数据传输精灵", "自动记账", "链接管理" }, buttons.Select(b => b.Text));

            buttons[0].PerformClick();
            var first = main.OwnedForms.OfType<FrmTaskRunQuartz>().Single();
            // A second click while the window is open must reuse it, and only after Close does a
            // click build a new one.
            buttons[0].PerformClick();
            Assert.Same(first, main.OwnedForms.OfType<FrmTaskRunQuartz>().Single());
            first.Close();
            buttons[0].PerformClick();
            Assert.NotSame(first, main.OwnedForms.OfType<FrmTaskRunQuartz>().Single());

            // the dispatch view asks for its settings while it has no link
            ui.On<FrmSetting>(f => f.Close());
            buttons[1].PerformClick();
            Assert.Single(main.OwnedForms.OfType<FrmAutoRun>());
            ui.On<FrmLinkSetting>(f => f.Close());
            buttons[2].PerformClick();
            // Across all three buttons this prompt is the only message box recorded.
            Assert.Equal(new[] { "提示:软件初始化异常，请重新检查设置" }, ui.Messages);
        }

        [Fact]
        public void Links_are_added_updated_tested_and_soft_deleted_in_the_link_window_and_a_missing_field_refused()
        {
            var form = new FrmLinkSetting();
            form.Show();
            void Fill(string type, string port, string password)
            {
                Get<ComboBox>(form, "cmbLinkType").SelectedItem = type;
                Get<TextBox>(form, "txtLinkName").Text = type;
                Get<TextBox>(form, "txtLinkIp").Text = "127.0.0.1";
                Get<TextBox>(form, "txtLinkPort").Text = port;
                Get<TextBox>(form, "txtLinkDataBase").Text = "dte_test";
                Get<TextBox>(form, "txtLinkUser").Text = "dte";
                Get<TextBox>(form, "txtLinkPassword").Text = password;
            }
            // With the port empty the add is refused before any id is taken, so the two links
            // added later get ids 1 and 2.
            Fill("MySQL", "", "dte");
            Get<Button>(form, "btnAdd").PerformClick();
            Fill("MySQL", "3306", "wrong");
            Get<Button>(form, "btnTest").PerformClick();
            Fill("MySQL", "3306", "dte");
            Get<Button>(form, "btnTest").PerformClick();
            Get<Button>(form, "btnAdd").PerformClick();
            // The Oracle type is filled with the PostgreSQL port, and its test click is expected
            // to report success.
            Fill("Oracle", "5432", "dte");
            Get<Button>(form, "btnTest").PerformClick();
            Get<Button>(form, "btnAdd").PerformClick();

            var grid = Get<DataGridView>(form, "dgvMain");
            Ui.ClickCell(grid, 0, 0);
            Get<TextBox>(form, "txtLinkName").Text = "本地";
            Get<Button>(form, "btnUpdate").PerformClick();
            Ui.ClickCell(grid, 0, 1);
            Get<Button>(form, "btnDelete").PerformClick();

            Assert.Equal("警告:请填写 端口", ui.Messages[0]);
            Assert.StartsWith("警告:连接失败：", ui.Messages[1]);
            // Six messages follow in order: MySQL test, MySQL add, Oracle test, Oracle add, the
            // rename of row 0 and the delete of row 1.
            Assert.Equal(new[] { "提示:连接成功", "提示:操作成功！", "提示:连接成功", "提示:操作成功！", "提示:操作成功！", "提示:操作成功！" }, ui.Messages.Skip(2));
            var links = new LinkHelper().GetLinkList();
            // A soft delete keeps the link under its id, but with a placeholder name and a masked
            // password, and the grid no longer lists it.
            Assert.Equal(new[] { "1:MySQL:本地:dte", "2:Oracle:已删除:********" }, links.Select(l => $"{l.LinkId}:{l.LinkType}:{l.LinkName}:{EncryptionDecryption.decode(l.LinkPassword)}"));
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void A_task_is_added_with_two_targets_updated_and_deleted_behind_the_password()
        {
            TestDb.AddLink("1", "MySQL");
            // Task 5 already exists, so the task added through the dialog must take id 6.
            StoredTask("5", ETimerType.Interval, 60, "1");
            // Sets the password the delete button asks for.
            File.WriteAllText(PasswordFile, "[setting]\r\npwd=secret\r\n");
            var form = ShowWindow();

            ui.On<FrmTaskSetting>(f =>
            {
                Get<TextBox>(f, "txtTaskName").Text = "新任务";
                Get<ComboBox>(f, "cmbFromLink").SelectedValue = "1";
                Get<TextBox>(f, "txtFromSql").Text = "SELECT id, v FROM wsrc WHERE flag = 0";
                Get<TextBox>(f, "txtFromKey").Text = "id";
                Get<TextBox>(f, "txtFromReturnSql").Text = "UPDATE wsrc SET flag = 1";
                Get<ComboBox>(f, "cmbTimerType").SelectedItem = "Interval";
                Get<TextBox>(f, "txtTimerInterval").Text = "30";
                Get<TextBox>(f, "txtTransCount").Text = "500";
                // Adds a second target panel, so taskItems holds at least two entries.
                Get<Button>(f, "btnAddItem").PerformClick();
                var items = Get<List<UcTaskItem>>(f, "taskItems");
                FillTarget(items[0], "wdst", false);
                FillTarget(items[1], "wdst2");
                Get<Button>(f, "btnSave").PerformClick();
            });
            Click(form, "tsbTaskAdd");

            // a new task takes the next numeric id
            var added = new TaskHelper().GetTaskList().Single(t => t.TaskId == "6");
            Assert.Equal("新任务:1:MySQL1:30:500", $"{added.TaskName}:{added.FromLinkId}:{added.FromLinkName}:{added.TimerInterval}:{added.TransCount}");
            // ToSqlType is never set in the dialog, so Insert is the value the save produced; the
            // first target, filled without keys, has both key columns empty.
            Assert.Equal(new[] { "wdst:Insert:id,v:id,v::", "wdst2:Insert:id,v:id,v:id:id" },
                added.Tasks.Select(t => $"{t.ToTable}:{t.ToSqlType}:{t.FromTableWord}:{t.ToTableWord}:{t.FromTableKey}:{t.ToTableKey}"));
            var grid = Get<DataGridView>(form, "dgvMain");
            Assert.Equal(2, grid.Rows.Count);

            // Row 1 is task 6, listed after task 5.
            grid.CurrentCell = grid[0, 1];
            ui.On<FrmTaskSetting>(f =>
            {
                Get<TextBox>(f, "txtTaskName").Text = "改名";
                // Removing a target leaves only wdst, as the assertion below shows.
                Get<Button>(f, "btnRemoveItem").PerformClick();
                // the target saved without keys gets its first ones
                AddKeys(Get<List<UcTaskItem>>(f, "taskItems")[0]);
                Get<Button>(f, "btnSave").PerformClick();
            });
            Click(form, "tsbTaskUpdate");
            var updated = new TaskHelper().GetTaskList().Single(t => t.TaskId == "6");
            Assert.Equal("改名", updated.TaskName);
            Assert.Equal("wdst:id:id", string.Join(",", updated.Tasks.Select(t => $"{t.ToTable}:{t.FromTableKey}:{t.ToTableKey}")));

            grid.CurrentCell = grid[0, 1];
            // Both tries run on the same password dialog: the wrong one leaves it open with a
            // warning, the right one confirms the delete.
            ui.On<FrmPassword>(p =>
            {
                Get<TextBox>(p, "txtPassword").Text = "guess";
                Get<Button>(p, "btnOk").PerformClick();
                Get<TextBox>(p, "txtPassword").Text = "secret";
                Get<Button>(p, "btnOk").PerformClick();
            });
            Click(form, "tsbTaskDelete");

            // Adding and updating show no message box, so these two are the only ones recorded in
            // this test.
            Assert.Equal(new[] { "警告:密码错误", "提示:操作成功！" }, ui.Messages);
            Assert.Equal(new[] { "5" }, new TaskHelper().GetTaskList().Select(t => t.TaskId));
        }

        [Fact]
        public void The_run_flag_interval_and_auto_run_are_kept_and_auto_run_starts_the_window()
        {
            TestDb.AddLink("1", "MySQL");
            StoredTask("1", ETimerType.Interval, 60, "1");
            var form = ShowWindow();
            var grid = Get<DataGridView>(form, "dgvMain");

            // A click on row 0 of the state column toggles task 1's run flag, stored under IsRun
            // in TaskState.ini.
            Ui.ClickCell(grid, Get<DataGridViewColumn>(form, "dgvcState").Index, 0);
            Assert.Equal("False", FrmTaskRunQuartz.iniTaskState.ReadValue("IsRun", "1"));
            Get<ToolStripTextBox>(form, "tstxtValue").Text = "abc";
            // With the one task switched off, start finds nothing to run, and the interval "abc"
            // is not kept: 10 is stored in its place.
            Click(form, "tsbStart");
            Assert.Equal(new[] { "提示:无可运行任务" }, ui.Messages);
            Assert.Equal("10", FrmTaskRunQuartz.Ini.ReadValue("Set", "Interval"));

            // Switches the task back on before auto-run is saved, so the reopened window has
            // something to start.
            Ui.ClickCell(grid, Get<DataGridViewColumn>(form, "dgvcState").Index, 0);
            Click(form, "tsbAutoRun");
            Assert.Equal("True", FrmTaskRunQuartz.Ini.ReadValue("Set", "AutoRun"));
            form.Close();

            var again = ShowWindow();
            Assert.Equal("10", Get<ToolStripTextBox>(again, "tstxtValue").Text);
            // An enabled stop button shows that the new window started its scheduler by itself,
            // and the three source rows then arrive in wdst.
            Assert.True(Get<ToolStripButton>(again, "tsbStop").Enabled);
            Assert.True(Ui.WaitFor(() => TestDb.MySqlTable("SELECT * FROM wdst").Rows.Count == 3));
        }

        [Fact]
        public void The_scheduler_moves_rows_shows_them_on_the_task_panel_and_stops()
        {
            TestDb.AddLink("1", "MySQL");
            StoredTask("1", ETimerType.Interval, 1, "1");
            var form = ShowWindow();

            Click(form, "tsbStart");
            // The window names each task's panel "ID" plus the task id.
            var panel = (UcTaskDetails)Get<TabPage>(form, "tabPage1").Controls.Find("ID1", false).Single();
            Assert.True(Ui.WaitFor(() => TestDb.MySqlTable("SELECT * FROM wdst").Rows.Count == 3));
            Assert.True(Ui.WaitFor(() => panel.Msg?.Contains("执行完毕") == true));
            Click(form, "tsbStop");

            Assert.True(Get<QuartzServer>(form, "quartzServer").Scheduler.IsShutdown);
            // The return SQL has flagged every source row, so none is left for a later run.
            Assert.Equal(0, TestDb.MySqlTable("SELECT * FROM wsrc WHERE flag = 0").Rows.Count);
            Assert.True(Get<ToolStripButton>(form, "tsbStart").Enabled);
        }

        [Fact]
        public void A_task_error_log_opens_from_its_panel_and_is_cleared()
        {
            TestDb.AddLink("1", "MySQL");
            // Link 99 is never stored, so each run of task 1 fails and writes to its error log.
            StoredTask("1", ETimerType.Interval, 60, "99");
            // A log for task 10 checks that clearing task 1 removes only files matching "ID1_*",
            // which the underscore keeps from matching "ID10_".
            string otherLog = Path.Combine(Dir, "Log", "Error", "ID10_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(otherLog));
            File.WriteAllText(otherLog, "任务10的错误");
            var form = ShowWindow();

            Click(form, "tsbStart");
            var panel = (UcTaskDetails)Get<TabPage>(form, "tabPage1").Controls.Find("ID1", false).Single();
            Assert.True(Ui.WaitFor(() => panel.Error > 0 && Directory.Exists(Path.Combine(Dir, "Log", "Error"))
                && Directory.GetFiles(Path.Combine(Dir, "Log", "Error"), "ID1_*").Length > 0));
            Ui.Pump(200);
            // Label has no PerformClick, so its protected OnClick is raised through reflection.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Get<Label>(panel, "lblError"), new object[] { EventArgs.Empty });

            var text = Get<TextBox>(form, "txtError");
            Assert.Contains("对应的目标数据库连接不存在", text.Text);
            // The click switches to the second tab, where the log text is shown.
            Assert.Equal(1, Get<TabControl>(form, "tabControl1").SelectedIndex);
            Get<Button>(form, "btnClearAll").PerformClick();
            Assert.Equal("", text.Text);
            Assert.Empty(Directory.GetFiles(Path.Combine(Dir, "Log", "Error"), "ID1_*"));
            Assert.True(File.Exists(otherLog));
            // After a pause of 1.2 seconds the panel's error count reads 0.
            Ui.Pump(1200);
            Assert.Equal(0, panel.Error);
        }

        [Fact]
        public void A_stalled_task_restarts_the_scheduler()
        {
            TestDb.AddLink("1", "MySQL");
            // Interval 100 seconds: task 1 runs once at start and not again during the test.
            StoredTask("1", ETimerType.Interval, 100, "1");
            var daily = StoredTask("2", ETimerType.Hour, 0, "1");
            // The hourly task is set two hours ahead so that it does not fire while the test runs.
            daily.TimerHour = DateTime.Now.AddHours(2).ToString("H:mm");
            new TaskHelper().Update(daily);
            var form = ShowWindow();
            Click(form, "tsbStart");
            var panel = (UcTaskDetails)Get<TabPage>(form, "tabPage1").Controls.Find("ID1", false).Single();
            Assert.True(Ui.WaitFor(() => !string.IsNullOrEmpty(panel.DoTime)));
            var before = Get<QuartzServer>(form, "quartzServer").Scheduler;
            var tips = Get<IDictionary<string, TaskTips>>(form, "ucDicErrJs");

            // the last run seen ten minutes ago is past twice the interval
            tips["ID1"].DoTime = DateTime.Now.AddMinutes(-10).ToString("yyyy-MM-dd HH:mm:ss.fff");
            // Sets the window's private checkStateLastTime to 2, then waits for the old scheduler
            // to be shut down and a replacement started.
            Ui.SetField(form, "checkStateLastTime", 2);

            Assert.True(Ui.WaitFor(() => before.IsShutdown && Get<QuartzServer>(form, "quartzServer").Scheduler.IsStarted));
            Assert.NotSame(before, Get<QuartzServer>(form, "quartzServer").Scheduler);
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(Dir, "Log", "Error", "ID1_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"))));
            Assert.Contains("检测到进程运行停止", File.ReadAllText(Path.Combine(Dir, "Log", "Error", "ID1_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt")));

            // a daily task last run a day ago restarts once, not again at each check until its hour
            Assert.True(Ui.WaitFor(() => DateTime.Parse(panel.DoTime) > DateTime.Now.AddMinutes(-1)));
            var second = Get<QuartzServer>(form, "quartzServer").Scheduler;
            // 26 hours ago is more than a day, so only task 2 now counts as stalled.
            tips["ID2"].DoTime = DateTime.Now.AddHours(-26).ToString("yyyy-MM-dd HH:mm:ss.fff");
            Ui.SetField(form, "checkStateLastTime", 2);
            Assert.True(Ui.WaitFor(() => second.IsShutdown && Get<QuartzServer>(form, "quartzServer").Scheduler.IsStarted));
            var third = Get<QuartzServer>(form, "quartzServer").Scheduler;
            Ui.SetField(form, "checkStateLastTime", 2);
            // A further check within three seconds must keep the third scheduler, so the stale
            // daily task is not restarted a second time.
            Ui.Pump(3000);
            Assert.Same(third, Get<QuartzServer>(form, "quartzServer").Scheduler);
        }

        [Fact]
        public void A_OneByOne_trigger_repeats_on_the_set_interval_until_stopped()
        {
            var trigger = (ISimpleTrigger)new QuartzServer().CreateTrigger(ETimerType.OneByOne, 7, 0);

            Assert.Equal(TimeSpan.FromSeconds(7), trigger.RepeatInterval);
            // A RepeatCount of -1 is Quartz's value for repeating without end, and a null
            // EndTimeUtc means the trigger has no end time.
            Assert.Equal(-1, trigger.RepeatCount);
            Assert.Null(trigger.EndTimeUtc);
        }
    }
}
