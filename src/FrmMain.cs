/*
 * Launches the program's modules. On load it adds one button per entry from AutoRunList.GetList,
 * except ToopTip, and keeps the link button last. The forms dictionary holds one window per key,
 * so clicking a module button reuses an open window and creates a new one only when none exists or
 * the old one reports IsClosed.
 */
using DTE.AppCode;
using DTE.DiaoDuQianZhi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DTE
{
    /// <summary>
    /// 启动器：每个模块一个按钮，另有链接管理
    /// </summary>
    public partial class FrmMain : Form
    {
        private readonly Dictionary<EAutoRun, HasCloseStateForm> forms = new Dictionary<EAutoRun, HasCloseStateForm>();

        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Dictionary<EAutoRun, string> list = AutoRunList.GetList();
            // 自动执行工具不在本程序中
            list.Remove(EAutoRun.ToopTip);
            foreach (KeyValuePair<EAutoRun, string> item in list)
            {
                Button btn = new Button { Name = "btn" + item.Key, Text = item.Value, Tag = item.Key, Size = new Size(160, 40) };
                btn.Click += new EventHandler(this.btnModule_Click);
                flpMain.Controls.Add(btn);
            }
            // The designer adds btnLink first; moving it to the last index places it after the
            // module buttons in the top-down flow.
            flpMain.Controls.SetChildIndex(btnLink, flpMain.Controls.Count - 1);
        }

        private void btnModule_Click(object sender, EventArgs e)
        {
            // Tag holds the EAutoRun key that was stored when the button was created in
            // FrmMain_Load.
            EAutoRun key = (EAutoRun)((Button)sender).Tag;
            // 窗口已关闭时重新创建，打开中则再次显示
            if (!forms.TryGetValue(key, out HasCloseStateForm form) || form.IsClosed)
            {
                // Only EAutoRun.DTE gets FrmTaskRunQuartz; every other key gets FrmAutoRun. The
                // entry for a closed form is overwritten.
                form = key == EAutoRun.DTE ? new FrmTaskRunQuartz() : new FrmAutoRun();
                forms[key] = form;
                form.Show(this);
                return;
            }
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Show();
            form.Activate();
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            new FrmLinkSetting().ShowDialog(this);
        }
    }
}
