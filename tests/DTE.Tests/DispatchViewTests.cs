using DTE.AppCode;
using DTE.DiaoDuQianZhi;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DTE.Tests
{
    /// <summary>
    /// The dispatch view in its window, over a PostgreSQL function behind an Oracle link, through
    /// the view's own handlers, behind the licence check.
    /// </summary>
    public class DispatchViewTests : FolderTest
    {
        /// <summary>
        /// Open and the settings window both write section UcItem1 of this file, and the view reads
        /// its settings from there. Dispose deletes it, so the next test starts with no settings.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Application.StartupPath, "ini", "AutomaticScheduling.ini");
        private readonly Ui ui = new Ui();
        private FrmAutoRun form;
        private UcAutoRunTAskView view;
        private DataGridView grid;

        /// <summary>
        /// Rebuilds the table and the function for every test. With #variable_conflict use_column
        /// an unqualified name means the column, which is why the manual branch names its parameter
        /// as dd_proc.djbh. The list branch returns state in the info column, and run raises an
        /// error for BAD only, which is the document the failure tests use.
        /// </summary>
        public DispatchViewTests()
        {
            // the procedure's contract: a call with @type alone, with @type and @dddjbh, with @type and @djbh
            TestDb.Pg("DROP FUNCTION IF EXISTS dd_proc", "DROP TABLE IF EXISTS dd_doc, fldlist", "DROP TYPE IF EXISTS dd_row",
                "CREATE TABLE dd_doc (djbh VARCHAR(20) PRIMARY KEY, isauto VARCHAR(10), state VARCHAR(10) DEFAULT '待调度', info VARCHAR(50))",
                "INSERT INTO dd_doc (djbh, isauto, info) VALUES ('BAD', '自动', '明细零'), ('D1', '自动', '明细一'), ('D2', '挂起', '明细二'), ('D3', '自动', '明细三')",
                "CREATE TYPE dd_row AS (djbh VARCHAR, isauto VARCHAR, info VARCHAR)",
                @"CREATE FUNCTION dd_proc(type VARCHAR, dddjbh VARCHAR DEFAULT NULL, djbh VARCHAR DEFAULT NULL) RETURNS SETOF dd_row AS $$
                #variable_conflict use_column
                BEGIN
                    IF type = 'list' THEN
                        RETURN QUERY SELECT d.djbh, d.isauto, d.state FROM dd_doc d WHERE d.state = '待调度' ORDER BY d.djbh;
                    ELSIF type = 'run' THEN
                        IF dddjbh = 'BAD' THEN
                            RAISE EXCEPTION '单据 % 调度失败', dddjbh;
                        END IF;
                        UPDATE dd_doc SET state = '已调度' WHERE djbh = dddjbh;
                    ELSIF type = 'mx' THEN
                        RETURN QUERY SELECT d.djbh, d.isauto, d.info FROM dd_doc d WHERE d.djbh = dddjbh;
                    ELSIF type = 'err' THEN
                        RETURN QUERY SELECT dddjbh, '错误'::VARCHAR, '无错误'::VARCHAR;
                    ELSIF type = 'manual' THEN
                        UPDATE dd_doc SET isauto = '手工' WHERE djbh = dd_proc.djbh;
                    END IF;
                END $$ LANGUAGE plpgsql");
            // Link 1 is an Oracle link, so each call reaches PostgreSQL as SELECT * FROM
            // dd_proc(type => ..., ...). The NULL defaults let a call bind any of the three
            // parameter sets by name.
            TestDb.AddLink("1", "Oracle");
        }

        public override void Dispose()
        {
            ui.Dispose();
            File.Delete(SettingsFile);
            base.Dispose();
        }

        private static T Get<T>(object owner, string name) => Ui.Field<T>(owner, name);

        /// <summary>
        /// Gives each document as djbh:isauto:state, in djbh order, joined by spaces. After only D1
        /// is dispatched, for example, it reads 'BAD:自动:待调度 D1:自动:已调度 D2:挂起:待调度 D3:自动:待调度'.
        /// </summary>
        private static string Docs()
        {
            return string.Join(" ", TestDb.PgTable("SELECT djbh || ':' || isauto || ':' || state FROM dd_doc ORDER BY djbh").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        /// <summary>
        /// Each pair is split at '=' into the key and value of section UcItem1. The directory is
        /// created first because the file sits in the ini folder under the startup path, which may
        /// not exist yet.
        /// </summary>
        private void Open(int runInterval, int refreshInterval = 1)
        {
            var ini = new Ini(SettingsFile);
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            foreach (var kv in new[] { "Text=调度测试", "ToLinkId=1", "proc=dd_proc", "searchType=list", "runType=run", "showMxType=mx", "showErrType=err", "setManualType=manual", "tiRunInterval=" + runInterval, "tiRefreshInterval=" + refreshInterval })
                ini.WriteValue("UcItem1", kv.Split('=')[0], kv.Split('=')[1]);
            Show();
        }

        private void Show()
        {
            form = new FrmAutoRun();
            form.Show();
            view = Get<UcAutoRunTAskView>(form, "ucAutoRunTAskView");
            grid = Get<DataGridView>(view, "dgvMain");
            // Four rows is the list call's full result, with BAD, D1, D2 and D3 all pending. A
            // test therefore goes on only once the first refresh has filled the grid.
            Assert.True(Ui.WaitFor(() => grid.Rows.Count == 4));
        }

        /// <summary>
        /// Clears the selection and makes the row both the current one and the only selected one. A
        /// handler that reads either the current row or the selected rows then acts on this
        /// document alone.
        /// </summary>
        private void Select(string djbh)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["djbh"].Value.ToString() == djbh);
            grid.ClearSelection();
            grid.CurrentCell = row.Cells[0];
            row.Selected = true;
        }

        [Fact]
        public void Settings_are_saved_in_the_settings_window_read_by_the_view_and_shown_again()
        {
            // This handler answers the settings window that comes up while Show opens the dispatch
            // window. The first save has no link and the second has no procedure, and each is
            // rejected with a warning; the third save stores everything.
            ui.On<FrmSetting>(f =>
            {
                Get<Button>(f, "btnSave").PerformClick();
                Get<ComboBox>(f, "cmbToLink").SelectedValue = "1";
                Get<Button>(f, "btnSave").PerformClick();
                Get<TextBox>(f, "txtText").Text = "调度测试";
                Get<TextBox>(f, "txtProc").Text = "dd_proc";
                Get<TextBox>(f, "txtSearchType").Text = "list";
                Get<TextBox>(f, "txtRunType").Text = "run";
                Get<TextBox>(f, "txtShowMxType").Text = "mx";
                Get<TextBox>(f, "txtShowErrType").Text = "err";
                Get<TextBox>(f, "txtSetManualType").Text = "manual";
                Get<TextBox>(f, "txtRunInterval").Text = "600";
                Get<TextBox>(f, "txtRefreshInterval").Text = "1";
                Get<Button>(f, "btnSave").PerformClick();
            });
            Show();

            // These are the warnings of the two rejected saves, in the order the saves were made.
            Assert.Equal(new[] { "警告:请选择数据库链接", "警告:请填写存储过程" }, ui.Messages.Take(2));
            Assert.Equal("600", new Ini(SettingsFile).ReadValue("UcItem1", "tiRunInterval"));
            Assert.Equal("调度测试", view.Text);
            string shown = null;
            ui.On<FrmSetting>(f =>
            {
                shown = string.Join(",", new[] { "txtText", "txtProc", "txtSearchType", "txtRunType", "txtShowMxType", "txtShowErrType", "txtSetManualType", "txtRunInterval", "txtRefreshInterval" }
                    .Select(n => Get<TextBox>(f, n).Text)) + "," + Get<ComboBox>(f, "cmbToLink").SelectedValue;
                f.Close();
            });
            // Reopening the settings window must show every saved value again, with the link id 1
            // coming last from the combo box.
            Get<ToolStripButton>(view, "tsbUpdateSetting").PerformClick();
            Assert.Equal("调度测试,dd_proc,list,run,mx,err,manual,600,1,1", shown);
        }

        [Fact]
        public void Refresh_fills_the_grid_with_the_field_titles_and_batch_dispatch_runs_every_document_but_the_suspended_one()
        {
            // With fldlist present, the view takes the title of column djbh from chnname.
            TestDb.Pg("CREATE TABLE fldlist (fdname VARCHAR(20), chnname VARCHAR(20))", "INSERT INTO fldlist VALUES ('djbh', '单据编号')");
            Open(600);
            Assert.Equal("单据编号", grid.Columns["djbh"].HeaderText);
            // Dispatching D3 outside the view drops it from the list call, so a refresh shows
            // three rows. Once D3 is pending again, a refresh shows four.
            TestDb.Pg("UPDATE dd_doc SET state = '已调度' WHERE djbh = 'D3'");
            Get<ToolStripButton>(view, "tsbSearchAtOnce").PerformClick();
            Assert.True(Ui.WaitFor(() => grid.Rows.Count == 3));
            TestDb.Pg("UPDATE dd_doc SET state = '待调度' WHERE djbh = 'D3'");
            Get<ToolStripButton>(view, "tsbSearchAtOnce").PerformClick();
            Assert.True(Ui.WaitFor(() => grid.Rows.Count == 4));

            // Batch dispatch makes D1 and D3 已调度. BAD fails in run and is turned to 手工 while it
            // stays pending. D2, marked 挂起, is not dispatched but is reported in the feedback
            // label.
            Get<ToolStripButton>(view, "tsbRunAtOnce").PerformClick();

            Assert.True(Ui.WaitFor(() => Docs() == "BAD:手工:待调度 D1:自动:已调度 D2:挂起:待调度 D3:自动:已调度"), Docs());
            Assert.True(Ui.WaitFor(() => Get<Label>(view, "lblFanKuimsg").Text.Contains("单据已挂起！ D2")));
        }

        [Fact]
        public void Selected_rows_and_a_double_click_dispatch_only_their_documents()
        {
            Open(600);

            Select("D1");
            // Only D1 is dispatched, and the refresh after it leaves three rows.
            Get<ToolStripButton>(view, "tsbRunSelectRow").PerformClick();
            Assert.True(Ui.WaitFor(() => Docs() == "BAD:自动:待调度 D1:自动:已调度 D2:挂起:待调度 D3:自动:待调度"), Docs());
            Assert.True(Ui.WaitFor(() => grid.Rows.Count == 3));

            Select("D3");
            // OnCellDoubleClick is protected, so it is called by reflection with column 0 and the
            // current row. This raises CellDoubleClick as a real double-click would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.CurrentCell.RowIndex) });
            Assert.True(Ui.WaitFor(() => Docs() == "BAD:自动:待调度 D1:自动:已调度 D2:挂起:待调度 D3:自动:已调度"), Docs());
        }

        [Fact]
        public void A_failed_dispatch_sets_the_document_to_manual_and_reports_it()
        {
            Open(600);
            // This database has no fldlist table, so txtError always holds the field list error.
            // Clearing it first means the text checked below comes from the dispatch alone.
            Get<ToolStripButton>(view, "tsbClearErr").PerformClick();

            Select("BAD");
            Get<ToolStripButton>(view, "tsbRunSelectRow").PerformClick();

            Assert.True(Ui.WaitFor(() => Docs().StartsWith("BAD:手工:待调度 ")), Docs());
            // The error box holds the document number and the message dd_proc raises for BAD.
            Assert.Contains("BAD:", Get<TextBox>(view, "txtError").Text);
            Assert.Contains("调度失败", Get<TextBox>(view, "txtError").Text);
            // The trailing ● in the title marks that errors are shown; √ marks that there are
            // none, as the last test checks.
            Assert.Equal("调度测试-●", form.Text);
        }

        [Fact]
        public void Details_and_error_info_of_a_document_show_in_their_window()
        {
            Open(600);
            Select("D1");
            string shown = null;
            // Joins each row's cells with ',' and the rows with ';', after the window's title, so
            // one string checks both the title and the content.
            void Read(FrmShowMx f)
            {
                var rows = Get<DataGridView>(f, "dgvMain").Rows.Cast<DataGridViewRow>();
                shown = f.Text + ":" + string.Join(";", rows.Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                f.Close();
            }

            ui.On<FrmShowMx>(Read);
            Get<ToolStripMenuItem>(view, "tsmShowMx").PerformClick();
            // mx returns the row of the document it is given, so D1's number reaches dd_proc as
            // dddjbh.
            Assert.Equal("显示明细:D1,自动,明细一", shown);
            ui.On<FrmShowMx>(Read);
            Get<ToolStripMenuItem>(view, "tsmDjYcxx").PerformClick();
            // err echoes dddjbh with fixed texts, so this also shows that D1 was passed.
            Assert.Equal("展示异常信息:D1,错误,无错误", shown);
        }

        [Fact]
        public void Timed_dispatch_runs_after_start_and_not_after_stop()
        {
            // a refresh restarts the run timer, so it must come less often than a run
            Open(2, 3);
            // While the window only waits, nothing is dispatched, because dispatch by timer begins
            // with tsbStart.
            Ui.Pump(2500);
            Assert.Equal("BAD:自动:待调度 D1:自动:待调度 D2:挂起:待调度 D3:自动:待调度", Docs());

            Get<ToolStripButton>(form, "tsbStart").PerformClick();
            // After Start the timer dispatches as the batch button does: BAD fails and becomes
            // manual, and D2 is skipped.
            Assert.True(Ui.WaitFor(() => Docs() == "BAD:手工:待调度 D1:自动:已调度 D2:挂起:待调度 D3:自动:已调度"), Docs());
            Get<ToolStripButton>(form, "tsbStop").PerformClick();
            Ui.Pump(500);
            // After Stop every document is made pending again. The states are still unchanged 3500
            // ms later, so the timer no longer dispatches. BAD keeps 手工, since only state is
            // reset.
            TestDb.Pg("UPDATE dd_doc SET state = '待调度'");
            Ui.Pump(3500);

            Assert.Equal("BAD:手工:待调度 D1:自动:待调度 D2:挂起:待调度 D3:自动:待调度", Docs());
        }

        [Fact]
        public void Clearing_the_error_box_marks_the_window_right_again()
        {
            Open(600);
            // this database has no field list table
            Assert.Contains("加载字段信息出错", Get<TextBox>(view, "txtError").Text);
            Assert.Equal("调度测试-●", form.Text);

            Get<ToolStripButton>(view, "tsbClearErr").PerformClick();

            Assert.Equal("", Get<TextBox>(view, "txtError").Text);
            // Clearing the box turns the title mark from ● back to √.
            Assert.Equal("调度测试-√", form.Text);
        }
    }
}
