/*
 * Holds one process-wide Quartz scheduler and builds the jobs and triggers that run `TimeJob`.
 * `SetScheduler` must be called before `SetJob`, which does nothing while the static scheduler is
 * still null. `CreateJob` stores the task id under "guid" so `TimeJob` can find its queue.
 * `CreateTrigger` picks a daily cron schedule or a repeating interval from the timer type.
 */
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Specialized;

namespace DTE.AppCode
{ 
    /// <summary>
    /// 任务计划 由TimeJob 类触发
    /// </summary>
    public class QuartzServer
    {
        /// <summary>
        /// This field is static, so every `QuartzServer` instance shares it; each `SetScheduler`
        /// call overwrites it with what the new factory returns.
        /// </summary>
        private static IScheduler _scheduler = null;

        public IScheduler Scheduler { get { return _scheduler; } }

        /// <summary>
        /// 设置任务计划(全局唯一调度器)
        /// </summary>
        /// <param name="ThreadCount">运行线程数，即为最大并发数,一般设置为链路数</param>
        public void SetScheduler(Int32 ThreadCount)
        {
            var properties = new NameValueCollection() {
            { "quartz.threadPool.ThreadCount", ThreadCount.ToString()}//并发数
            };
            // The thread count caps how many jobs can run at the same moment.
            StdSchedulerFactory factory = new StdSchedulerFactory(properties);
            _scheduler = factory.GetScheduler().GetAwaiter().GetResult();
        }
        /// <summary>
        /// 设置 job
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IJobDetail CreateJob(string ID)
        {
            // The job name and group both derive from ID, so each task id maps to exactly one job
            // key.
            return JobBuilder.Create<TimeJob>()
          .UsingJobData("guid", ID)//传参
          .WithIdentity("Job" + ID, "jobGroup" + ID)
          .StoreDurably(true)
          .Build();
        }
        /// <summary>
        /// 设置 触发器
        /// </summary>
        /// <param name="model"></param>
        /// <param name="due">触发的秒数</param>
        /// <param name="fen">触发的分钟，每日</param>
        /// <returns></returns>
        public ITrigger CreateTrigger(ETimerType model, Int32 due, Int32 fen = 0)
        {
            // Only `Hour` gets the daily cron schedule; every other timer type falls through to
            // the repeating interval.
            if (model == ETimerType.Hour)
            {
                // Cron fields are second, minute, hour, day-of-month, month, day-of-week, so `due`
                // is the hour and `fen` the minute here. For example, `due` 8 and `fen` 30 give "0
                // 30 8 ? * *", which fires daily at 08:30:00.
                return TriggerBuilder.Create()
               .StartAt(DateBuilder.EvenSecondDateAfterNow())
               .WithCronSchedule($"0 {fen} {due} ? * *", x => x.WithMisfireHandlingInstructionIgnoreMisfires())
               .Build();
            }
            else
            {
                // Interval 与 OneByOne：按 due 秒循环，直到停止
                return TriggerBuilder.Create()
                .StartAt(DateBuilder.EvenSecondDateAfterNow())
                .WithSimpleSchedule(x => x.WithIntervalInSeconds(due).RepeatForever().WithMisfireHandlingInstructionNextWithExistingCount())
                .Build();
            }


        }
        /// <summary>
        /// 任务计划设置
        /// </summary>
        /// <param name="job"></param>
        /// <param name="trigger"></param>
        public void SetJob(IJobDetail job, ITrigger trigger)
        {
            // Without a prior `SetScheduler` the job is silently left unscheduled.
            if(_scheduler!=null)
            _scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
        }
    }
}
