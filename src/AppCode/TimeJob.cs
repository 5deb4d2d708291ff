/*
 * Quartz job that calls `RunningTask` on every `TaskRun` queued in `AutoRunList.TaskQueue` under
 * the "guid" id stored by `QuartzServer.CreateJob`. `DisallowConcurrentExecution` keeps a new
 * firing of the same job from overlapping one still running. Any exception is logged against the
 * id and rethrown as a `JobExecutionException` that asks Quartz to refire immediately.
 */
using Quartz;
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
            string guid = context.JobDetail.JobDataMap.GetString("guid");
            try
            {
                // An id with no queue entry does nothing and completes normally.
                if (AutoRunList.TaskQueue.ContainsKey(guid))
                {

                    // An exception from one item skips the remaining items for this firing.
                    foreach (TaskRun item in AutoRunList.TaskQueue[guid])
                    {
                        item.RunningTask();
                    }
                }
            }
            catch (Exception ex)
            {
                JobExecutionException jobException = new JobExecutionException(ex);
                jobException.RefireImmediately = true;
                TaskKeyModel msgmodel = new TaskKeyModel(guid, new KeyBoolMsg() { WhereStr = "", Flag = false, Key = "任务级错误", Msg = jobException.Message });
                LogHelper.WriteModel(msgmodel);
                throw jobException;
            }
            return Task.CompletedTask;
        }
    }

}
