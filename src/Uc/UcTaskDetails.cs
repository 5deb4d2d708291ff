/*
 * A WinForms control that shows one running task as a row of labels. Each property setter stores
 * its value and writes it to its label in the same step, so the label always shows the last value
 * set. A click on the error label raises ShowError with ID, so the owner can tell which task's
 * errors to open.
 */
using System;
using System.Windows.Forms;

namespace DTE.Uc
{
    /// <summary>
    /// 运行中任务的一行显示：任务名称、最后执行时间、最后提示和错误次数
    /// </summary>
    public partial class UcTaskDetails : UserControl
    {
        private string taskName;
        private string doTime;
        private string msg;
        private int error;

        /// <summary>
        /// 任务键（"ID" + TaskId），点击错误次数时随事件传出
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 点击错误次数时触发，参数为 ID
        /// </summary>
        public event Action<string> ShowError;

        public string TaskName
        {
            get { return taskName; }
            set
            {
                taskName = value;
                lblTaskName.Text = value;
            }
        }

        /// <summary>
        /// 最后执行时间，原样保存所设的字符串（未运行时为空）
        /// </summary>
        public string DoTime
        {
            get { return doTime; }
            set
            {
                doTime = value;
                lblDoTime.Text = value;
            }
        }

        public string Msg
        {
            get { return msg; }
            set
            {
                msg = value;
                lblMsg.Text = value;
            }
        }

        public int Error
        {
            get { return error; }
            set
            {
                error = value;
                // The count gets a fixed prefix, so for example Error = 3 shows as 错误：3.
                lblError.Text = "错误：" + value;
            }
        }

        public UcTaskDetails()
        {
            InitializeComponent();
        }

        private void lblError_Click(object sender, EventArgs e)
        {
            // With no handler attached the click does nothing. ID is passed as it was last set,
            // which is null if it never was.
            ShowError?.Invoke(ID);
        }
    }
}
