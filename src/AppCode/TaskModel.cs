/*
 * One task definition saved as JSON by `TaskHelper`, which names its file from `TaskId` and
 * `TaskName` and skips any file whose `TaskId` is not an integer.
 */
using System.Collections.Generic;

namespace DTE.AppCode
{
    public class TaskModel
    {
        public string TaskId { get; set; }

        public string TaskName { get; set; }

        public string FromLinkId { get; set; }

        public string FromLinkName { get; set; }

        public string FromSql { get; set; }

        public string FromKey { get; set; }

        public string FromReturnSql { get; set; }

        /// <summary>
        /// These defaults apply when a saved JSON file omits the property.
        /// </summary>
        public ETimerType TimerType { get; set; } = ETimerType.Interval;

        public int TimerInterval { get; set; }

        public string TimerHour { get; set; }

        public int TransCount { get; set; } = 1;

        public List<TaskItem> Tasks { get; set; }
    }
}
