namespace DTE.DiaoDuQianZhi
{
    partial class FrmSetting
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lblToLink = new System.Windows.Forms.Label();
            this.cmbToLink = new System.Windows.Forms.ComboBox();
            this.lblProc = new System.Windows.Forms.Label();
            this.txtProc = new System.Windows.Forms.TextBox();
            this.lblSearchType = new System.Windows.Forms.Label();
            this.txtSearchType = new System.Windows.Forms.TextBox();
            this.lblRunType = new System.Windows.Forms.Label();
            this.txtRunType = new System.Windows.Forms.TextBox();
            this.lblShowMxType = new System.Windows.Forms.Label();
            this.txtShowMxType = new System.Windows.Forms.TextBox();
            this.lblShowErrType = new System.Windows.Forms.Label();
            this.txtShowErrType = new System.Windows.Forms.TextBox();
            this.lblSetManualType = new System.Windows.Forms.Label();
            this.txtSetManualType = new System.Windows.Forms.TextBox();
            this.lblRunInterval = new System.Windows.Forms.Label();
            this.txtRunInterval = new System.Windows.Forms.TextBox();
            this.lblRefreshInterval = new System.Windows.Forms.Label();
            this.txtRefreshInterval = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(71, 19);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(39, 12);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "标题：";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(115, 15);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(250, 21);
            this.txtText.TabIndex = 1;
            // 
            // lblToLink
            // 
            this.lblToLink.AutoSize = true;
            this.lblToLink.Location = new System.Drawing.Point(35, 49);
            this.lblToLink.Name = "lblToLink";
            this.lblToLink.Size = new System.Drawing.Size(75, 12);
            this.lblToLink.TabIndex = 2;
            this.lblToLink.Text = "数据库链接：";
            // 
            // cmbToLink
            // 
            this.cmbToLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToLink.FormattingEnabled = true;
            this.cmbToLink.Location = new System.Drawing.Point(115, 45);
            this.cmbToLink.Name = "cmbToLink";
            this.cmbToLink.Size = new System.Drawing.Size(250, 20);
            this.cmbToLink.TabIndex = 3;
            // 
            // lblProc
            // 
            this.lblProc.AutoSize = true;
            this.lblProc.Location = new System.Drawing.Point(47, 79);
            this.lblProc.Name = "lblProc";
            this.lblProc.Size = new System.Drawing.Size(63, 12);
            this.lblProc.TabIndex = 4;
            this.lblProc.Text = "存储过程：";
            // 
            // txtProc
            // 
            this.txtProc.Location = new System.Drawing.Point(115, 75);
            this.txtProc.Name = "txtProc";
            this.txtProc.Size = new System.Drawing.Size(250, 21);
            this.txtProc.TabIndex = 5;
            // 
            // lblSearchType
            // 
            this.lblSearchType.AutoSize = true;
            this.lblSearchType.Location = new System.Drawing.Point(47, 109);
            this.lblSearchType.Name = "lblSearchType";
            this.lblSearchType.Size = new System.Drawing.Size(63, 12);
            this.lblSearchType.TabIndex = 6;
            this.lblSearchType.Text = "查询类型：";
            // 
            // txtSearchType
            // 
            this.txtSearchType.Location = new System.Drawing.Point(115, 105);
            this.txtSearchType.Name = "txtSearchType";
            this.txtSearchType.Size = new System.Drawing.Size(250, 21);
            this.txtSearchType.TabIndex = 7;
            // 
            // lblRunType
            // 
            this.lblRunType.AutoSize = true;
            this.lblRunType.Location = new System.Drawing.Point(47, 139);
            this.lblRunType.Name = "lblRunType";
            this.lblRunType.Size = new System.Drawing.Size(63, 12);
            this.lblRunType.TabIndex = 8;
            this.lblRunType.Text = "调度类型：";
            // 
            // txtRunType
            // 
            this.txtRunType.Location = new System.Drawing.Point(115, 135);
            this.txtRunType.Name = "txtRunType";
            this.txtRunType.Size = new System.Drawing.Size(250, 21);
            this.txtRunType.TabIndex = 9;
            // 
            // lblShowMxType
            // 
            this.lblShowMxType.AutoSize = true;
            this.lblShowMxType.Location = new System.Drawing.Point(47, 169);
            this.lblShowMxType.Name = "lblShowMxType";
            this.lblShowMxType.Size = new System.Drawing.Size(63, 12);
            this.lblShowMxType.TabIndex = 10;
            this.lblShowMxType.Text = "明细类型：";
            // 
            // txtShowMxType
            // 
            this.txtShowMxType.Location = new System.Drawing.Point(115, 165);
            this.txtShowMxType.Name = "txtShowMxType";
            this.txtShowMxType.Size = new System.Drawing.Size(250, 21);
            this.txtShowMxType.TabIndex = 11;
            // 
            // lblShowErrType
            // 
            this.lblShowErrType.AutoSize = true;
            this.lblShowErrType.Location = new System.Drawing.Point(23, 199);
            this.lblShowErrType.Name = "lblShowErrType";
            this.lblShowErrType.Size = new System.Drawing.Size(87, 12);
            this.lblShowErrType.TabIndex = 12;
            this.lblShowErrType.Text = "异常信息类型：";
            // 
            // txtShowErrType
            // 
            this.txtShowErrType.Location = new System.Drawing.Point(115, 195);
            this.txtShowErrType.Name = "txtShowErrType";
            this.txtShowErrType.Size = new System.Drawing.Size(250, 21);
            this.txtShowErrType.TabIndex = 13;
            // 
            // lblSetManualType
            // 
            this.lblSetManualType.AutoSize = true;
            this.lblSetManualType.Location = new System.Drawing.Point(23, 229);
            this.lblSetManualType.Name = "lblSetManualType";
            this.lblSetManualType.Size = new System.Drawing.Size(87, 12);
            this.lblSetManualType.TabIndex = 14;
            this.lblSetManualType.Text = "设置手工类型：";
            // 
            // txtSetManualType
            // 
            this.txtSetManualType.Location = new System.Drawing.Point(115, 225);
            this.txtSetManualType.Name = "txtSetManualType";
            this.txtSetManualType.Size = new System.Drawing.Size(250, 21);
            this.txtSetManualType.TabIndex = 15;
            // 
            // lblRunInterval
            // 
            this.lblRunInterval.AutoSize = true;
            this.lblRunInterval.Location = new System.Drawing.Point(23, 259);
            this.lblRunInterval.Name = "lblRunInterval";
            this.lblRunInterval.Size = new System.Drawing.Size(87, 12);
            this.lblRunInterval.TabIndex = 16;
            this.lblRunInterval.Text = "调度间隔(秒)：";
            // 
            // txtRunInterval
            // 
            this.txtRunInterval.Location = new System.Drawing.Point(115, 255);
            this.txtRunInterval.Name = "txtRunInterval";
            this.txtRunInterval.Size = new System.Drawing.Size(250, 21);
            this.txtRunInterval.TabIndex = 17;
            // 
            // lblRefreshInterval
            // 
            this.lblRefreshInterval.AutoSize = true;
            this.lblRefreshInterval.Location = new System.Drawing.Point(23, 289);
            this.lblRefreshInterval.Name = "lblRefreshInterval";
            this.lblRefreshInterval.Size = new System.Drawing.Size(87, 12);
            this.lblRefreshInterval.TabIndex = 18;
            this.lblRefreshInterval.Text = "刷新间隔(秒)：";
            // 
            // txtRefreshInterval
            // 
            this.txtRefreshInterval.Location = new System.Drawing.Point(115, 285);
            this.txtRefreshInterval.Name = "txtRefreshInterval";
            this.txtRefreshInterval.Size = new System.Drawing.Size(250, 21);
            this.txtRefreshInterval.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(209, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(290, 325);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 363);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtRefreshInterval);
            this.Controls.Add(this.lblRefreshInterval);
            this.Controls.Add(this.txtRunInterval);
            this.Controls.Add(this.lblRunInterval);
            this.Controls.Add(this.txtSetManualType);
            this.Controls.Add(this.lblSetManualType);
            this.Controls.Add(this.txtShowErrType);
            this.Controls.Add(this.lblShowErrType);
            this.Controls.Add(this.txtShowMxType);
            this.Controls.Add(this.lblShowMxType);
            this.Controls.Add(this.txtRunType);
            this.Controls.Add(this.lblRunType);
            this.Controls.Add(this.txtSearchType);
            this.Controls.Add(this.lblSearchType);
            this.Controls.Add(this.txtProc);
            this.Controls.Add(this.lblProc);
            this.Controls.Add(this.cmbToLink);
            this.Controls.Add(this.lblToLink);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label lblToLink;
        private System.Windows.Forms.ComboBox cmbToLink;
        private System.Windows.Forms.Label lblProc;
        private System.Windows.Forms.TextBox txtProc;
        private System.Windows.Forms.Label lblSearchType;
        private System.Windows.Forms.TextBox txtSearchType;
        private System.Windows.Forms.Label lblRunType;
        private System.Windows.Forms.TextBox txtRunType;
        private System.Windows.Forms.Label lblShowMxType;
        private System.Windows.Forms.TextBox txtShowMxType;
        private System.Windows.Forms.Label lblShowErrType;
        private System.Windows.Forms.TextBox txtShowErrType;
        private System.Windows.Forms.Label lblSetManualType;
        private System.Windows.Forms.TextBox txtSetManualType;
        private System.Windows.Forms.Label lblRunInterval;
        private System.Windows.Forms.TextBox txtRunInterval;
        private System.Windows.Forms.Label lblRefreshInterval;
        private System.Windows.Forms.TextBox txtRefreshInterval;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
