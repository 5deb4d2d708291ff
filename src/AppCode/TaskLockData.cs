using Newtonsoft.Json;
using Quartz.Util;
using System.Windows.Forms;

namespace DTE.AppCode
{
    public class TaskLockData
    {
        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
    }
}
