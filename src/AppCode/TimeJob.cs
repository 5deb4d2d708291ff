using Quartz;
using Quartz.Util;
using System;
using System.Threading.Tasks;

namespace DTE.AppCode
{
    /// <summary>
    /// 定时任务
    /// </summary>
    [DisallowConcurrentExecution]
    public class TimeJob : IJob
    {
        /// <summary>
        /// 任务执行
        /// </summary>
        /// <param name="context"></param>
        public Task Execute(IJobExecutionContext context)
        {
            string guid = (context.JobDetail.JobDataMap as StringKeyDirtyFlagMap).GetString("guid");
            try
            {
                if (AutoRunList.TaskQueue.ContainsKey(guid))
                {

                    foreach (TaskRun item in AutoRunList.TaskQueue[guid])
                    {
                        item.RunningTask();
                    }
                }
            }
            catch (Exception ex)
            {
                JobExecutionException e2 = new JobExecutionException(ex);
                e2.RefireImmediately = true;
                TaskKeyModel msgmodel = new TaskKeyModel(guid, new KeyBoolMsg() { WhereStr = "", Flag = false, Key = "任务级错误", Msg = e2.Message });
                LogHelper.WriteModel(msgmodel);
                throw e2;
            }
            return Task.CompletedTask;
        }
    }

}
