/*
 * Holds process-wide static state: a cancellation token, a queue of task messages, and a map from
 * a string key to the task runs currently executing. GetList gives a display label for each listed
 * EAutoRun value.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DTE.AppCode
{
    public class AutoRunList
    {
        public static CancellationToken token;

        public static ConcurrentQueue<TaskKeyModel> TipsQueue = new ConcurrentQueue<TaskKeyModel>();           //任务提示信息

        public static Dictionary<EAutoRun, string> GetList()
        {
            return new Dictionary<EAutoRun, string>
            {
                { EAutoRun.DTE,"数据传输精灵"},
                { EAutoRun.PreDiaoDu,"自动记账" },
                { EAutoRun.ToopTip,"自动执行工具" },
            };
        }

        public static ConcurrentDictionary<string, List<TaskRun>> TaskQueue = new ConcurrentDictionary<string, List<TaskRun>>();   //当前执行任务
    }
}
