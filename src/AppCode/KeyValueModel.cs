namespace DTE.AppCode
{
    public class KeyValueModel
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public KeyValueModel()
        {

        }

        public KeyValueModel(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }

    public class KeyBoolMsg
    {

        public string Key { get; set; }

        public string Msg { get; set; }
        public bool Flag { get; set; }

        /// <summary>
        /// Only the task log in LogHelper.WriteModel reads this; neither constructor sets it.
        /// </summary>
        public string WhereStr { get; set; }

        public KeyBoolMsg()
        {

        }
        /// <summary>
        /// 任务是否完成
        /// </summary>
        /// <param name="key">任务标识</param>
        /// <param name="msg">任务提示</param>
        /// <param name="flag">任务状态</param>
        public KeyBoolMsg(string msg, bool flag, string key)
        {
            Key = key;
            Msg = msg;
            Flag = flag;
        }
        /// <summary>
        /// 任务是否完成
        /// </summary>
        /// <param name="key">任务标识</param>
        /// <param name="msg">任务提示</param>
        /// <param name="flag">任务状态</param>
        public void SetKeyBoolMsg(string msg, bool flag, string key)
        {
            Key = key;
            Msg = msg;
            Flag = flag;
        }
        /// <summary>
        /// Leaves Key and WhereStr as they were, so a reused instance keeps its earlier task key.
        /// </summary>
        public void SetBoolMsg(string msg, bool flag)
        {
            Msg = msg;
            Flag = flag;
        }
    }

    /// <summary>
    /// Key names the error log file (Key_yyyy-MM-dd.txt), so it must be legal in a file name.
    /// </summary>
    public class TaskKeyModel
    {

        public string Key { get; set; }

        public KeyBoolMsg Model { get; set; }

        public TaskKeyModel(string key, KeyBoolMsg model)
        {
            Key = key;
            Model = model;
        }
    }

    public class TaskTips
    {
        public string DoTime { get; set; }
        public string Msg { get; set; }
        public int Error { get; set; }
    }
}
