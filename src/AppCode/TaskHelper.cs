/*
 * Keeps task definitions as one UTF-8 JSON file per task under the task folder beside the
 * executable. Each file is named from a fixed prefix, the task id and the task name. `GetTaskList`
 * reads every file, skips ones that fail to load, and calls `Update` to rename any file whose name
 * no longer matches its contents. `AddTask` and `Update` write the file, and `Delete` moves it
 * into the `DeleteTask` folder instead of erasing it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DTE.AppCode
{
    public class TaskHelper
    {
        private const string fileKeyName = "Incantation";

        private readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "task");

        private readonly string deletePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeleteTask");

        private string GetFileName(TaskModel model)
        {
            // For example, `TaskId` "3" and `TaskName` "Sync" give `task\Incantation_3_Sync` with
            // no extension.
            return Path.Combine(filePath, fileKeyName + "_" + model.TaskId + "_" + model.TaskName);
        }
        /// <summary>
        /// 获取任务列表
        /// </summary>
        /// <returns></returns>
        public List<TaskModel> GetTaskList()
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
                // Every file in the folder is read, including ones that do not follow the naming
                // pattern.
                FileInfo[] files = directoryInfo.GetFiles();
                List<TaskModel> list = new List<TaskModel>();
                foreach (FileInfo fileInfo in files)
                {
                    // 空的、坏的或编号不是数字的任务文件只跳过它自己，列表按编号排序
                    try
                    {
                        TaskModel item = JsonConvert.DeserializeObject<TaskModel>(File.ReadAllText(fileInfo.FullName, Encoding.UTF8));
                        // The parsed value is discarded. The call only proves `TaskId` is numeric,
                        // so the ordering below cannot throw; a non-numeric id sends the file to
                        // the catch.
                        int.Parse(item.TaskId);
                        // For example, a file named `Incantation_3_Old` whose JSON holds
                        // `TaskName` "New" is deleted and rewritten as `Incantation_3_New`.
                        if (GetFileName(item) != fileInfo.FullName)
                        {
                            Update(item);
                        }
                        list.Add(item);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteErrorMsg("查询任务" + fileInfo.Name, ex);
                    }
                }
                // Ordering is numeric, so "10" follows "9" rather than "1".
                return list.OrderBy(d => int.Parse(d.TaskId)).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("查询任务", ex, true);
                // Returns null when the folder itself cannot be read or created, so callers must
                // handle null.
                return null;
            }
        }
        /// <summary>
        /// 新增任务
        /// </summary>
        /// <param name="model">配置数据</param>
        public void AddTask(TaskModel model)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                var filename = GetFileName(model);
                string wj = JsonConvert.SerializeObject(model);
                // Unlike `Update`, this leaves any older file for the same id under a different
                // name in place.
                File.WriteAllText(filename, wj, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("新增链接", ex, true);

            }
        }

        /// <param name="model">配置数据</param>
        public void Update(TaskModel model)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
                // Removes every current-format file for this id, whatever task name it carries.
                // The next two loops also remove files in two layouts without the separating
                // underscores.
                foreach (FileInfo fileInfo in directoryInfo.GetFiles(fileKeyName + "_" + model.TaskId + "_*.*"))
                {
                    fileInfo.Delete();
                }
                foreach (FileInfo fileInfo in directoryInfo.GetFiles(fileKeyName + model.TaskId + "*.*"))
                {
                    fileInfo.Delete();
                }
                foreach (FileInfo fileInfo in directoryInfo.GetFiles(fileKeyName + model.TaskName + model.TaskId + "*.*"))
                {
                    fileInfo.Delete();
                }
                var filename = GetFileName(model);
                string wj = JsonConvert.SerializeObject(model);
                File.WriteAllText(filename, wj, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("新增任务", ex, true);
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="model"></param>
        public void Delete(TaskModel model)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                if (!Directory.Exists(deletePath))
                {
                    Directory.CreateDirectory(deletePath);
                }
                string fileName = GetFileName(model);
                // The archived name has spaces around the id, for example `Incantation_ 3 _Sync`.
                // An earlier archived copy with the same id and name is deleted first so `Move`
                // does not fail.
                string newfileName = Path.Combine(deletePath, fileKeyName + "_ " + model.TaskId + " _" + model.TaskName);
                if (File.Exists(newfileName))
                {
                    File.Delete(newfileName);
                }
                if (File.Exists(fileName))
                {
                    // Only a file under the current name is moved; a file under a stale name stays
                    // in the task folder.
                    File.Move(fileName, newfileName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorMsg("删除任务", ex, true);
            }
        }
    }
}
