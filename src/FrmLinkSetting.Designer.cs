namespace DTE
{
    partial class FrmLinkSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.dgvcLinkId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLinkType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLinkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLinkIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLinkPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLinkDataBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLinkUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbLinkType = new System.Windows.Forms.ComboBox();
            this.txtLinkName = new System.Windows.Forms.TextBox();
            this.txtLinkIp = new System.Windows.Forms.TextBox();
            this.txtLinkPort = new System.Windows.Forms.TextBox();
            this.txtLinkDataBase = new System.Windows.Forms.TextBox();
            this.txtLinkUser = new System.Windows.Forms.TextBox();
            this.txtLinkPassword = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgvMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMain.BackgroundColor = System.Drawing.Color.White;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcLinkId,
            this.dgvcLinkType,
            this.dgvcLinkName,
            this.dgvcLinkIp,
            this.dgvcLinkPort,
            this.dgvcLinkDataBase,
            this.dgvcLinkUser});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgvMain.Location = new System.Drawing.Point(0, 0);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.RowTemplate.Height = 23;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.Size = new System.Drawing.Size(760, 300);
            this.dgvMain.TabIndex = 0;
            this.dgvMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellClick);
            // 
            // dgvcLinkId
            // 
            this.dgvcLinkId.DataPropertyName = "LinkId";
            this.dgvcLinkId.HeaderText = "编号";
            this.dgvcLinkId.Name = "dgvcLinkId";
            this.dgvcLinkId.ReadOnly = true;
            // 
            // dgvcLinkType
            // 
            this.dgvcLinkType.DataPropertyName = "LinkType";
            this.dgvcLinkType.HeaderText = "类型";
            this.dgvcLinkType.Name = "dgvcLinkType";
            this.dgvcLinkType.ReadOnly = true;
            // 
            // dgvcLinkName
            // 
            this.dgvcLinkName.DataPropertyName = "LinkName";
            this.dgvcLinkName.HeaderText = "名称";
            this.dgvcLinkName.Name = "dgvcLinkName";
            this.dgvcLinkName.ReadOnly = true;
            // 
            // dgvcLinkIp
            // 
            this.dgvcLinkIp.DataPropertyName = "LinkIp";
            this.dgvcLinkIp.HeaderText = "IP";
            this.dgvcLinkIp.Name = "dgvcLinkIp";
            this.dgvcLinkIp.ReadOnly = true;
            // 
            // dgvcLinkPort
            // 
            this.dgvcLinkPort.DataPropertyName = "LinkPort";
            this.dgvcLinkPort.HeaderText = "端口";
            this.dgvcLinkPort.Name = "dgvcLinkPort";
            this.dgvcLinkPort.ReadOnly = true;
            // 
            // dgvcLinkDataBase
            // 
            this.dgvcLinkDataBase.DataPropertyName = "LinkDataBase";
            this.dgvcLinkDataBase.HeaderText = "数据库";
            this.dgvcLinkDataBase.Name = "dgvcLinkDataBase";
            this.dgvcLinkDataBase.ReadOnly = true;
            // 
            // dgvcLinkUser
            // 
            this.dgvcLinkUser.DataPropertyName = "LinkUser";
            this.dgvcLinkUser.HeaderText = "用户";
            this.dgvcLinkUser.Name = "dgvcLinkUser";
            this.dgvcLinkUser.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbLinkType);
            this.panel1.Controls.Add(this.txtLinkName);
            this.panel1.Controls.Add(this.txtLinkIp);
            this.panel1.Controls.Add(this.txtLinkPort);
            this.panel1.Controls.Add(this.txtLinkDataBase);
            this.panel1.Controls.Add(this.txtLinkUser);
            this.panel1.Controls.Add(this.txtLinkPassword);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnTest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 104);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "链接名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(412, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "数据库IP";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(606, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "端口";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "数据库名";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(218, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "用户名";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(412, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "密码";
            // 
            // cmbLinkType
            // 
            this.cmbLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkType.FormattingEnabled = true;
            this.cmbLinkType.Items.AddRange(new object[] {
            "SQLServer",
            "Oracle",
            "MySQL"});
            this.cmbLinkType.Location = new System.Drawing.Point(83, 12);
            this.cmbLinkType.Name = "cmbLinkType";
            this.cmbLinkType.Size = new System.Drawing.Size(120, 20);
            this.cmbLinkType.TabIndex = 7;
            // 
            // txtLinkName
            // 
            this.txtLinkName.Location = new System.Drawing.Point(277, 12);
            this.txtLinkName.Name = "txtLinkName";
            this.txtLinkName.Size = new System.Drawing.Size(120, 21);
            this.txtLinkName.TabIndex = 8;
            // 
            // txtLinkIp
            // 
            this.txtLinkIp.Location = new System.Drawing.Point(471, 12);
            this.txtLinkIp.Name = "txtLinkIp";
            this.txtLinkIp.Size = new System.Drawing.Size(120, 21);
            this.txtLinkIp.TabIndex = 9;
            // 
            // txtLinkPort
            // 
            this.txtLinkPort.Location = new System.Drawing.Point(641, 12);
            this.txtLinkPort.Name = "txtLinkPort";
            this.txtLinkPort.Size = new System.Drawing.Size(100, 21);
            this.txtLinkPort.TabIndex = 10;
            // 
            // txtLinkDataBase
            // 
            this.txtLinkDataBase.Location = new System.Drawing.Point(83, 41);
            this.txtLinkDataBase.Name = "txtLinkDataBase";
            this.txtLinkDataBase.Size = new System.Drawing.Size(120, 21);
            this.txtLinkDataBase.TabIndex = 11;
            // 
            // txtLinkUser
            // 
            this.txtLinkUser.Location = new System.Drawing.Point(277, 41);
            this.txtLinkUser.Name = "txtLinkUser";
            this.txtLinkUser.Size = new System.Drawing.Size(120, 21);
            this.txtLinkUser.TabIndex = 12;
            // 
            // txtLinkPassword
            // 
            this.txtLinkPassword.Location = new System.Drawing.Point(471, 41);
            this.txtLinkPassword.Name = "txtLinkPassword";
            this.txtLinkPassword.PasswordChar = '*';
            this.txtLinkPassword.Size = new System.Drawing.Size(120, 21);
            this.txtLinkPassword.TabIndex = 13;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(277, 72);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(362, 72);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 15;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(447, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(532, 72);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 17;
            this.btnTest.Text = "测试连接";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // FrmLinkSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 404);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.panel1);
            this.Name = "FrmLinkSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "链接管理";
            this.Load += new System.EventHandler(this.FrmLinkSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkDataBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLinkUser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbLinkType;
        private System.Windows.Forms.TextBox txtLinkName;
        private System.Windows.Forms.TextBox txtLinkIp;
        private System.Windows.Forms.TextBox txtLinkPort;
        private System.Windows.Forms.TextBox txtLinkDataBase;
        private System.Windows.Forms.TextBox txtLinkUser;
        private System.Windows.Forms.TextBox txtLinkPassword;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnTest;
    }
}
