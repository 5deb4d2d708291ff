/*
 * A `TaskModel` with an added `isRun` flag.
 */
namespace DTE.AppCode
{
    public class TaskShowModel: TaskModel
    {
        public bool isRun { get; set; }
     
    }
}
