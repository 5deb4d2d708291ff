namespace DTE.DiaoDuQianZhi
{
    partial class UcAutoRunTAskView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAutoRunTAskView));
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmShowMx = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDjYcxx = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblFanKuimsg = new System.Windows.Forms.Label();
            this.tiRun = new System.Windows.Forms.Timer(this.components);
            this.tiRefresh = new System.Windows.Forms.Timer(this.components);
            this.txtError = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tslRunLast = new System.Windows.Forms.ToolStripLabel();
            this.tslRefreshLast = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRunSelectRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRunAtOnce = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSearchAtOnce = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tslTips = new System.Windows.Forms.ToolStripLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUpdateSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClearErr = new System.Windows.Forms.ToolStripButton();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(673, 292);
            this.panel2.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvMain);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(343, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 292);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "待执行单据";
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.ContextMenuStrip = this.contextMenuStrip2;
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(3, 17);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowTemplate.Height = 23;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.Size = new System.Drawing.Size(324, 272);
            this.dgvMain.TabIndex = 0;
            this.dgvMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellDoubleClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmShowMx,
            this.tsmDjYcxx});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(149, 48);
            // 
            // tsmShowMx
            // 
            this.tsmShowMx.Name = "tsmShowMx";
            this.tsmShowMx.Size = new System.Drawing.Size(148, 22);
            this.tsmShowMx.Text = "显示明细";
            this.tsmShowMx.Click += new System.EventHandler(this.tsmShowMx_Click);
            // 
            // tsmDjYcxx
            // 
            this.tsmDjYcxx.Name = "tsmDjYcxx";
            this.tsmDjYcxx.Size = new System.Drawing.Size(148, 22);
            this.tsmDjYcxx.Text = "单据异常信息";
            this.tsmDjYcxx.Visible = false;
            this.tsmDjYcxx.Click += new System.EventHandler(this.tsmDjYcxx_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblFanKuimsg);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(343, 292);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "反馈";
            // 
            // lblFanKuimsg
            // 
            this.lblFanKuimsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFanKuimsg.Location = new System.Drawing.Point(3, 17);
            this.lblFanKuimsg.Name = "lblFanKuimsg";
            this.lblFanKuimsg.Size = new System.Drawing.Size(337, 272);
            this.lblFanKuimsg.TabIndex = 0;
            // 
            // tiRun
            // 
            this.tiRun.Enabled = true;
            this.tiRun.Interval = 1000;
            this.tiRun.Tick += new System.EventHandler(this.tiRun_Tick);
            // 
            // tiRefresh
            // 
            this.tiRefresh.Enabled = true;
            this.tiRefresh.Interval = 1000;
            this.tiRefresh.Tick += new System.EventHandler(this.tiRefresh_Tick);
            // 
            // txtError
            // 
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtError.Location = new System.Drawing.Point(3, 17);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(667, 173);
            this.txtError.TabIndex = 0;
            this.txtError.TextChanged += new System.EventHandler(this.txtError_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtError);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 193);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "错误提示信息";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 324);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(673, 193);
            this.panel3.TabIndex = 5;
            // 
            // tslRunLast
            // 
            this.tslRunLast.Name = "tslRunLast";
            this.tslRunLast.Size = new System.Drawing.Size(63, 22);
            this.tslRunLast.Text = "0秒后调度";
            // 
            // tslRefreshLast
            // 
            this.tslRefreshLast.Name = "tslRefreshLast";
            this.tslRefreshLast.Size = new System.Drawing.Size(63, 22);
            this.tslRefreshLast.Text = "0秒后刷新";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRunSelectRow
            // 
            this.tsbRunSelectRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRunSelectRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbRunSelectRow.Image")));
            this.tsbRunSelectRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRunSelectRow.Name = "tsbRunSelectRow";
            this.tsbRunSelectRow.Size = new System.Drawing.Size(72, 22);
            this.tsbRunSelectRow.Text = "选中行调度";
            this.tsbRunSelectRow.Click += new System.EventHandler(this.tsbRunSelectRow_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRunAtOnce
            // 
            this.tsbRunAtOnce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRunAtOnce.Image = ((System.Drawing.Image)(resources.GetObject("tsbRunAtOnce.Image")));
            this.tsbRunAtOnce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRunAtOnce.Name = "tsbRunAtOnce";
            this.tsbRunAtOnce.Size = new System.Drawing.Size(84, 22);
            this.tsbRunAtOnce.Text = "立即批量调度";
            this.tsbRunAtOnce.Click += new System.EventHandler(this.tsbRunAtOnce_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSearchAtOnce
            // 
            this.tsbSearchAtOnce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSearchAtOnce.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchAtOnce.Image")));
            this.tsbSearchAtOnce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchAtOnce.Name = "tsbSearchAtOnce";
            this.tsbSearchAtOnce.Size = new System.Drawing.Size(60, 22);
            this.tsbSearchAtOnce.Text = "立即刷新";
            this.tsbSearchAtOnce.Click += new System.EventHandler(this.tsbSearchAtOnce_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tslTips
            // 
            this.tslTips.Name = "tslTips";
            this.tslTips.Size = new System.Drawing.Size(56, 22);
            this.tslTips.Text = "自动记账";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(673, 1);
            this.label1.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTips,
            this.toolStripSeparator4,
            this.tsbSearchAtOnce,
            this.toolStripSeparator5,
            this.tsbRunAtOnce,
            this.toolStripSeparator6,
            this.tsbRunSelectRow,
            this.toolStripSeparator1,
            this.tslRefreshLast,
            this.toolStripSeparator3,
            this.tslRunLast,
            this.toolStripSeparator2,
            this.tsbUpdateSetting,
            this.toolStripSeparator7,
            this.tsbClearErr});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(673, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 32);
            this.panel1.TabIndex = 3;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbUpdateSetting
            // 
            this.tsbUpdateSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUpdateSetting.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdateSetting.Image")));
            this.tsbUpdateSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdateSetting.Name = "tsbUpdateSetting";
            this.tsbUpdateSetting.Size = new System.Drawing.Size(60, 22);
            this.tsbUpdateSetting.Text = "修改设置";
            this.tsbUpdateSetting.Click += new System.EventHandler(this.tsbUpdateSetting_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClearErr
            // 
            this.tsbClearErr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClearErr.Image = ((System.Drawing.Image)(resources.GetObject("tsbClearErr.Image")));
            this.tsbClearErr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClearErr.Name = "tsbClearErr";
            this.tsbClearErr.Size = new System.Drawing.Size(84, 22);
            this.tsbClearErr.Text = "清空异常提示";
            this.tsbClearErr.Click += new System.EventHandler(this.tsbClearErr_Click);
            // 
            // UcAutoRunTAskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "UcAutoRunTAskView";
            this.Size = new System.Drawing.Size(673, 517);
            this.Load += new System.EventHandler(this.UcAutoRunTAskView_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem tsmShowMx;
        private System.Windows.Forms.ToolStripMenuItem tsmDjYcxx;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblFanKuimsg;
        private System.Windows.Forms.Timer tiRun;
        private System.Windows.Forms.Timer tiRefresh;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripLabel tslRunLast;
        private System.Windows.Forms.ToolStripLabel tslRefreshLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbRunSelectRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbRunAtOnce;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbSearchAtOnce;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tslTips;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbUpdateSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbClearErr;
    }
}
