/*
 * Runs the stored data-transfer tasks on a Quartz scheduler and shows their progress. Start reads
 * every task with its run flag from TaskState.ini, puts all OneByOne tasks into one shared job
 * keyed "oneByOne", and gives each Hour and Interval task its own job keyed "ID" plus its TaskId.
 * The task lists are stored in AutoRunList.TaskQueue under the same keys. Progress tips arrive
 * through AutoRunList.TipsQueue: a thread-pool timer drains them into ucDicErrJs, and a one-second
 * UI timer copies them into the per-task UcTaskDetails panels. tiCheckState watches each panel's
 * last run time and, when a task looks stalled, clicks Stop and then Start to rebuild the
 * scheduler.
 */
using DTE.AppCode;
using DTE.Uc;
using Quartz;
using Quartz.Impl.Matchers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DTE
{
    public partial class FrmTaskRunQuartz : HasCloseStateForm
    {
        private readonly TaskHelper taskHelper = new TaskHelper();
        private readonly LinkHelper linkHelper = new LinkHelper();
        /// <summary>
        /// set.ini, section "Set", holds the keys Interval, AutoRun and Title that Load reads and
        /// Start and tsbAutoRun_Click write.
        /// </summary>
        public static readonly Ini Ini = new Ini(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "set.ini"));
        /// <summary>
        /// TaskState.ini, section "IsRun", maps each TaskId to "True" or "False". It is written by
        /// the grid checkbox and read by GetTaskWithState.
        /// </summary>
        public static readonly Ini iniTaskState = new Ini(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaskState.ini"));
        /// <summary>
        /// Each Start calls SetScheduler on this object before using its Scheduler. A Quartz
        /// scheduler that has been shut down cannot be started again, so Stop leaves the next Start
        /// to build a new one.
        /// </summary>
        private QuartzServer quartzServer = new QuartzServer();
        /// <summary>
        /// One panel per "ID"+TaskId key. Start only adds keys that are missing and Stop removes
        /// none, so panels and their counters survive a restart. Only a task delete removes a key.
        /// </summary>
        private Dictionary<string, UcTaskDetails> ucDic = new Dictionary<string, UcTaskDetails>();
        /// <summary>
        /// This must hold the same keys as ucDic, because tiTipsShow_Tick looks up every ucDic key
        /// here. Start adds to both and delete removes from both. tiTips_Tick reads it from a
        /// pool thread, hence the concurrent dictionary.
        /// </summary>
        private ConcurrentDictionary<string, TaskTips> ucDicErrJs = new ConcurrentDictionary<string, TaskTips>();
        /// <summary>
        /// Created in Load and disposed in FormClosing. Its callback runs on a thread-pool thread,
        /// not the UI thread.
        /// </summary>
        private System.Threading.Timer tiTips;
        /// <summary>
        /// Replaced on every Start because Stop cancels it, and a cancelled source cannot be
        /// reused.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// True from a successful Start until Stop. It blocks closing the form, gates the stall
        /// check, and is passed negated to FrmTaskSetting when a task is edited.
        /// </summary>
        private bool isOn;
        private bool isAutoRun;
        private List<TaskShowModel> oneByOneTasks;
        private List<TaskShowModel> intervalTasks;
        private List<TaskShowModel> hourTasks;
        /// <summary>
        /// Refreshed as a side effect of every GetTaskWithState call. tiCheckState reads each
        /// task's timer type and interval from it.
        /// </summary>
        private List<TaskModel> TaskModels;
        /// <summary>
        /// Seconds left until the next stall check. It only counts down while isOn, so the first
        /// check comes 5 running seconds after Start and later checks every 20 seconds.
        /// </summary>
        private int checkStateLastTime = 5;
        public FrmTaskRunQuartz()
        {
            InitializeComponent();
        }

        #region 窗口的加载关闭事件
        /// <summary>
        /// The buttons are enabled and the grid is filled before the settings are read, so an
        /// auto-run start finds its task list and an enabled Start button.
        /// </summary>
        private void FrmTaskRunQuartz_Load(object sender, EventArgs e)
        {
            SetEnabled(true);
            this.BindTaskList();
            this.tstxtValue.Text = Ini.ReadValue("Set", "Interval");
            string autoRun = Ini.ReadValue("Set", "AutoRun");
            // A blank AutoRun value counts as false. Any other text must be "true" or "false"
            // (case-insensitive), or bool.Parse throws.
            isAutoRun = bool.Parse(string.IsNullOrWhiteSpace(autoRun) ? "false" : autoRun);
            tsbAutoRun.Text = isAutoRun ? "已开启自动运行" : "已关闭自动运行";
            string title = Ini.ReadValue("Set", "Title");
            this.Text = string.IsNullOrWhiteSpace(title) ? "数据互传工具" : title;
            if (isAutoRun)
            {
                tsbStart.PerformClick();
            }
            // First tick after 100 ms, then every 10 ms. Each tick takes at most one tip, so up to
            // about 100 tips per second are drained.
            tiTips = new System.Threading.Timer(tiTips_Tick, null, 100, 10);
        }

        #region 开始执行

        private void tsbStart_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-integer interval falls back to 10 seconds. That value is written back to
                // the box and, on the next line, to set.ini.
                if (!int.TryParse(tstxtValue.Text, out int value))
                {
                    value = 10;
                    tstxtValue.Text = value.ToString();
                }
                Ini.WriteValue("Set", "Interval", value.ToString());
                // Only tasks whose run flag is true are scheduled. The flags come from
                // TaskState.ini at the moment Start is clicked.
                var tasks = GetTaskWithState().Where(d => d.isRun).ToList();
                if (tasks == null || tasks.Count == 0)
                {
                    MessageShow.ShowSign("无可运行任务");
                    return;
                }
                this.oneByOneTasks = tasks.Where(d => d.TimerType == ETimerType.OneByOne).ToList();
                this.hourTasks = tasks.Where(d => d.TimerType == ETimerType.Hour).ToList();
                this.intervalTasks = tasks.Where(d => d.TimerType == ETimerType.Interval).ToList();
                //任务总共执行次数计算
                //一个一个执行  +1次
                //按小时定时  hourTasks.Count次
                //按分钟循时  intervalTasks.Count次
                int total = 1 + hourTasks.Count + intervalTasks.Count;
                // 新建作业计划 
                quartzServer.SetScheduler(total);
                // SetScheduler receives 1 + hour count + interval count. For example, 3 Hour tasks
                // and 2 Interval tasks give 6: one for the shared OneByOne job plus one per own
                // job. Clear then drops anything left from an earlier run before the new jobs are
                // added.
                quartzServer.Scheduler.Clear().Wait();
                cts = new CancellationTokenSource();
                // The shared token is swapped before any job is scheduled, so new jobs never see
                // the cancelled token from the last Stop.
                AutoRunList.token = cts.Token;
                // All OneByOne tasks share this single key and one job. The job is scheduled even
                // when the list is empty.
                string oneByone = "oneByOne";
                //一个一个执行
                List<TaskRun> oneByoneList = new List<TaskRun>();
                foreach (TaskShowModel task in this.oneByOneTasks)
                {
                    string key = "ID" + task.TaskId;
                    TaskRun taskRun = new TaskRun { ID = key, model = task };
                    oneByoneList.Add(taskRun);
                }
                // AddOrUpdate replaces any list stored under the key by an earlier Start instead
                // of appending to it.
                AutoRunList.TaskQueue.AddOrUpdate(oneByone, d => oneByoneList, (d, c) => oneByoneList);
                // The OneByOne trigger takes its period from the toolbar seconds value, not from a
                // task's own interval.
                ITrigger oneByOneTrigger = quartzServer.CreateTrigger(ETimerType.OneByOne, value, 0);
                IJobDetail oneByoneJob = quartzServer.CreateJob(oneByone);
                quartzServer.SetJob(oneByoneJob, oneByOneTrigger);
                foreach (TaskShowModel task in this.hourTasks)
                {
                    //按小时定时 hourTasks.Count次
                    string key = "ID" + task.TaskId;
                    TaskRun taskRun = new TaskRun { ID = key, model = task };
                    List<TaskRun> taskList = new List<TaskRun> { taskRun };
                    AutoRunList.TaskQueue.AddOrUpdate(key, d => taskList, (d, c) => taskList);
                    int hour = 0;
                    int min = 0;
                    // "08:30" gives hour 8 and minute 30. A value with no colon, or a part that
                    // will not parse, leaves that part at 0, because TryParse sets its out value
                    // to 0 on failure. Only the first two parts are used, so "8:30:15" still means
                    // 8:30.
                    if (task.TimerHour.Contains(":"))
                    {
                        int.TryParse(task.TimerHour.Split(':')[0], out hour);
                        int.TryParse(task.TimerHour.Split(':')[1], out min);
                    }
                    var timerHourTrigger = quartzServer.CreateTrigger(ETimerType.Hour, hour, min);
                    var timerHourJob = quartzServer.CreateJob(key);
                    quartzServer.SetJob(timerHourJob, timerHourTrigger);
                }
                foreach (TaskShowModel task in this.intervalTasks)
                {
                    //按分钟循时 intervalTasks.Count次
                    string key = "ID" + task.TaskId;
                    TaskRun taskRun = new TaskRun { ID = key, model = task };
                    List<TaskRun> taskList = new List<TaskRun> { taskRun };
                    AutoRunList.TaskQueue.AddOrUpdate(key, d => taskList, (d, c) => taskList);
                    // Each Interval task's trigger uses its own TimerInterval, with 0 for the
                    // unused second argument.
                    var intervalTrigger = quartzServer.CreateTrigger(ETimerType.Interval, task.TimerInterval, 0);
                    var timerIntervalJob = quartzServer.CreateJob(key);
                    quartzServer.SetJob(timerIntervalJob, intervalTrigger);
                }
                //显示
                List<Control> ucs = new List<Control>();
                // Panels are built only for keys that ucDic does not have yet, so restarting keeps
                // the existing panels with their error counts.
                foreach (TaskShowModel task in tasks.OrderByDescending(d => int.Parse(d.TaskId)))
                {
                    if (!ucDic.ContainsKey("ID" + task.TaskId))
                    {
                        UcTaskDetails uc = new UcTaskDetails { Name = "ID" + task.TaskId, Dock = DockStyle.Top, ID = "ID" + task.TaskId, TaskName = task.TaskName };
                        uc.ShowError += Uc_ShowError;
                        ucs.Add(uc);
                    }
                }
                foreach (UcTaskDetails uc in ucs)
                {
                    this.ucDic.Add(uc.ID, uc);
                    this.ucDicErrJs.TryAdd(uc.ID, new TaskTips());
                }
                // Suspending layout around AddRange makes the tab lay out the new panels once
                // rather than after each one.
                tabPage1.SuspendLayout();
                tabPage1.Controls.AddRange(ucs.ToArray());
                tabPage1.ResumeLayout(false);
                // The scheduler starts only after every job is set. The editing buttons are then
                // locked and isOn is raised.
                quartzServer.Scheduler.Start().Wait();
                SetEnabled(false);
                isOn = true;
                if (this.Height > 30)
                {
                    // The task grid gets a third of the height below the 30-pixel toolbar panel.
                    // For example, a height of 474 gives (474-30)/3 = 148; Stop later sets half,
                    // 222.
                    scMain.SplitterDistance = (this.Height - 30) / 3;
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn("tsbStart_Click" + ex.Message);
            }
        }

        /// <summary>
        /// Raised by a panel with its key. The key is kept in lblBh so btnClearAll knows which
        /// task's log files to delete.
        /// </summary>
        private void Uc_ShowError(string key)
        {
            try
            {
                lblBh.Text = key;
                txtError.Clear();
                string errorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Error");
                if (Directory.Exists(errorPath))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(errorPath);
                    // 日志文件名是 键_日期，ID1 不取 ID10 的日志
                    foreach (FileInfo item in directoryInfo.GetFiles(key + "_*"))
                    {
                        string info = File.ReadAllText(item.FullName);
                        txtError.Text += info;
                    }
                }
                // Only the newest 2000 characters are kept. For example, 2500 characters become
                // Substring(500, 2000).
                if (txtError.Text.Length > 2000)
                {
                    txtError.Text = txtError.Text.Substring(txtError.Text.Length - 2000, 2000);
                }
                tabControl1.SelectedIndex = 1;
                txtError.SelectionLength = 0;
                txtError.SelectionStart = txtError.Text.Length;//设置当前光标位置为文本最后
                txtError.ScrollToCaret();//将滚动条移动到当前光标位置
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn("Uc_ShowError" + ex.Message);
            }
        }

        #endregion

        #region 停止执行
        /// <summary>
        /// The token is cancelled first so work still in progress can see it. Next, the Oracle
        /// connection pools are cleared for every link of type "Oracle"; a failure there is only
        /// shown, so the scheduler is still stopped. Shutdown(false) does not wait for running jobs
        /// to finish.
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            SetEnabled(true);
            this.cts.Cancel();
            isOn = false;
            //作业计划关闭以后 清理SQL数据池
            try
            {
                foreach (var item in linkHelper.GetLinkList().Where(d => d.LinkType == "Oracle"))
                {
                    new OracleHelper(linkHelper.GetLinkStr(item)).ClearPool();
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
            quartzServer.Scheduler.PauseAll().Wait();
            quartzServer.Scheduler.Clear().Wait();
            quartzServer.Scheduler.Shutdown(false).Wait();
            if (this.Height > 30)
            {
                scMain.SplitterDistance = (this.Height - 30) / 2;
            }
        }
        #endregion

        #region 任务添加修改删除
        #region 链接管理
        private void tsbLink_Click(object sender, EventArgs e)
        {
            FrmLinkSetting form = new FrmLinkSetting();
            form.ShowDialog();
        }
        #endregion
        #region
        /// <summary>
        /// True means stopped: editing and Start are enabled and Stop is disabled. tsbTaskUpdate is
        /// not switched, so it stays usable while tasks run.
        /// </summary>
        private void SetEnabled(bool isStopped)
        {
            tsbLink.Enabled = isStopped;
            tsbStart.Enabled = isStopped;
            tsbStop.Enabled = !isStopped;
            tsbTaskAdd.Enabled = isStopped;
            tsbTaskDelete.Enabled = isStopped;
            tstxtValue.Enabled = isStopped;
            tsbAutoRun.Enabled = isStopped;
        }
        #endregion
        #region 任务删除
        /// <summary>
        /// Needs a selected row and an OK from the password dialog. The task's job is removed from
        /// a live scheduler, then its panel and tip entry are removed, the task is deleted from the
        /// store, and the grid is rebound.
        /// </summary>
        private void tsbTaskDelete_Click(object sender, EventArgs e)
        {
            TaskModel task = dgvMain.CurrentRow?.DataBoundItem as TaskModel;
            if (task == null)
            {
                return;
            }
            FrmPassword form = new FrmPassword();
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (this.quartzServer.Scheduler != null)
            {
                try
                {
                    // Matches jobs whose group name ends with "ID"+TaskId. Only the first match is
                    // deleted, and any scheduler error is swallowed so the task delete still goes
                    // ahead.
                    IReadOnlyCollection<JobKey> jobKeys = this.quartzServer.Scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEndsWith("ID" + task.TaskId)).Result;
                    if (jobKeys.Count > 0)
                    {
                        quartzServer.Scheduler.DeleteJob(jobKeys.First()).Wait();
                    }
                }
                catch { }
            }
            string key = "ID" + task.TaskId;
            this.ucDic.Remove(key);
            this.ucDicErrJs.TryRemove(key, out _);
            // Searches only tabPage1's direct children by control Name, which Start sets to the
            // same key.
            Control[] controls = tabPage1.Controls.Find(key, false);
            if (controls != null && controls.Any())
            {
                tabPage1.Controls.Remove(controls[0]);
            }
            taskHelper.Delete(task);
            MessageShow.ShowSign("操作成功！");
            BindTaskList();
        }
        #endregion
        #region 任务添加
        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTaskAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // A null link list counts as zero links, so a task can only be added once at least
                // one link exists.
                if ((linkHelper.GetLinkList()?.Count ?? 0) == 0)
                {
                    MessageShow.ShowSign("请先添加数据库链接");
                    return;
                }
                FrmTaskSetting form = new FrmTaskSetting(true);
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                BindTaskList();
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
        }
        #endregion
        #region 任务修改
        private void tsbTaskUpdate_Click(object sender, EventArgs e)
        {
            if (dgvMain.CurrentRow == null)
            {
                return;
            }
            try
            {
                if ((linkHelper.GetLinkList()?.Count ?? 0) == 0)
                {
                    MessageShow.ShowSign("请先添加数据库链接");
                    return;
                }
                // The cell position is saved because BindTaskList replaces the DataSource. The
                // next lines use it to put the selection back.
                int row = dgvMain.CurrentCell.RowIndex;
                int col = dgvMain.CurrentCell.ColumnIndex;
                TaskModel model = dgvMain.CurrentRow?.DataBoundItem as TaskModel;
                if (model == null)
                {
                    return;
                }
                FrmTaskSetting form = new FrmTaskSetting(!isOn) { TaskId = model.TaskId };
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                BindTaskList();
                dgvMain.CurrentCell = dgvMain[col, row];
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
        }
        #endregion
        #endregion
        #endregion
        #region 任务执行最终效果显示
        /// <summary>
        /// 任务绑定
        /// </summary>
        void BindTaskList()
        {
            // When the store returns null, the grid keeps its previous rows.
            List<TaskShowModel> tasks = GetTaskWithState();
            if (tasks == null)
            { return; }
            BindingList<TaskShowModel> data = new BindingList<TaskShowModel>(tasks);
            this.dgvMain.DataSource = data;
        }
        /// <summary>
        /// 所有任务显示
        /// </summary>
        /// <returns></returns>
        private List<TaskShowModel> GetTaskWithState()
        {
            // New tasks default to running. A flag in TaskState.ini only overrides that default
            // when it parses as a bool, so a blank or garbled value leaves the task running.
            TaskModels = taskHelper.GetTaskList();//所有任务
            if (TaskModels == null)
            {
                return null;
            }
            return TaskModels.Select(d =>
            {
                TaskShowModel r = new TaskShowModel
                {
                    FromReturnSql = d.FromReturnSql,
                    FromSql = d.FromSql,
                    FromKey = d.FromKey,
                    FromLinkId = d.FromLinkId,
                    FromLinkName = d.FromLinkName,
                    isRun = true,
                    TaskId = d.TaskId,
                    TaskName = d.TaskName,
                    Tasks = d.Tasks,
                    TimerHour = d.TimerHour,
                    TimerInterval = d.TimerInterval,
                    TimerType = d.TimerType,
                    TransCount = d.TransCount
                };
                //获取记录文件里的状态
                string result = iniTaskState.ReadValue("IsRun", r.TaskId);
                if (!string.IsNullOrEmpty(result))
                {
                    if (bool.TryParse(result, out bool isRun))
                    {
                        r.isRun = isRun;
                    }
                }
                return r;
            }).ToList();
        }
        #endregion
        #region 窗体关闭事件
        private void FrmTaskRunQuartz_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while tasks run, so Stop must be used first.
            if (isOn)
            {
                e.Cancel = true;
                MessageShow.ShowSign("运行期间不允许关闭");
                return;
            }
            IsClosed = true;
            // 窗口重开时旧的提示计时器不能再取走提示
            tiTips?.Dispose();
        }
        #endregion

        #region 自动运行
        private void tsbAutoRun_Click(object sender, EventArgs e)
        {
            isAutoRun = !isAutoRun;
            tsbAutoRun.Text = isAutoRun ? "已开启自动运行" : "已关闭自动运行";
            // Saved at once and read again by the next Load, which then clicks Start by itself.
            Ini.WriteValue("Set", "AutoRun", isAutoRun.ToString());
        }
        #endregion

        #region 滚动提示
        /// <summary>
        /// Runs on a pool thread and takes one tip per call. A tip whose key has no entry, for
        /// example a deleted task or one not started in this session, is dropped.
        /// </summary>
        private void tiTips_Tick(object sender)
        {
            try
            {
                AutoRunList.TipsQueue.TryDequeue(out TaskKeyModel result);
                if (result == null)
                {
                    return;
                }
                if (!ucDicErrJs.TryGetValue(result.Key, out TaskTips tips))
                {
                    return;
                }
                // The tip's Key is stored as the last run time. tiCheckState later reads it back
                // with DateTime.Parse.
                tips.DoTime = result.Model.Key;
                tips.Msg = result.Model.Msg;
                // Only failed tips are written to the error log and raise the counter that the
                // panel shows.
                if (!result.Model.Flag)
                {
                    LogHelper.WriteModel(result);
                    tips.Error++;
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn("tiTips_Tick" + ex.Message);
            }
        }

        /// <summary>
        /// Copies the tip state into each panel once per second on the UI thread. Every ucDic key
        /// must also be present in ucDicErrJs.
        /// </summary>
        private void tiTipsShow_Tick(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, UcTaskDetails> dic in this.ucDic)
            {
                dic.Value.DoTime = ucDicErrJs[dic.Key].DoTime;
                dic.Value.Msg = ucDicErrJs[dic.Key].Msg;
                dic.Value.Error = ucDicErrJs[dic.Key].Error;
            }
        }

        private void FrmTaskRunQuartz_ResizeBegin(object sender, EventArgs e)
        {
            // Panel updates pause while the user drags the window edge and resume in ResizeEnd.
            tiTipsShow.Stop();
        }

        private void FrmTaskRunQuartz_ResizeEnd(object sender, EventArgs e)
        {
            tiTipsShow.Start();
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            string errorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Error");
            if (Directory.Exists(errorPath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(errorPath);
                // lblBh holds the key of the panel last opened by Uc_ShowError; only that task's
                // "key_date" files match, and while it is empty none does.
                foreach (FileInfo item in directoryInfo.GetFiles(lblBh.Text + "_*"))
                {
                    item.Delete();
                }
            }
            txtError.Clear();
            // Resetting the counter makes the panel show zero errors on the next tiTipsShow tick.
            if (ucDicErrJs.ContainsKey(lblBh.Text))
            {
                ucDicErrJs[lblBh.Text].Error = 0;
            }
        }
        #endregion

        #region
        private void dgvMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row. Clicks there do nothing.
            if (e.RowIndex == -1)
            {
                return;
            }
            if (dgvMain.Columns[e.ColumnIndex].Name == this.dgvcState.Name)
            {
                string id = dgvMain.Rows[e.RowIndex].Cells[this.dgvcId.Name].Value.ToString();
                // A null cell counts as unchecked. The inverted value is saved to TaskState.ini
                // before the cell is updated, and it takes effect on the next Start.
                bool isChecked = Convert.ToBoolean(dgvMain.Rows[e.RowIndex].Cells[this.dgvcState.Name].Value ?? "false");
                iniTaskState.WriteValue("IsRun", id, (!isChecked).ToString());
                dgvMain.Rows[e.RowIndex].Cells[this.dgvcState.Name].Value = !isChecked;
            }
            // Commits the edit the click began, so the checkbox does not stay in edit mode.
            dgvMain.EndEdit();
        }
        #endregion

        private void tiCheckState_Tick(object sender, EventArgs e)
        {
            // Shows the clock every second, followed by the current count of
            // OracleHelper.OpenConnectionIds.
            this.tslHour.Text = DateTime.Now.ToString("HH:mm:ss") + "——" + OracleHelper.OpenConnectionIds.Count;
            if (!isOn)
            {
                return;
            }
            this.checkStateLastTime--;
            if (checkStateLastTime > 0)
            {
                return;
            }
            checkStateLastTime = 20;
            if (TaskModels == null || TaskModels.Count == 0)
            {
                return;
            }
            if (ucDic == null || ucDic.Count == 0)
            {
                return;
            }
            if (!isOn)
            {
                return;
            }
            var isStalled = false;
            // Run flags are read again from TaskState.ini, so a task unticked since Start is not
            // checked even though its job still runs.
            var tasksIsRun = GetTaskWithState().ToDictionary(d => "ID" + d.TaskId, d => d.isRun);//当前任务
            // Snapshot of each panel's last run time. A panel that has never run has an empty
            // value and is skipped.
            var timerDic = this.ucDic.ToDictionary(d => d.Key, d => d.Value.DoTime);//当前显示
            var timerTypes = TaskModels.ToDictionary(d => "ID" + d.TaskId, d => d.TimerType);
            var ucIntervals = TaskModels.ToDictionary(d => "ID" + d.TaskId, d => d.TimerInterval);
            foreach (KeyValuePair<string, string> item in timerDic)
            {
                if (tasksIsRun[item.Key])
                {
                    switch (timerTypes[item.Key])
                    {
                        case ETimerType.Hour:
                            {
                                if (!string.IsNullOrWhiteSpace(item.Value))
                                {
                                    if (DateTime.Compare(DateTime.Parse(item.Value), DateTime.Now.AddHours(-25)) < 0)
                                    {
                                        isStalled = true;
                                        // 重启后要到下一个定时才执行，从重启时重新计时
                                        ucDicErrJs[item.Key].DoTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                                        LogHelper.WriteModel(new TaskKeyModel(item.Key, new KeyBoolMsg { Flag = false, Key = item.Key, Msg = "检测到进程运行停止，执行重启任务" }));
                                    }
                                }
                                break;
                            }
                        case ETimerType.Interval:
                            {
                                // Stalled means no run for twice the interval, with a floor of 20
                                // seconds. For example, an interval of 5 gives 10, raised to 20;
                                // an interval of 30 gives 60.
                                int interval = ucIntervals[item.Key] * 2;//两倍时间认定错误
                                if (interval < 20)
                                {
                                    interval = 20;
                                }
                                if (!string.IsNullOrWhiteSpace(item.Value))
                                {
                                    if (DateTime.Compare(DateTime.Parse(item.Value), DateTime.Now.AddSeconds(-interval)) < 0)
                                    {
                                        isStalled = true;
                                        LogHelper.WriteModel(new TaskKeyModel(item.Key, new KeyBoolMsg { Flag = false, Key = item.Key, Msg = "检测到进程运行停止，执行重启任务" + item.Value + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "_" + (ucIntervals[item.Key] * 2) }));
                                    }
                                }
                                break;
                            }
                        case ETimerType.OneByOne:
                            {
                                if (!string.IsNullOrWhiteSpace(item.Value))
                                {
                                    // A OneByOne task counts as stalled after 2 hours without a
                                    // run, and an Hour task after 25 hours.
                                    if (DateTime.Compare(DateTime.Parse(item.Value), DateTime.Now.AddHours(-2)) < 0)
                                    {
                                        isStalled = true;
                                        LogHelper.WriteModel(new TaskKeyModel(item.Key, new KeyBoolMsg { Flag = false, Key = item.Key, Msg = "检测到进程运行停止，执行重启任务" }));
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            if (isStalled)
            {
                // Clicking Stop and then Start rebuilds every job and panel binding from the
                // current task list while keeping the panels' counters.
                tsbStop.PerformClick();
                tsbStart.PerformClick();
            }
        }
    }
}
