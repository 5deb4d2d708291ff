namespace DTE.Uc
{
    partial class UcTaskDetails
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.Label lblDoTime;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Panel pnlLine;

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
            this.lblTaskName = new System.Windows.Forms.Label();
            this.lblDoTime = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoEllipsis = true;
            this.lblTaskName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTaskName.Location = new System.Drawing.Point(0, 0);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblTaskName.Size = new System.Drawing.Size(160, 27);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDoTime
            // 
            this.lblDoTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDoTime.Location = new System.Drawing.Point(160, 0);
            this.lblDoTime.Name = "lblDoTime";
            this.lblDoTime.Size = new System.Drawing.Size(160, 27);
            this.lblDoTime.TabIndex = 1;
            this.lblDoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoEllipsis = true;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Location = new System.Drawing.Point(320, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(390, 27);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblError
            // 
            this.lblError.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblError.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblError.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblError.ForeColor = System.Drawing.Color.Blue;
            this.lblError.Location = new System.Drawing.Point(710, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(90, 27);
            this.lblError.TabIndex = 3;
            this.lblError.Text = "错误：0";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblError.Click += new System.EventHandler(this.lblError_Click);
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLine.Location = new System.Drawing.Point(0, 27);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(800, 1);
            this.pnlLine.TabIndex = 4;
            // 
            // UcTaskDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblDoTime);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.pnlLine);
            this.Name = "UcTaskDetails";
            this.Size = new System.Drawing.Size(800, 28);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
