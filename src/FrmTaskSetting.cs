/*
 * Builds the dialog that adds or edits a task: its name, source link, source query and key, timer,
 * transfer count and one UcTaskItem per target. Load fills the link and timer lists, then shows
 * either the stored task or a blank one, and makes sure at least one target exists. The static
 * FromSqlTxt and FromDbAccess carry the current source query and a database object for that link
 * to the UcTaskItem controls, so they are set on load and refreshed whenever the query text or the
 * selected link changes. Save checks every field and each target, then adds or updates the task
 * through TaskHelper.
 */
using DTE.AppCode;
using DTE.Uc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DTE
{
    /// <summary>
    /// 任务的新增和修改：源数据、定时设置，每个目标一个 UcTaskItem
    /// </summary>
    public partial class FrmTaskSetting : Form
    {
        private readonly TaskHelper taskHelper = new TaskHelper();
        private readonly LinkHelper linkHelper = new LinkHelper();
        /// <summary>
        /// Links the user may pick from; each UcTaskItem gets this same list object, so it must be
        /// filled before any target is added.
        /// </summary>
        private List<LinkModel> links = new List<LinkModel>();
        // 目标控件，按显示顺序
        private readonly List<UcTaskItem> taskItems = new List<UcTaskItem>();

        /// <summary>
        /// 为空时新增任务，否则修改该任务
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// 当前的读取语句，UcTaskItem 取源字段时使用
        /// </summary>
        public static string FromSqlTxt { get; set; }

        /// <summary>
        /// 当前源数据链接的访问对象，UcTaskItem 取源字段时使用
        /// </summary>
        public static IDbAccess FromDbAccess { get; set; }

        /// <summary>
        /// When canSave is false the form still loads and shows the task, but the save button stays
        /// disabled.
        /// </summary>
        public FrmTaskSetting(bool canSave)
        {
            InitializeComponent();
            // 调度运行中只查看，不能保存
            btnSave.Enabled = canSave;
        }

        private void FrmTaskSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // 已删除的链接不可选
                links = (linkHelper.GetLinkList() ?? new List<LinkModel>()).Where(d => d.LinkName != "已删除").ToList();
                // DisplayMember and ValueMember are set before DataSource so that SelectedValue is
                // a LinkId when ShowTask and SetFromDbAccess read it; the combo gets its own copy
                // of the list.
                cmbFromLink.DisplayMember = "LinkName";
                cmbFromLink.ValueMember = "LinkId";
                cmbFromLink.DataSource = new List<LinkModel>(links);
                // The timer combo holds the enum names, which is what lets btnSave_Click turn its
                // text back with Enum.Parse.
                cmbTimerType.DataSource = Enum.GetNames(typeof(ETimerType));

                TaskModel model = null;
                // An id that matches no stored task falls into the new-task branch, but TaskId
                // stays set, so saving will call Update with that id rather than AddTask.
                if (!string.IsNullOrEmpty(TaskId))
                {
                    model = taskHelper.GetTaskList()?.FirstOrDefault(d => d.TaskId == TaskId);
                }
                if (model == null)
                {
                    // 新任务：一个空目标
                    ShowTask(new TaskModel());
                    AddTaskItem(null);
                }
                else
                {
                    ShowTask(model);
                    foreach (TaskItem item in model.Tasks ?? new List<TaskItem>())
                    {
                        AddTaskItem(item);
                    }
                    // A stored task with no targets still gets one empty target, so the form never
                    // shows zero.
                    if (taskItems.Count == 0)
                    {
                        AddTaskItem(null);
                    }
                }
                // Set only after ShowTask has filled the query box and link selection, because the
                // targets read these statics when picking source fields.
                FromSqlTxt = txtFromSql.Text;
                SetFromDbAccess();
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("加载任务", ex, true);
            }
        }

        /// <summary>
        /// 任务显示到界面
        /// </summary>
        private void ShowTask(TaskModel model)
        {
            txtTaskName.Text = model.TaskName;
            // Three cases: the stored link still exists and is selected; it is gone and the
            // selection is cleared, forcing a new choice before save; or the task has no link and
            // the combo keeps whatever it already selected.
            if (links.Any(d => d.LinkId == model.FromLinkId))
            {
                cmbFromLink.SelectedValue = model.FromLinkId;
            }
            else if (!string.IsNullOrEmpty(model.FromLinkId))
            {
                // 原链接已不存在，需重新选择
                cmbFromLink.SelectedIndex = -1;
            }
            txtFromSql.Text = model.FromSql;
            txtFromKey.Text = model.FromKey;
            txtFromReturnSql.Text = model.FromReturnSql;
            cmbTimerType.Text = model.TimerType.ToString();
            // Zero or negative values show as an empty box rather than 0; the same holds for
            // TransCount below.
            txtTimerInterval.Text = model.TimerInterval > 0 ? model.TimerInterval.ToString() : "";
            txtTimerHour.Text = model.TimerHour;
            txtTransCount.Text = model.TransCount > 0 ? model.TransCount.ToString() : "";
        }

        private void AddTaskItem(TaskItem item)
        {
            // A null item gives an empty target; every target shares this form's link list and
            // LinkHelper.
            UcTaskItem uc = new UcTaskItem { linkSource = links, linkHelper = linkHelper, TaskItem = item };
            uc.Name = "ucTaskItem" + (taskItems.Count + 1);
            uc.Dock = DockStyle.Top;
            taskItems.Add(uc);
            pnlTasks.Controls.Add(uc);
            // Dock Top 时后加的在最上面，移到最前使新目标排在下方
            uc.BringToFront();
        }

        /// <summary>
        /// Maps the selected link to a database object by its LinkType: SQLServer and Oracle get
        /// their own classes, and any other type falls to MySqlHelper; with no selection the static
        /// is set to null.
        /// </summary>
        private void SetFromDbAccess()
        {
            LinkModel link = links.FirstOrDefault(d => d.LinkId == cmbFromLink.SelectedValue?.ToString());
            if (link == null)
            {
                FromDbAccess = null;
                return;
            }
            string connStr = linkHelper.GetLinkStr(link);
            if (link.LinkType == "SQLServer")
            {
                FromDbAccess = new SqlAccess(connStr);
            }
            else if (link.LinkType == "Oracle")
            {
                FromDbAccess = new OracleHelper(connStr);
            }
            else
            {
                FromDbAccess = new MySqlHelper(connStr);
            }
        }

        private void cmbFromLink_SelectedValueChanged(object sender, EventArgs e)
        {
            SetFromDbAccess();
        }

        private void txtFromSql_TextChanged(object sender, EventArgs e)
        {
            FromSqlTxt = txtFromSql.Text;
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            AddTaskItem(null);
            pnlTasks.ScrollControlIntoView(taskItems.Last());
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            // 至少保留一个目标
            if (taskItems.Count <= 1)
            {
                return;
            }
            // Only the last-added target, the bottom one, is removed; it is disposed because it no
            // longer belongs to any container.
            UcTaskItem uc = taskItems.Last();
            taskItems.Remove(uc);
            pnlTasks.Controls.Remove(uc);
            uc.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtTaskName.Text))
            {
                MessageShow.ShowWarn("请填写   任务名称");
                return;
            }
            LinkModel fromLink = links.FirstOrDefault(d => d.LinkId == cmbFromLink.SelectedValue?.ToString());
            if (fromLink == null)
            {
                MessageShow.ShowWarn("请选择   源数据链接");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtFromSql.Text))
            {
                MessageShow.ShowWarn("请填写   读取语句");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtFromKey.Text))
            {
                MessageShow.ShowWarn("请填写   关键字");
                return;
            }
            ETimerType timerType = (ETimerType)Enum.Parse(typeof(ETimerType), cmbTimerType.Text);
            // A failed parse leaves 0; only the Interval timer type demands a positive value, and
            // other types save whatever number parsed.
            int.TryParse(txtTimerInterval.Text, out int timerInterval);
            if (timerType == ETimerType.Interval && timerInterval <= 0)
            {
                MessageShow.ShowWarn("间隔(秒)必须为正整数");
                return;
            }
            if (timerType == ETimerType.Hour && !IsHourText(txtTimerHour.Text))
            {
                MessageShow.ShowWarn("固定时间格式应为 时:分，如 7:30");
                return;
            }
            // Unlike the interval, the transfer count is always required, whatever the timer type.
            if (!int.TryParse(txtTransCount.Text, out int transCount) || transCount <= 0)
            {
                MessageShow.ShowWarn("任务取数必须为正整数");
                return;
            }
            // 每个目标自行校验并提示
            foreach (UcTaskItem uc in taskItems)
            {
                // The first target that returns false stops the save; targets after it are not
                // checked, and no task is written.
                if (!uc.TaskEndEdit())
                {
                    return;
                }
            }
            bool isNew = string.IsNullOrEmpty(TaskId);
            // Tasks keep the order of taskItems, which is the top-to-bottom display order.
            TaskModel model = new TaskModel
            {
                TaskId = isNew ? NewTaskId() : TaskId,
                TaskName = txtTaskName.Text,
                FromLinkId = fromLink.LinkId,
                FromLinkName = fromLink.LinkName,
                FromSql = txtFromSql.Text,
                FromKey = txtFromKey.Text,
                FromReturnSql = txtFromReturnSql.Text,
                TimerType = timerType,
                TimerInterval = timerInterval,
                TimerHour = txtTimerHour.Text,
                TransCount = transCount,
                Tasks = taskItems.Select(d => d.TaskItem).ToList()
            };
            if (isNew)
            {
                taskHelper.AddTask(model);
            }
            else
            {
                taskHelper.Update(model);
            }
            // The caller sees OK only after a successful add or update; every failed check returns
            // with no result set.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 新任务编号：现有最大编号加一，没有任务时为 1
        /// </summary>
        private string NewTaskId()
        {
            // Requires every stored TaskId to be an integer string, since int.Parse throws
            // otherwise; for ids "1", "3", "7" the new id is "8".
            List<TaskModel> tasks = taskHelper.GetTaskList();
            if (tasks == null || tasks.Count == 0)
            {
                return "1";
            }
            return (tasks.Max(d => int.Parse(d.TaskId)) + 1).ToString();
        }

        /// <summary>
        /// 固定时间须为 H:mm，时 0-23，分 0-59
        /// </summary>
        private static bool IsHourText(string text)
        {
            // Example: "7:30" and "07:30" match, giving hour 7 and minute 30, so true; "24:00"
            // matches but fails the range check; "7:5" fails the pattern; null is treated as an
            // empty string and fails.
            Match match = Regex.Match(text ?? "", @"^([0-9]{1,2}):([0-9]{2})$");
            if (!match.Success)
            {
                return false;
            }
            int hour = int.Parse(match.Groups[1].Value);
            int min = int.Parse(match.Groups[2].Value);
            return hour <= 23 && min <= 59;
        }
    }
}
