/*
 * Entry point: turns on visual styles, exits with a warning when the registration check fails,
 * runs the log cleanup, then runs the main form.
 */
using DTE.AppCode;
using System;
using System.Windows.Forms;

namespace DTE
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 注册验证，未通过则退出
            if (!new Register().GetReg())
            {
                MessageShow.ShowWarn("软件未注册或注册已过期，请联系管理员！");
                return;
            }
            // 清理三天前的日志
            LogHelper.Delete();
            // The log cleanup and the main form are reached only after the registration check has
            // passed.
            Application.Run(new FrmMain());
        }
    }
}
