/*
 * Hosts the auto-run task view under a toolbar whose start and stop buttons switch its timed
 * scheduling via ToStartJob, toggling Enabled so exactly one button is clickable at a time.
 */
using System;
using System.Windows.Forms;
using DTE.AppCode;

namespace DTE.DiaoDuQianZhi
{
    public partial class FrmAutoRun : HasCloseStateForm
    {
        public FrmAutoRun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 开始定时调度
        /// </summary>
        private void tsbStart_Click(object sender, EventArgs e)
        {
            this.ucAutoRunTAskView.ToStartJob(true);
            this.tsbStart.Enabled = false;
            this.tsbStop.Enabled = true;
        }

        /// <summary>
        /// 停止定时调度
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            this.ucAutoRunTAskView.ToStartJob(false);
            this.tsbStart.Enabled = true;
            this.tsbStop.Enabled = false;
        }

        private void FrmAutoRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets the inherited close flag as soon as the form begins closing.
            IsClosed = true;
        }
    }
}
