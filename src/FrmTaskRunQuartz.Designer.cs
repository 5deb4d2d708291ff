namespace DTE
{
    partial class FrmTaskRunQuartz
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbStart;
        private System.Windows.Forms.ToolStripButton tsbStop;
        private System.Windows.Forms.ToolStripButton tsbLink;
        private System.Windows.Forms.ToolStripButton tsbTaskAdd;
        private System.Windows.Forms.ToolStripButton tsbTaskUpdate;
        private System.Windows.Forms.ToolStripButton tsbTaskDelete;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromLinkName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcToLinkName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox tstxtValue;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTimeType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTransCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbAutoRun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel tslHour;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Label lblBh;
        private System.Windows.Forms.Timer tiCheckState;
        private System.Windows.Forms.Timer tiTipsShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromLinkId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcToLinkId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromSql;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromReturnSql;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcToSqlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcToTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromTableWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcToTableWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcToTableKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFromTableKey;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvcState;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaskRunQuartz));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLink = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTaskAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTaskUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTaskDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tstxtValue = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAutoRun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tslHour = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.dgvcId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvcTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromLinkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcToLinkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTimeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTransCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromLinkId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcToLinkId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromSql = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromReturnSql = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcToSqlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcToTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromTableWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcToTableWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcToTableKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFromTableKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtError = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblBh = new System.Windows.Forms.Label();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.tiCheckState = new System.Windows.Forms.Timer(this.components);
            this.tiTipsShow = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 30);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.tsbStart,
            this.toolStripSeparator2,
            this.tsbStop,
            this.toolStripSeparator3,
            this.tsbLink,
            this.toolStripSeparator4,
            this.tsbTaskAdd,
            this.toolStripSeparator5,
            this.tsbTaskUpdate,
            this.toolStripSeparator6,
            this.tsbTaskDelete,
            this.toolStripSeparator7,
            this.toolStripLabel2,
            this.tstxtValue,
            this.toolStripLabel3,
            this.toolStripSeparator8,
            this.tsbAutoRun,
            this.toolStripSeparator9,
            this.tslHour,
            this.toolStripSeparator10});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(894, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel1.Text = "数据互传工具";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbStart
            // 
            this.tsbStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStart.Image = ((System.Drawing.Image)(resources.GetObject("tsbStart.Image")));
            this.tsbStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Size = new System.Drawing.Size(60, 22);
            this.tsbStart.Text = "开始执行";
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbStop
            // 
            this.tsbStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStop.Image = ((System.Drawing.Image)(resources.GetObject("tsbStop.Image")));
            this.tsbStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Size = new System.Drawing.Size(60, 22);
            this.tsbStop.Text = "停止执行";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsbLink
            // 
            this.tsbLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLink.Image = ((System.Drawing.Image)(resources.GetObject("tsbLink.Image")));
            this.tsbLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLink.Name = "tsbLink";
            this.tsbLink.Size = new System.Drawing.Size(60, 22);
            this.tsbLink.Text = "链接管理";
            this.tsbLink.Visible = false;
            this.tsbLink.Click += new System.EventHandler(this.tsbLink_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTaskAdd
            // 
            this.tsbTaskAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaskAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaskAdd.Image")));
            this.tsbTaskAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaskAdd.Name = "tsbTaskAdd";
            this.tsbTaskAdd.Size = new System.Drawing.Size(60, 22);
            this.tsbTaskAdd.Text = "任务添加";
            this.tsbTaskAdd.Click += new System.EventHandler(this.tsbTaskAdd_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTaskUpdate
            // 
            this.tsbTaskUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaskUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaskUpdate.Image")));
            this.tsbTaskUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaskUpdate.Name = "tsbTaskUpdate";
            this.tsbTaskUpdate.Size = new System.Drawing.Size(60, 22);
            this.tsbTaskUpdate.Text = "任务更新";
            this.tsbTaskUpdate.Click += new System.EventHandler(this.tsbTaskUpdate_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTaskDelete
            // 
            this.tsbTaskDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaskDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaskDelete.Image")));
            this.tsbTaskDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaskDelete.Name = "tsbTaskDelete";
            this.tsbTaskDelete.Size = new System.Drawing.Size(60, 22);
            this.tsbTaskDelete.Text = "任务删除";
            this.tsbTaskDelete.Click += new System.EventHandler(this.tsbTaskDelete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel2.Text = "运行时间间隔";
            // 
            // tstxtValue
            // 
            this.tstxtValue.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tstxtValue.Name = "tstxtValue";
            this.tstxtValue.Size = new System.Drawing.Size(38, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(20, 22);
            this.toolStripLabel3.Text = "秒";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAutoRun
            // 
            this.tsbAutoRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAutoRun.Image = ((System.Drawing.Image)(resources.GetObject("tsbAutoRun.Image")));
            this.tsbAutoRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAutoRun.Name = "tsbAutoRun";
            this.tsbAutoRun.Size = new System.Drawing.Size(96, 22);
            this.tsbAutoRun.Text = "开启后自动运行";
            this.tsbAutoRun.Click += new System.EventHandler(this.tsbAutoRun_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tslHour
            // 
            this.tslHour.Name = "tslHour";
            this.tslHour.Size = new System.Drawing.Size(56, 22);
            this.tslHour.Text = "00:00:00";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMain.BackgroundColor = System.Drawing.Color.White;
            this.dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcId,
            this.dgvcState,
            this.dgvcTaskName,
            this.dgvcFromLinkName,
            this.dgvcToLinkName,
            this.dgvcInterval,
            this.dgvcTimeType,
            this.dgvcHour,
            this.dgvTransCount,
            this.dgvcFromLinkId,
            this.dgvcToLinkId,
            this.dgvcFromSql,
            this.dgvcFromKey,
            this.dgvcFromReturnSql,
            this.dgvcToSqlType,
            this.dgvcToTable,
            this.dgvcFromTableWord,
            this.dgvcToTableWord,
            this.dgvcToTableKey,
            this.dgvcFromTableKey});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgvMain.Location = new System.Drawing.Point(2, 16);
            this.dgvMain.Margin = new System.Windows.Forms.Padding(2);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.RowHeadersWidth = 51;
            this.dgvMain.RowTemplate.Height = 27;
            this.dgvMain.Size = new System.Drawing.Size(888, 232);
            this.dgvMain.TabIndex = 0;
            this.dgvMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellClick);
            // 
            // dgvcId
            // 
            this.dgvcId.DataPropertyName = "TaskId";
            this.dgvcId.HeaderText = "任务编号";
            this.dgvcId.MinimumWidth = 6;
            this.dgvcId.Name = "dgvcId";
            this.dgvcId.ReadOnly = true;
            // 
            // dgvcState
            // 
            this.dgvcState.DataPropertyName = "isRun";
            this.dgvcState.HeaderText = "是否运行";
            this.dgvcState.MinimumWidth = 6;
            this.dgvcState.Name = "dgvcState";
            // 
            // dgvcTaskName
            // 
            this.dgvcTaskName.DataPropertyName = "TaskName";
            this.dgvcTaskName.HeaderText = "任务名称";
            this.dgvcTaskName.MinimumWidth = 6;
            this.dgvcTaskName.Name = "dgvcTaskName";
            this.dgvcTaskName.ReadOnly = true;
            // 
            // dgvcFromLinkName
            // 
            this.dgvcFromLinkName.DataPropertyName = "FromLinkName";
            this.dgvcFromLinkName.HeaderText = "源数据链接名称";
            this.dgvcFromLinkName.MinimumWidth = 6;
            this.dgvcFromLinkName.Name = "dgvcFromLinkName";
            this.dgvcFromLinkName.ReadOnly = true;
            // 
            // dgvcToLinkName
            // 
            this.dgvcToLinkName.DataPropertyName = "ToLinkName";
            this.dgvcToLinkName.HeaderText = "目标数据链接名称";
            this.dgvcToLinkName.MinimumWidth = 6;
            this.dgvcToLinkName.Name = "dgvcToLinkName";
            this.dgvcToLinkName.ReadOnly = true;
            this.dgvcToLinkName.Visible = false;
            // 
            // dgvcInterval
            // 
            this.dgvcInterval.DataPropertyName = "TimerInterval";
            this.dgvcInterval.HeaderText = "任务执行间隔";
            this.dgvcInterval.MinimumWidth = 6;
            this.dgvcInterval.Name = "dgvcInterval";
            this.dgvcInterval.ReadOnly = true;
            // 
            // dgvcTimeType
            // 
            this.dgvcTimeType.DataPropertyName = "TimerType";
            this.dgvcTimeType.HeaderText = "间隔类型";
            this.dgvcTimeType.MinimumWidth = 6;
            this.dgvcTimeType.Name = "dgvcTimeType";
            this.dgvcTimeType.ReadOnly = true;
            // 
            // dgvcHour
            // 
            this.dgvcHour.DataPropertyName = "TimerHour";
            this.dgvcHour.HeaderText = "固定时间";
            this.dgvcHour.MinimumWidth = 6;
            this.dgvcHour.Name = "dgvcHour";
            this.dgvcHour.ReadOnly = true;
            // 
            // dgvTransCount
            // 
            this.dgvTransCount.DataPropertyName = "TransCount";
            this.dgvTransCount.HeaderText = "任务取数";
            this.dgvTransCount.Name = "dgvTransCount";
            this.dgvTransCount.ReadOnly = true;
            // 
            // dgvcFromLinkId
            // 
            this.dgvcFromLinkId.DataPropertyName = "FromLinkId";
            this.dgvcFromLinkId.HeaderText = "源数据链接编号";
            this.dgvcFromLinkId.MinimumWidth = 6;
            this.dgvcFromLinkId.Name = "dgvcFromLinkId";
            this.dgvcFromLinkId.ReadOnly = true;
            this.dgvcFromLinkId.Visible = false;
            // 
            // dgvcToLinkId
            // 
            this.dgvcToLinkId.DataPropertyName = "ToLinkId";
            this.dgvcToLinkId.HeaderText = "目标数据链接编号";
            this.dgvcToLinkId.MinimumWidth = 6;
            this.dgvcToLinkId.Name = "dgvcToLinkId";
            this.dgvcToLinkId.ReadOnly = true;
            this.dgvcToLinkId.Visible = false;
            // 
            // dgvcFromSql
            // 
            this.dgvcFromSql.DataPropertyName = "FromSql";
            this.dgvcFromSql.HeaderText = "FromSql";
            this.dgvcFromSql.MinimumWidth = 6;
            this.dgvcFromSql.Name = "dgvcFromSql";
            this.dgvcFromSql.ReadOnly = true;
            this.dgvcFromSql.Visible = false;
            // 
            // dgvcFromKey
            // 
            this.dgvcFromKey.DataPropertyName = "FromKey";
            this.dgvcFromKey.HeaderText = "FromKey";
            this.dgvcFromKey.MinimumWidth = 6;
            this.dgvcFromKey.Name = "dgvcFromKey";
            this.dgvcFromKey.ReadOnly = true;
            this.dgvcFromKey.Visible = false;
            // 
            // dgvcFromReturnSql
            // 
            this.dgvcFromReturnSql.DataPropertyName = "FromReturnSql";
            this.dgvcFromReturnSql.HeaderText = "FromReturnSql";
            this.dgvcFromReturnSql.MinimumWidth = 6;
            this.dgvcFromReturnSql.Name = "dgvcFromReturnSql";
            this.dgvcFromReturnSql.ReadOnly = true;
            this.dgvcFromReturnSql.Visible = false;
            // 
            // dgvcToSqlType
            // 
            this.dgvcToSqlType.DataPropertyName = "ToSqlType";
            this.dgvcToSqlType.HeaderText = "ToSqlType";
            this.dgvcToSqlType.MinimumWidth = 6;
            this.dgvcToSqlType.Name = "dgvcToSqlType";
            this.dgvcToSqlType.ReadOnly = true;
            this.dgvcToSqlType.Visible = false;
            // 
            // dgvcToTable
            // 
            this.dgvcToTable.DataPropertyName = "ToTable";
            this.dgvcToTable.HeaderText = "ToTable";
            this.dgvcToTable.MinimumWidth = 6;
            this.dgvcToTable.Name = "dgvcToTable";
            this.dgvcToTable.ReadOnly = true;
            this.dgvcToTable.Visible = false;
            // 
            // dgvcFromTableWord
            // 
            this.dgvcFromTableWord.DataPropertyName = "FromTableWord";
            this.dgvcFromTableWord.HeaderText = "FromTableWord";
            this.dgvcFromTableWord.MinimumWidth = 6;
            this.dgvcFromTableWord.Name = "dgvcFromTableWord";
            this.dgvcFromTableWord.ReadOnly = true;
            this.dgvcFromTableWord.Visible = false;
            // 
            // dgvcToTableWord
            // 
            this.dgvcToTableWord.DataPropertyName = "ToTableWord";
            this.dgvcToTableWord.HeaderText = "ToTableWord";
            this.dgvcToTableWord.MinimumWidth = 6;
            this.dgvcToTableWord.Name = "dgvcToTableWord";
            this.dgvcToTableWord.ReadOnly = true;
            this.dgvcToTableWord.Visible = false;
            // 
            // dgvcToTableKey
            // 
            this.dgvcToTableKey.DataPropertyName = "ToTableKey";
            this.dgvcToTableKey.HeaderText = "ToTableKey";
            this.dgvcToTableKey.MinimumWidth = 6;
            this.dgvcToTableKey.Name = "dgvcToTableKey";
            this.dgvcToTableKey.ReadOnly = true;
            this.dgvcToTableKey.Visible = false;
            // 
            // dgvcFromTableKey
            // 
            this.dgvcFromTableKey.DataPropertyName = "FromTableKey";
            this.dgvcFromTableKey.HeaderText = "FromTableKey";
            this.dgvcFromTableKey.MinimumWidth = 6;
            this.dgvcFromTableKey.Name = "dgvcFromTableKey";
            this.dgvcFromTableKey.ReadOnly = true;
            this.dgvcFromTableKey.Visible = false;
            // 
            // scMain
            // 
            this.scMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 30);
            this.scMain.Margin = new System.Windows.Forms.Padding(2);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.groupBox2);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.groupBox1);
            this.scMain.Size = new System.Drawing.Size(894, 444);
            this.scMain.SplitterDistance = 252;
            this.scMain.SplitterWidth = 3;
            this.scMain.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvMain);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(892, 250);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "任务列表";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(892, 187);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "执行列表";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 17);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(886, 167);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(878, 141);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "执行情况";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(878, 141);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "异常处理";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtError);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(872, 101);
            this.panel3.TabIndex = 3;
            // 
            // txtError
            // 
            this.txtError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtError.Location = new System.Drawing.Point(0, 0);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(872, 101);
            this.txtError.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblBh);
            this.panel2.Controls.Add(this.btnClearAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(872, 34);
            this.panel2.TabIndex = 2;
            // 
            // lblBh
            // 
            this.lblBh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBh.AutoSize = true;
            this.lblBh.Location = new System.Drawing.Point(798, 11);
            this.lblBh.Name = "lblBh";
            this.lblBh.Size = new System.Drawing.Size(0, 12);
            this.lblBh.TabIndex = 1;
            // 
            // btnClearAll
            // 
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Location = new System.Drawing.Point(16, 6);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(99, 23);
            this.btnClearAll.TabIndex = 0;
            this.btnClearAll.Text = "清理当前提示";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // tiCheckState
            // 
            this.tiCheckState.Enabled = true;
            this.tiCheckState.Interval = 1000;
            this.tiCheckState.Tick += new System.EventHandler(this.tiCheckState_Tick);
            // 
            // tiTipsShow
            // 
            this.tiTipsShow.Enabled = true;
            this.tiTipsShow.Interval = 1000;
            this.tiTipsShow.Tick += new System.EventHandler(this.tiTipsShow_Tick);
            // 
            // FrmTaskRunQuartz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(894, 474);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmTaskRunQuartz";
            this.ShowIcon = false;
            this.Text = "数据互传工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTaskRunQuartz_FormClosing);
            this.Load += new System.EventHandler(this.FrmTaskRunQuartz_Load);
            this.ResizeBegin += new System.EventHandler(this.FrmTaskRunQuartz_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.FrmTaskRunQuartz_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
