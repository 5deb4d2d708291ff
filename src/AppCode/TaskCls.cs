/*
 * Enumerations for task settings; ESqlType decides whether TaskRun.GetSqlStr emits row INSERTs,
 * row UPDATEs or one MERGE per target.
 */
namespace DTE.AppCode
{
    public enum EAutoRun
    {
        DTE=0,
        ToopTip,
        PreDiaoDu
    }
    public enum ESqlType
    {
        Insert,
        Update,
        Merge
    }
    public enum ETimerType
    {
        OneByOne,
        /// <summary>
        /// 定时器
        /// </summary>
        Interval,
        /// <summary>
        /// 每天整点执行
        /// </summary>
        Hour
    }
    public enum ECmdType
    {
        SQL,
        Proc
    }
}
