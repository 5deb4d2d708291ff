/*
 * Plain data holder for one target of a task; `TaskModel.Tasks` holds a list of these, which
 * `TaskHelper` saves as JSON with the task.
 */
namespace DTE.AppCode
{
    public class TaskItem
    {
        public string ToLinkId { get; set; }

        public string ToLinkName { get; set; }

        public ESqlType ToSqlType { get; set; }

        public string ToTable { get; set; }

        public string FromTableWord { get; set; }

        public string ToTableWord { get; set; }

        public string ToTableKey { get; set; }
        public string FromTableKey { get; set; }
    }
}
