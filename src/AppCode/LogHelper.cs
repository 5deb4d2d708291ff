/*
 * Buffers error messages, tips and per-task error records in three concurrent queues and writes
 * them to text files under a Log folder in the application directory. The public methods only
 * enqueue; three thread-pool timers, created when the class is first used, each take at most one
 * item from their queue per tick and append it to a file, so writes happen off the caller's thread
 * and slightly later. A per-timer flag stops overlapping ticks of the same timer, and one shared
 * lock keeps the three writers from opening files at the same time. Delete prunes files older than
 * three days from the three folders.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace DTE.AppCode
{
    public class LogHelper
    {
        private static readonly object fileLock = new object();
        private static ConcurrentQueue<string> MsgQueue = new ConcurrentQueue<string>();
        private static ConcurrentQueue<string> TipsQueue = new ConcurrentQueue<string>();
        private static ConcurrentQueue<TaskKeyModel> ModelQueue = new ConcurrentQueue<TaskKeyModel>();

        #region 计时器定时写入缓存的log
        /// <summary>
        /// 写Log计时器
        /// </summary>
        private static Timer msgTimer = new Timer(WriteLogMsg, null, 0, 50);
        /// <summary>
        /// Due time 0 and period 50 ms: each timer fires at once and then every 50 ms, taking one
        /// entry per tick, so a queue drains at no more than 20 entries a second. Holding the
        /// timers in static fields keeps them alive for the life of the process.
        /// </summary>
        private static Timer tipsTimer = new Timer(WriteLogTips, null, 0, 50);
        private static Timer modelTimer = new Timer(WriteLogModel, null, 0, 50);
        /// <summary>
        /// Set to 1 while a callback runs; Interlocked.Exchange returns the old value, so a tick
        /// that finds 1 returns at once instead of running alongside the previous one.
        /// </summary>
        private static int flagError = 0;
        private static int flagTips = 0;
        private static int flagModel = 0;
        /// <summary>
        /// 定时写入文件
        /// </summary>
        private static void WriteLogMsg(object b)
        {
            if (Interlocked.Exchange(ref flagError, 1) == 1)
                return;
            try
            {
                // An empty queue leaves item null, which the whitespace check skips; an item taken
                // here and then lost to a write error is not queued again.
                MsgQueue.TryDequeue(out string item);
                if (!string.IsNullOrWhiteSpace(item))
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    // One file per hour: the name uses the yyyy-MM-dd HH pattern, which Delete
                    // parses back by appending :00:00.
                    path = Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd HH") + ".txt");
                    // The same lock guards all three writers, so only one log file is open for
                    // appending at any moment.
                    lock (fileLock)
                    {
                        FileStream fileStream = new FileStream(path, FileMode.Append);
                        StreamWriter streamWriter = new StreamWriter(fileStream);
                        streamWriter.WriteLine(item);
                        streamWriter.Close();
                        fileStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
            // Cleared after the catch as well, so a failed write does not block later ticks.
            Interlocked.Exchange(ref flagError, 0);
        }

        private static void WriteLogTips(object b)
        {
            if (Interlocked.Exchange(ref flagTips, 1) == 1)
                return;
            try
            {
                TipsQueue.TryDequeue(out string item);
                if (!string.IsNullOrWhiteSpace(item))
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "tips");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    path = Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd HH") + ".txt");
                    lock (fileLock)
                    {
                        FileStream fileStream = new FileStream(path, FileMode.Append);
                        StreamWriter streamWriter = new StreamWriter(fileStream);
                        streamWriter.WriteLine(item);
                        streamWriter.Close();
                        fileStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
            //执行完毕标记可执行
            Interlocked.Exchange(ref flagTips, 0);
        }
        private static void WriteLogModel(object b)
        {
            if (Interlocked.Exchange(ref flagModel, 1) == 1)
                return;
            try
            {
                ModelQueue.TryDequeue(out TaskKeyModel item);
                if (item != null)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Error");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    // The Error folder gets one file per task key per day. Delete takes the date
                    // from the text after the last '_'.
                    path = Path.Combine(path, item.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                    lock (fileLock)
                    {
                        FileStream fileStream = new FileStream(path, FileMode.Append);
                        StreamWriter streamWriter = new StreamWriter(fileStream);
                        // The record lists the inner model's Key and the task key, then the run
                        // condition and the message; a null Model throws here and is reported
                        // through the catch.
                        var msg = $"{item.Model.Key}    {item.Key}\r\n运行条件：{item.Model.WhereStr}\r\n提示信息：{item.Model.Msg}";
                        streamWriter.WriteLine(msg);
                        streamWriter.Close();
                        fileStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
            Interlocked.Exchange(ref flagModel, 0);
        }
        #endregion


        #region 写入错误Log  

        /// <summary>
        /// 写入Msg
        /// </summary>
        /// <param name="errorTitle">出错模块</param>
        /// <param name="se">异常</param>
        public static void WriteErrorMsg(string errorTitle, Exception se)
        {
            // Only formats and enqueues; the file write happens on a later msgTimer tick, so the
            // message reaches disk shortly after this returns.
            string msg = string.Format("=====================================\r\n出错时间：{0}\r\n出错模块是：{1}\r\n错误提示：{2}\r\n堆栈信息：{3}", DateTime.Now, errorTitle, se.Message, se.StackTrace);
            MsgQueue.Enqueue(msg);
        }
        public static void WriteErrorMsg(string errorTitle, Exception se, bool isShowLater)
        {
            WriteErrorMsg(errorTitle, se);

            // The warning is shown right away, regardless of when the queued entry is written.
            if (isShowLater)
            {
                MessageShow.ShowWarn(errorTitle + "发生异常：" + se.Message);
            }
        }
        /// <summary>
        /// Records go to Log/Error in a file named from model.Key, one per key per day; the write
        /// happens on a later modelTimer tick.
        /// </summary>
        public static void WriteModel(TaskKeyModel model)
        {
            ModelQueue.Enqueue(model);
        }
        #endregion

        #region 写入错误Tips
        /// <summary>
        /// 写入提示
        /// </summary>
        /// <param name="tips">提示信息</param>
        /// <param name="txt">提示内容</param>
        public static void WriteTips(string tips, string txt)
        {
            // Same layout as the error messages, written under Log/tips with the hourly file
            // naming.
            string msg = string.Format("=====================================\r\n记录时间：{0}\r\n提示信息：{1}\r\n提示内容：{2}", DateTime.Now, tips, txt);
            TipsQueue.Enqueue(msg);
        }
        #endregion





        /// <summary>
        /// 删除多余log文件
        /// </summary>
        public static void Delete()
        {
            try
            {
                // The cutoff is now minus three days, time of day included: run at 15:00, an
                // hourly file from three days earlier is deleted for hours 00 to 15 and kept for
                // 16 to 23, and a daily Error file from that day, parsed as midnight, is deleted.
                var now = DateTime.Now.AddDays(-3);


                string tips = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "tips");
                if (Directory.Exists(tips))
                {
                    var dir = new DirectoryInfo(tips);
                    FileInfo[] fileInfos = dir.GetFiles();//获取所有文件名
                    foreach (var thisFile in fileInfos)
                    {
                        // Hourly names contain a space and need :00:00 appended to parse; names
                        // without one are parsed as a plain date.
                        if (thisFile.Name.Contains(" "))
                        {
                            // A name that does not parse throws, and the outer catch then ends the
                            // whole cleanup, leaving the remaining files and folders unchecked.
                            if (DateTime.Parse(thisFile.Name.Replace(".txt", "") + ":00:00") <= now)
                                thisFile.Delete(); //删除早于设定日期的文件   
                        }
                        else
                        {
                            if (DateTime.Parse(thisFile.Name.Replace(".txt", "")) <= now)
                                thisFile.Delete(); //删除早于设定日期的文件   
                        }
                    }
                }


                string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                if (Directory.Exists(log))
                {
                    var dir = new DirectoryInfo(log);
                    // GetFiles is not recursive, so only files directly in Log are checked here;
                    // the tips and Error subfolders are handled by their own loops.
                    FileInfo[] fileInfos = dir.GetFiles();//获取所有文件名
                    foreach (var thisFile in fileInfos)
                    {
                        if (thisFile.Name.Contains(" "))
                        {
                            if (DateTime.Parse(thisFile.Name.Replace(".txt", "") + ":00:00") <= now)
                                thisFile.Delete(); //删除早于设定日期的文件   
                        }
                        else
                        {
                            if (DateTime.Parse(thisFile.Name.Replace(".txt", "")) <= now)
                                thisFile.Delete(); //删除早于设定日期的文件   
                        }
                    }
                }

                string modelPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "Error");
                if (Directory.Exists(modelPath))
                {
                    var dir = new DirectoryInfo(modelPath);
                    FileInfo[] fileInfos = dir.GetFiles();//获取所有文件名
                    foreach (var thisFile in fileInfos)
                    {
                        // The date is the part after the last '_', since a key may hold '_' too.
                        string[] fileName = thisFile.Name.Split('_');
                        if (DateTime.Parse(fileName[fileName.Length - 1].Replace(".txt", "")) <= now)
                            thisFile.Delete(); //删除早于设定日期的文件   
                    }
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn(ex.Message);
            }
        }
    }
}
