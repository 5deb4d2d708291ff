namespace DTE
{
    partial class FrmTaskSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlTasks;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Label lblFromLink;
        private System.Windows.Forms.ComboBox cmbFromLink;
        private System.Windows.Forms.Label lblTimerType;
        private System.Windows.Forms.ComboBox cmbTimerType;
        private System.Windows.Forms.Label lblTimerInterval;
        private System.Windows.Forms.TextBox txtTimerInterval;
        private System.Windows.Forms.Label lblTimerHour;
        private System.Windows.Forms.TextBox txtTimerHour;
        private System.Windows.Forms.Label lblTransCount;
        private System.Windows.Forms.TextBox txtTransCount;
        private System.Windows.Forms.Label lblFromSql;
        private System.Windows.Forms.TextBox txtFromSql;
        private System.Windows.Forms.Label lblFromReturnSql;
        private System.Windows.Forms.TextBox txtFromReturnSql;
        private System.Windows.Forms.Label lblFromKey;
        private System.Windows.Forms.TextBox txtFromKey;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnRemoveItem;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.lblFromLink = new System.Windows.Forms.Label();
            this.cmbFromLink = new System.Windows.Forms.ComboBox();
            this.lblTimerType = new System.Windows.Forms.Label();
            this.cmbTimerType = new System.Windows.Forms.ComboBox();
            this.lblTimerInterval = new System.Windows.Forms.Label();
            this.txtTimerInterval = new System.Windows.Forms.TextBox();
            this.lblTimerHour = new System.Windows.Forms.Label();
            this.txtTimerHour = new System.Windows.Forms.TextBox();
            this.lblTransCount = new System.Windows.Forms.Label();
            this.txtTransCount = new System.Windows.Forms.TextBox();
            this.lblFromSql = new System.Windows.Forms.Label();
            this.txtFromSql = new System.Windows.Forms.TextBox();
            this.lblFromReturnSql = new System.Windows.Forms.Label();
            this.txtFromReturnSql = new System.Windows.Forms.TextBox();
            this.lblFromKey = new System.Windows.Forms.Label();
            this.txtFromKey = new System.Windows.Forms.TextBox();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnRemoveItem = new System.Windows.Forms.Button();
            this.pnlTasks = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTaskName);
            this.pnlTop.Controls.Add(this.txtTaskName);
            this.pnlTop.Controls.Add(this.lblFromLink);
            this.pnlTop.Controls.Add(this.cmbFromLink);
            this.pnlTop.Controls.Add(this.lblTimerType);
            this.pnlTop.Controls.Add(this.cmbTimerType);
            this.pnlTop.Controls.Add(this.lblTimerInterval);
            this.pnlTop.Controls.Add(this.txtTimerInterval);
            this.pnlTop.Controls.Add(this.lblTimerHour);
            this.pnlTop.Controls.Add(this.txtTimerHour);
            this.pnlTop.Controls.Add(this.lblTransCount);
            this.pnlTop.Controls.Add(this.txtTransCount);
            this.pnlTop.Controls.Add(this.lblFromSql);
            this.pnlTop.Controls.Add(this.txtFromSql);
            this.pnlTop.Controls.Add(this.lblFromReturnSql);
            this.pnlTop.Controls.Add(this.txtFromReturnSql);
            this.pnlTop.Controls.Add(this.lblFromKey);
            this.pnlTop.Controls.Add(this.txtFromKey);
            this.pnlTop.Controls.Add(this.btnAddItem);
            this.pnlTop.Controls.Add(this.btnRemoveItem);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 215);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Location = new System.Drawing.Point(12, 18);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(53, 12);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "任务名称";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(83, 15);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(250, 21);
            this.txtTaskName.TabIndex = 1;
            // 
            // lblFromLink
            // 
            this.lblFromLink.AutoSize = true;
            this.lblFromLink.Location = new System.Drawing.Point(350, 18);
            this.lblFromLink.Name = "lblFromLink";
            this.lblFromLink.Size = new System.Drawing.Size(65, 12);
            this.lblFromLink.TabIndex = 2;
            this.lblFromLink.Text = "源数据链接";
            // 
            // cmbFromLink
            // 
            this.cmbFromLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromLink.FormattingEnabled = true;
            this.cmbFromLink.Location = new System.Drawing.Point(421, 15);
            this.cmbFromLink.Name = "cmbFromLink";
            this.cmbFromLink.Size = new System.Drawing.Size(250, 20);
            this.cmbFromLink.TabIndex = 3;
            this.cmbFromLink.SelectedValueChanged += new System.EventHandler(this.cmbFromLink_SelectedValueChanged);
            // 
            // lblTimerType
            // 
            this.lblTimerType.AutoSize = true;
            this.lblTimerType.Location = new System.Drawing.Point(12, 48);
            this.lblTimerType.Name = "lblTimerType";
            this.lblTimerType.Size = new System.Drawing.Size(53, 12);
            this.lblTimerType.TabIndex = 4;
            this.lblTimerType.Text = "定时类型";
            // 
            // cmbTimerType
            // 
            this.cmbTimerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimerType.FormattingEnabled = true;
            this.cmbTimerType.Location = new System.Drawing.Point(83, 45);
            this.cmbTimerType.Name = "cmbTimerType";
            this.cmbTimerType.Size = new System.Drawing.Size(120, 20);
            this.cmbTimerType.TabIndex = 5;
            // 
            // lblTimerInterval
            // 
            this.lblTimerInterval.AutoSize = true;
            this.lblTimerInterval.Location = new System.Drawing.Point(220, 48);
            this.lblTimerInterval.Name = "lblTimerInterval";
            this.lblTimerInterval.Size = new System.Drawing.Size(53, 12);
            this.lblTimerInterval.TabIndex = 6;
            this.lblTimerInterval.Text = "间隔(秒)";
            // 
            // txtTimerInterval
            // 
            this.txtTimerInterval.Location = new System.Drawing.Point(279, 45);
            this.txtTimerInterval.Name = "txtTimerInterval";
            this.txtTimerInterval.Size = new System.Drawing.Size(70, 21);
            this.txtTimerInterval.TabIndex = 7;
            // 
            // lblTimerHour
            // 
            this.lblTimerHour.AutoSize = true;
            this.lblTimerHour.Location = new System.Drawing.Point(365, 48);
            this.lblTimerHour.Name = "lblTimerHour";
            this.lblTimerHour.Size = new System.Drawing.Size(53, 12);
            this.lblTimerHour.TabIndex = 8;
            this.lblTimerHour.Text = "固定时间";
            // 
            // txtTimerHour
            // 
            this.txtTimerHour.Location = new System.Drawing.Point(424, 45);
            this.txtTimerHour.Name = "txtTimerHour";
            this.txtTimerHour.Size = new System.Drawing.Size(70, 21);
            this.txtTimerHour.TabIndex = 9;
            // 
            // lblTransCount
            // 
            this.lblTransCount.AutoSize = true;
            this.lblTransCount.Location = new System.Drawing.Point(510, 48);
            this.lblTransCount.Name = "lblTransCount";
            this.lblTransCount.Size = new System.Drawing.Size(53, 12);
            this.lblTransCount.TabIndex = 10;
            this.lblTransCount.Text = "任务取数";
            // 
            // txtTransCount
            // 
            this.txtTransCount.Location = new System.Drawing.Point(569, 45);
            this.txtTransCount.Name = "txtTransCount";
            this.txtTransCount.Size = new System.Drawing.Size(70, 21);
            this.txtTransCount.TabIndex = 11;
            // 
            // lblFromSql
            // 
            this.lblFromSql.AutoSize = true;
            this.lblFromSql.Location = new System.Drawing.Point(12, 78);
            this.lblFromSql.Name = "lblFromSql";
            this.lblFromSql.Size = new System.Drawing.Size(53, 12);
            this.lblFromSql.TabIndex = 12;
            this.lblFromSql.Text = "读取语句";
            // 
            // txtFromSql
            // 
            this.txtFromSql.Location = new System.Drawing.Point(83, 75);
            this.txtFromSql.Multiline = true;
            this.txtFromSql.Name = "txtFromSql";
            this.txtFromSql.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFromSql.Size = new System.Drawing.Size(380, 100);
            this.txtFromSql.TabIndex = 13;
            this.txtFromSql.TextChanged += new System.EventHandler(this.txtFromSql_TextChanged);
            // 
            // lblFromReturnSql
            // 
            this.lblFromReturnSql.AutoSize = true;
            this.lblFromReturnSql.Location = new System.Drawing.Point(480, 78);
            this.lblFromReturnSql.Name = "lblFromReturnSql";
            this.lblFromReturnSql.Size = new System.Drawing.Size(53, 12);
            this.lblFromReturnSql.TabIndex = 14;
            this.lblFromReturnSql.Text = "回写语句";
            // 
            // txtFromReturnSql
            // 
            this.txtFromReturnSql.Location = new System.Drawing.Point(551, 75);
            this.txtFromReturnSql.Multiline = true;
            this.txtFromReturnSql.Name = "txtFromReturnSql";
            this.txtFromReturnSql.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFromReturnSql.Size = new System.Drawing.Size(335, 100);
            this.txtFromReturnSql.TabIndex = 15;
            // 
            // lblFromKey
            // 
            this.lblFromKey.AutoSize = true;
            this.lblFromKey.Location = new System.Drawing.Point(12, 188);
            this.lblFromKey.Name = "lblFromKey";
            this.lblFromKey.Size = new System.Drawing.Size(41, 12);
            this.lblFromKey.TabIndex = 16;
            this.lblFromKey.Text = "关键字";
            // 
            // txtFromKey
            // 
            this.txtFromKey.Location = new System.Drawing.Point(83, 185);
            this.txtFromKey.Name = "txtFromKey";
            this.txtFromKey.Size = new System.Drawing.Size(380, 21);
            this.txtFromKey.TabIndex = 17;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddItem.Location = new System.Drawing.Point(730, 183);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(75, 23);
            this.btnAddItem.TabIndex = 18;
            this.btnAddItem.Text = "添加目标";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveItem.Location = new System.Drawing.Point(811, 183);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveItem.TabIndex = 19;
            this.btnRemoveItem.Text = "删除目标";
            this.btnRemoveItem.UseVisualStyleBackColor = true;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // pnlTasks
            // 
            this.pnlTasks.AutoScroll = true;
            this.pnlTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTasks.Location = new System.Drawing.Point(0, 215);
            this.pnlTasks.Name = "pnlTasks";
            this.pnlTasks.Size = new System.Drawing.Size(900, 443);
            this.pnlTasks.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 658);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(900, 42);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(730, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(811, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmTaskSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.pnlTasks);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmTaskSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "任务设置";
            this.Load += new System.EventHandler(this.FrmTaskSetting_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
