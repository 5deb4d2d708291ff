/*
 * Outcome holder filled by `SqlAccess.ExecuteNonQuery`: final result and appended error text.
 */
namespace DTE.AppCode
{
    public class TaskLockData
    {
        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
    }
}
