/*
 * Polls a configured database procedure for pending documents, shows them in the grid, and
 * dispatches them one at a time through that same procedure. Settings come from a per-control ini
 * section; InitSetting then builds the database access object and loads the field-name list. Two
 * one-second timers count down: tiRefresh triggers openThread to reload the list, and tiRun
 * triggers the batch dispatch. Database work runs on pool threads and comes back to the UI thread
 * through BeginInvoke. Timers are stopped while loading or dispatching and restarted afterwards.
 * Every task call except the field-list query uses proc, and its "type" parameter picks the
 * action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using DTE.AppCode;
using MySqlHelper = DTE.AppCode.MySqlHelper;
using System.Threading;

namespace DTE.DiaoDuQianZhi
{
    public partial class UcAutoRunTAskView : UserControl
    {
        public UcAutoRunTAskView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by ToStartJob. When it is already true at load, InitSetting starts the job. Reload
        /// callbacks restart tiRun only while it is true.
        /// </summary>
        public bool isOn;
        /// <summary>
        /// Seconds between automatic reloads, counted down one second per tiRefresh tick. Init
        /// overwrites it, and a value of 0 becomes 1.
        /// </summary>
        private int tiRefreshInterval = 1;
        /// <summary>
        /// Holds the last loaded task table. It is written on a pool thread in openThread and bound
        /// to the grid on the UI thread.
        /// </summary>
        DataTable dtSource = new DataTable();
        /// <summary>
        /// Seconds between automatic batch dispatches. Init replaces this default with the ini
        /// value.
        /// </summary>
        private int tiRunInterval = 300;
        /// <summary>
        /// Seconds left before the next automatic dispatch; tiRun_Tick decrements it.
        /// </summary>
        private int tiRunLast = 0;

        PubMethod pubMethod = new PubMethod();

        /// <summary>
        /// True while no error has been shown since the last clear. ErrorMsg uses it so the parent
        /// caption changes only on the first new error.
        /// </summary>
        private bool stateIsRight = true;
        /// <summary>
        /// Reads and writes the toolbar label, not the control's own text. SetParentText uses it as
        /// the caption prefix.
        /// </summary>
        public string Text
        {
            get
            {
                return this.tslTips.Text;
            }
            set
            {
                this.tslTips.Text = value;
            }
        }

        /// <summary>
        /// Selects the ini section "UcItem" + UcID, which both Init and the settings dialog use.
        /// </summary>
        public string UcID { get; set; }
        /// <summary>
        /// Key looked up in LinkHelper's list. An empty value means no database has been configured
        /// yet.
        /// </summary>
        public string LinkID { get; set; }
        /// <summary>
        /// GetDbAccess overwrites it from the link model, and GetParameter switches on it.
        /// </summary>
        public string LinkType { get; set; }

        /// <summary>
        /// Name of the database procedure run by every task call; the "type" parameter chooses what
        /// it does.
        /// </summary>
        private string proc { get; set; }
        private string searchType { get; set; }
        private string runType { get; set; }
        private string showMxType { get; set; }
        private string showErrType { get; set; }
        /// <summary>
        /// 设置单据手工的module
        /// </summary>
        private string setManualType { get; set; }

        /// <summary>
        /// 获取数据库链接
        /// </summary>
        /// <returns></returns>
        IDbAccess dbAccess;
        /// <summary>
        /// Returns null when LinkID is empty or matches no link. Any link type other than
        /// "SQLServer" or "Oracle" gets a MySqlHelper.
        /// </summary>
        private IDbAccess GetDbAccess()
        {
            IDbAccess access = null;
            if (!string.IsNullOrWhiteSpace(this.LinkID))
            {
                LinkHelper linkHelper = new LinkHelper();
                LinkModel linkModel = linkHelper.GetLinkList().FirstOrDefault(d => d.LinkId == LinkID);
                if (linkModel == null)
                {
                    return null;
                }
                // GetParameter reads LinkType, so GetDbAccess has to run before any parameter is
                // built.
                LinkType = linkModel.LinkType;

                string linkStr = linkHelper.GetLinkStr(linkModel);
                if (LinkType == "SQLServer")
                {
                    access = new SqlAccess(linkStr);
                }
                else if (LinkType == "Oracle")
                {
                    access = new OracleHelper(linkStr);
                }
                else
                {
                    access = new MySqlHelper(linkStr);
                }
            }

            return access;
        }

        /// <summary>
        /// 调用数据库链接需要的参数
        /// </summary>
        /// <param name="typeStr"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private DbParameter GetParameter(string typeStr, object value)
        {
            DbParameter parameter = null;
            // For any LinkType other than the three cases below, the parameter stays null.
            switch (this.LinkType)
            {
                case "SQLServer":
                    // Builds the name by prefixing "@": for example, typeStr "type" becomes
                    // "@type".
                    parameter = new SqlParameter("@" + typeStr, value);
                    break;
                case "Oracle":
                    parameter = new OracleParameter("@" + typeStr, value);
                    break;
                case "MySQL":
                    parameter = new MySqlParameter("@" + typeStr, value);
                    break;
            }
            return parameter;
        }

        /// <summary>
        /// 从配置文件读取设置
        /// </summary>
        private void Init()
        {
            // For example, UcID "2" makes every key below come from section "UcItem2".
            Ini ini = new Ini(Path.Combine(Application.StartupPath, "ini", "AutomaticScheduling.ini"));
            searchType = ini.ReadValue("UcItem" + this.UcID, "searchType");
            runType = ini.ReadValue("UcItem" + this.UcID, "runType");
            showMxType = ini.ReadValue("UcItem" + this.UcID, "showMxType");
            showErrType = ini.ReadValue("UcItem" + this.UcID, "showErrType");
            setManualType = ini.ReadValue("UcItem" + this.UcID, "setManualType");
            proc = ini.ReadValue("UcItem" + this.UcID, "proc");
            this.LinkID = ini.ReadValue("UcItem" + this.UcID, "ToLinkId");
            this.Text = ini.ReadValue("UcItem" + this.UcID, "Text");
            // TryParse writes 0 when the key is missing or not numeric. The checks below then turn
            // that 0 into 1 second.
            int.TryParse(ini.ReadValue("UcItem" + this.UcID, "tiRunInterval"), out this.tiRunInterval);
            int.TryParse(ini.ReadValue("UcItem" + this.UcID, "tiRefreshInterval"), out this.tiRefreshInterval);
            if (this.tiRunInterval == 0)
            {
                this.tiRunInterval = 1;
            }
            if (this.tiRefreshInterval == 0)
            {
                this.tiRefreshInterval = 1;
            }

        }

        private void InitSetting()
        {
            // Must follow Init, because LinkID and proc come from the ini file.
            dbAccess = GetDbAccess();
            if (dbAccess == null)
            {
                MessageShow.ShowSign("软件初始化异常，请重新检查设置");
                return;
            }

            string exMsg = "";
            //打开流程时，置状态为等待调度时间
            dbAccess.ExecuteDataTable(proc, ref exMsg, GetParameter("type", "Open"));

            // Starting the job also disables the menu buttons and starts tiRun.
            if (this.isOn)
            {
                this.ToStartJob(true);
            }

            //加载字段信息，获取中文字段
            // (nolock) 只有 SQL Server 认得
            this.pubMethod.dtFieldList = dbAccess.ExecuteDataTable("select fdname,chnname from fldlist" + (LinkType == "SQLServer" ? "(nolock)" : ""),ref exMsg);
            // A null table means the query failed and exMsg holds the reason. Loading still
            // continues after the error is shown.
            if (this.pubMethod.dtFieldList == null)
            {
                ErrorMsg("加载字段信息出错：" + exMsg);
            }
            // openThread builds columns only when the grid has none. Clearing them here makes the
            // next reload rebuild them for the current settings.
            dgvMain.Columns.Clear();
        }



        #region 窗体加载方法
        private void UcAutoRunTAskView_Load(object sender, EventArgs e)
        {
            try
            {
                // When no link is configured, the settings dialog opens modally and the ini is
                // read again before the database is set up.
                Init();
                if (string.IsNullOrWhiteSpace(this.LinkID))
                {
                    new FrmSetting() { UcID = UcID }.ShowDialog();
                    Init();
                }

                InitSetting();


            }
            catch (Exception ex)
            {
                // Any exception during loading is shown as a warning, including its stack trace.
                MessageShow.ShowWarn("初始化失败！" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion



        #region 委托
        /// <summary>
        /// Lets ErrorMsg call itself back on the UI thread.
        /// </summary>
        private delegate void labDelegate(string str);
        #endregion
        /// <summary>
        /// Sequence number for feedback messages. It is incremented atomically because ShowFanKui
        /// is called from pool threads, and the first message shows 1.
        /// </summary>
        private int fanKuiNum = 1;
        /// <summary>
        /// Starts at 3, so the first reload comes soon. With an interval of 1, the first tick
        /// clamps it to 1 and then decrements it to 0, which reloads at once. With an interval of
        /// 10, the list reloads after three ticks.
        /// </summary>
        private int tiRefreshLast = 3;

        private void SetParentText()
        {
            // Uses the parent's caption, such as Text followed by "-●" while the error box has
            // text, or "-√" once it is empty.
            this.Parent.Text = Text + "-" + (txtError.Text.Length > 0 ? "●" : "√");
        }

        /// <summary>
        /// Only tiRun is started or stopped here; tiRefresh keeps running either way. The manual
        /// buttons are disabled while the automatic mode is on.
        /// </summary>
        public void ToStartJob(bool isStart)
        {
            if (isStart)
            {
                this.menuIsEnabled(false);
                this.tiRun.Start();
                isOn = true;
                ShowFanKui("定时器已打开", true);
            }
            else
            {
                this.menuIsEnabled(true);
                this.tiRun.Stop();
                isOn = false;
                ShowFanKui("定时器已关闭", true);
            }

        }
        /// <summary>
        /// 展示异常信息
        /// </summary>
        /// <param name="txt"></param>
        private void ErrorMsg(string txt)
        {
            // Can be called from any thread. It marshals synchronously to the UI thread through
            // Invoke.
            if (txtError.InvokeRequired)
            {
                this.Invoke(new labDelegate(ErrorMsg), new object[] { txt });
                return;
            }


            string tmp = "错误提示信息:\r\n";
            tmp += txt + "\r\n";
            tmp += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            // Once the box holds more than 2048 characters, it is emptied before the new entry is
            // appended.
            if (this.txtError.Text.Length > 1024 * 2)
            {
                this.txtError.Text = "";
            }
            this.txtError.Text += tmp;

            // Only the first error after a clear updates the caption; tsbClearErr_Click sets the
            // flag back.
            if (stateIsRight)
            {
                SetParentText();
            }
            stateIsRight = false;
        }


        /// <summary>
        /// Does nothing when no database access exists. Both timers are stopped so no tick can
        /// start another load or dispatch during the read.
        /// </summary>
        private void openThread()
        {
            if (dbAccess == null)
            {
                return;
            }
            this.tiRefresh.Stop();
            this.tiRun.Stop();
            Action openAction = () =>
            {
                // Clearing the table first means a failed read leaves it null. The UI callback
                // then binds null and reports no tasks.
                dtSource = null;
                string exMsg = "";
                dtSource = dbAccess.ExecuteDataTable(proc, ref exMsg, GetParameter("type", searchType));
                if (dtSource == null)
                {
                    ErrorMsg("读取任务失败：" + exMsg);
                }
            };
            // This callback runs on a pool thread. It returns to the UI thread only when the
            // handle exists; otherwise both timers stay stopped.
            openAction.BeginInvoke((iay) =>
            {
                if (this.IsHandleCreated)
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            // Columns are built from the first non-null result after they were
                            // cleared.
                            if (dtSource != null && dgvMain.Columns.Count == 0)
                            {
                                string exMsg = "";
                                pubMethod.DoDataGridView(dtSource, ref dgvMain, ref exMsg);
                                if (!string.IsNullOrWhiteSpace(exMsg))
                                {
                                    ErrorMsg(exMsg);
                                }
                            }
                            dgvMain.DataSource = dtSource;
                            if (dtSource == null || dtSource.Rows.Count == 0)
                            {
                                ShowFanKui("无任务", true);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorMsg("读取任务失败：" + ex.Message);
                        }
                        // tiRefresh restarts whatever the outcome, and tiRun restarts only in
                        // automatic mode.
                        this.tiRefresh.Start();
                        if (this.isOn)
                        {
                            this.tiRun.Start();
                        }
                    }));
            }, null);
        }

        /// <summary>
        /// Switches four of the toolbar buttons; the clear-error button is never disabled.
        /// </summary>
        private void menuIsEnabled(bool b)
        {
            this.tsbRunAtOnce.Enabled = b;
            this.tsbRunSelectRow.Enabled = b;
            this.tsbSearchAtOnce.Enabled = b;
            this.tsbUpdateSetting.Enabled = b;
        }
        /// <summary>
        /// 调度
        /// </summary>
        /// <param name="djbh"></param>
        /// <returns></returns>
        private bool DiaoDuMethod(string djbh)
        {
            // An empty or null number gives feedback and returns false. The caller then marks the
            // document manual.
            if (djbh == "" || djbh == null)
            {
                ShowFanKui("当前无单据提取！", false);
                return false;
            }
            string exMsg = "";
            // A non-empty exMsg counts as failure. The runType action receives the document number
            // as "dddjbh".
            dbAccess.ExecuteNonQuery(proc, ref exMsg, GetParameter("type", runType), GetParameter("dddjbh", djbh));
            if (!string.IsNullOrWhiteSpace(exMsg))
            {
                ErrorMsg(djbh + ":" + exMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 反馈展示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="b"></param>
        private void ShowFanKui(string txt, bool b)
        {
            // For example, the first call begins with "提示信息1", followed by the text and a
            // timestamp. Each new message is placed above the older ones.
            string str = "提示信息" + (Interlocked.Increment(ref fanKuiNum) - 1).ToString() + "     " + txt + ":\r";
            str += "                    \r";

            str += (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r");
            str += "                    \r";
            // Messages are dropped when the control's handle has not been created yet.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Uses the same 2048-character limit as the error box before prepending.
                    if (this.lblFanKuimsg.Text.Length > 1024 * 2)
                    {
                        this.lblFanKuimsg.Text = "";
                    }
                    this.lblFanKuimsg.Text = str + this.lblFanKuimsg.Text;
                }));
            }
        }

        /// <summary>
        /// 设置单据为手动
        /// </summary>
        /// <param name="djbh"></param>
        private void SetManual(string djbh)
        {
            // Fire-and-forget on a pool thread. A thrown or reported error goes to the error box.
            Action action = () =>
            {
                try
                {
                    string exMsg = "";
                    dbAccess.ExecuteNonQuery(proc, ref exMsg, GetParameter("type", setManualType), GetParameter("djbh", djbh));
                    if (!string.IsNullOrWhiteSpace(exMsg))
                    {
                        ErrorMsg("调度设置单据手动失败：" + djbh + "-->" + exMsg);
                    }
                }
                catch (Exception ex)
                {
                    ErrorMsg("调度设置单据手动失败：" + djbh + "-->" + ex.Message);
                }
            };
            action.BeginInvoke(null, null);
        }

        #region 控件相关方法
        private void tiRun_Tick(object sender, EventArgs e)
        {
            // Clamps the countdown when the interval has been lowered below the time left.
            if (tiRunLast > tiRunInterval)
            {
                tiRunLast = tiRunInterval;
            }

            // A countdown at 0 restarts from the full interval. With 300, the batch runs after 300
            // ticks, and the tick after tiRun restarts begins again at 299.
            if (tiRunLast <= 0)
            {
                tiRunLast = tiRunInterval;
            }

            tiRunLast--;
            this.tslRunLast.Text = tiRunLast.ToString() + "秒后调度";
            if (tiRunLast == 0)
            {
                // Calls the batch handler directly, which stops both timers while it dispatches.
                tsbRunAtOnce_Click(sender, e);

            }


        }

        private void tiRefresh_Tick(object sender, EventArgs e)
        {
            // Uses the same clamp and restart as tiRun_Tick, applied to the reload countdown.
            if (tiRefreshLast > tiRefreshInterval)
            {
                tiRefreshLast = tiRefreshInterval;
            }
            if (tiRefreshLast <= 0)
            {
                tiRefreshLast = tiRefreshInterval;
            }
            tiRefreshLast--;

            this.tslRefreshLast.Text = tiRefreshLast.ToString() + "秒后刷新";
            if (tiRefreshLast == 0)
            {
                // openThread stops this timer, so no tick lands during the reload.
                this.openThread();
            }
        }
        #endregion


        /// <summary>
        /// 执行-刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearchAtOnce_Click(object sender, EventArgs e)
        {
            // The reload is asynchronous, so this feedback usually appears before the list is
            // updated.
            this.openThread();
            ShowFanKui("执行 刷新", true);
        }

        /// <summary>
        /// 执行调度
        /// </summary>
        /// <param name="djbhList">单据编号</param>
        private void DoMethodDd(List<string> djbhList)
        {
            // Runs on a pool thread. Each failed document is marked manual, and the loop continues
            // with the rest.
            foreach (string d in djbhList)
            {
                if (!DiaoDuMethod(d))
                {
                    this.SetManual(d);
                }
                else
                {
                    ShowFanKui("单据：【" + d + "】执行完毕", true);
                }
            }
        }

        #region 菜单执行
        private void tsbRunSelectRow_Click(object sender, EventArgs e)
        {
            ShowFanKui("执行选中行调度", true);
            // Kept disabled until the background dispatch finishes, which prevents overlapping
            // runs from this button.
            this.tsbRunSelectRow.Enabled = false;
            this.tiRefresh.Stop();
            this.tiRun.Stop();
            try
            {
                List<string> djbhList = new List<string>();
                {
                    // Cells are read on the UI thread before the work moves to a pool thread. Rows
                    // whose isauto value is "挂起" are reported and skipped.
                    foreach (DataGridViewRow row in dgvMain.SelectedRows)
                    {
                        string djbh = row.Cells["djbh"].Value.ToString();
                        if (row.Cells["isauto"].Value.ToString() == "挂起")
                        {
                            ShowFanKui("单据已挂起！ " + djbh, true);
                          }
                        else
                        {
                            djbhList.Add(djbh);
                        }
                    }
                }

                // The completion callback re-enables the button and restarts the timers, then
                // calls openThread. openThread stops the timers again until the reload ends.
                new Action(() =>
                {
                    DoMethodDd(djbhList);
                }).BeginInvoke(asy =>
                {
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.tsbRunSelectRow.Enabled = true;
                            this.tiRefresh.Start();
                            if (this.isOn)
                            {
                                this.tiRun.Start();
                            }
                            // 重新加载时先停计时器，加载完再启动
                            this.openThread();
                        }));
                }, null);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same flow as the selected-row dispatch, but over every grid row.
        /// </summary>
        private void tsbRunAtOnce_Click(object sender, EventArgs e)
        {
            ShowFanKui("执行批量调度", true);
            this.tsbRunAtOnce.Enabled = false;
            this.tiRefresh.Stop();
            this.tiRun.Stop();
            List<string> djbhList = new List<string>();
            {
                foreach (DataGridViewRow row in dgvMain.Rows)
                {
                    string djbh = row.Cells["djbh"].Value.ToString();
                    if (row.Cells["isauto"].Value.ToString() == "挂起")
                    {
                        ShowFanKui("单据已挂起！ " + djbh, true);
                    }
                    else
                    {
                        djbhList.Add(djbh);
                    }
                }
            }
            new Action(() =>
            {
                DoMethodDd(djbhList);


            }).BeginInvoke(asy =>
            {
                if (this.IsHandleCreated)
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        // In automatic mode the button stays disabled, matching the state set by
                        // ToStartJob.
                        if (!this.isOn)
                        {
                            this.tsbRunAtOnce.Enabled = true;
                        }
                        this.tiRefresh.Start();
                        if (this.isOn)
                        {
                            this.tiRun.Start();
                        }
                        // 重新加载时先停计时器，加载完再启动
                        this.openThread();
                    }));
            }, null);
        }
        #endregion

        #region 单据点击事件
        private void dgvMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowFanKui("执行调度", true);
            // Clicks on headers have an index of -1 and are ignored. The feedback line is written
            // before this check.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            // The row is read here on the UI thread, the document is
            // dispatched on a pool thread, and the list is reloaded on the UI thread afterwards.
            object isauto = this.dgvMain.CurrentRow.Cells["isauto"].Value;
            object djbhValue = this.dgvMain.CurrentRow.Cells["djbh"].Value;
            new Action(() =>
            {
                try
                {
                    // Checked on the pool thread. A suspended document returns early, and the
                    // reload in the callback still runs.
                    if (isauto.ToString() == "挂起")
                    {
                        ShowFanKui("单据已挂起！", true);
                        return;
                    }

                    string djbh = djbhValue.ToString().Trim();
                    if (!DiaoDuMethod(djbh))
                    {
                        this.SetManual(djbh);
                    }
                    else
                    {
                        ShowFanKui("单据：【" + djbh + "】执行完毕", true);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are caught inside the action, so the reload callback runs after a
                    // failure too.
                    ErrorMsg("调度失败：" + djbhValue + "-->" + ex.Message);
                }


            }).BeginInvoke(d =>
            {
                // Reloads on the UI thread once the single dispatch has completed.
                if (this.IsHandleCreated)
                    this.BeginInvoke(new MethodInvoker(this.openThread));
            }, null);



        }
        #endregion

        #region 菜单展示
        private void txtError_TextChanged(object sender, EventArgs e)
        {
            //光标定位到最后。 
            txtError.SelectionStart = txtError.TextLength;
            // 滚动到控件光标处。 
            txtError.Select(txtError.TextLength, 0);
            txtError.ScrollToCaret();
        }

        /// <summary>
        /// Runs the query synchronously on the UI thread. It pauses only tiRefresh so the grid is
        /// not rebound while the dialog is open.
        /// </summary>
        private void tsmShowMx_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvMain.CurrentRow == null)
                {
                    return;
                }
                this.tiRefresh.Stop();

                string djbh = this.dgvMain.CurrentRow.Cells["djbh"].Value.ToString();
                string exMsg = "";
                // The showMxType action receives the current row's number as "dddjbh". On failure
                // the null table is still passed to the form.
                DataTable dt = dbAccess.ExecuteDataTable(proc, ref exMsg, GetParameter("type", showMxType), GetParameter("dddjbh", djbh));
                if (dt == null)
                {
                    ErrorMsg("单据明细显示异常：" + exMsg);
                }
                using (FrmShowMx frmShowMx = new FrmShowMx() { dtSource = dt, pubMethod = pubMethod, Text = "显示明细" })
                {
                    frmShowMx.ShowDialog();
                }

                this.tiRefresh.Start();
            }
            catch (Exception ex)
            {
                ErrorMsg("单据明细显示异常！" + ex.Message);
            }

        }

        /// <summary>
        /// Works like the detail view, but calls the showErrType action and uses a different dialog
        /// title.
        /// </summary>
        private void tsmDjYcxx_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvMain.CurrentRow == null)
                {
                    return;
                }
                this.tiRefresh.Stop();

                string djbh = this.dgvMain.CurrentRow.Cells["djbh"].Value.ToString();
                string exMsg = "";
                DataTable dt = dbAccess.ExecuteDataTable(proc, ref exMsg, GetParameter("type", showErrType), GetParameter("dddjbh", djbh));
                if (dt == null)
                {
                    ErrorMsg("展示异常信息异常：" + exMsg);
                }
                using (FrmShowMx frmShowMx = new FrmShowMx() { dtSource = dt, pubMethod = pubMethod, Text = "展示异常信息" })
                {
                    frmShowMx.ShowDialog();
                }

                this.tiRefresh.Start();
            }
            catch (Exception ex)
            {
                ErrorMsg("展示异常信息出错！" + ex.Message);
            }
        }

        #endregion


        #region 菜单
        private void tsbUpdateSetting_Click(object sender, EventArgs e)
        {
            // After the dialog closes, the settings are read again and the database access
            // rebuilt. InitSetting clears the columns and sends "Open" again.
            new FrmSetting() { UcID = UcID }.ShowDialog();
            Init();
            InitSetting();
        }

        private void tsbClearErr_Click(object sender, EventArgs e)
        {
            // Resetting the flag lets the next error update the caption again, and the caption now
            // shows "√".
            txtError.Clear();
            stateIsRight = true;
            SetParentText();
        }
        #endregion
    }
}
