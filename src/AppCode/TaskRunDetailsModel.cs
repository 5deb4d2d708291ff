/*
 * Plain record of one task run, with id, task name, time and message all held as strings.
 */
namespace DTE.AppCode
{
    public class TaskRunDetailsModel
    {
        public string ID { get; set; }

        public string TaskName { get; set; }

        public string DoTime { get; set; }

        public string Msg { get; set; }
    }
}
