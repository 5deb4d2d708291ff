/*
 * Reads, writes and deletes key values in one INI file through the Windows profile-string
 * functions, using the file path fixed at construction for every call.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace DTE.AppCode
{
    /// <summary>
    /// INI配置文件
    /// </summary>
    public class Ini
    {
        /// <summary>
        /// 写文件构造
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// 读文件构造
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">INI文件路径</param>
        public Ini(string path)
        {
            this.sPath = path;
        }
        #endregion
        /// <summary>
        /// 写INI文件
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, this.sPath);
        }
        /// <summary>
        /// 读INI文件
        /// </summary>
        public string ReadValue(string section, string key)
        {
            // Values longer than 254 characters come back truncated, since the Win32 call fills at
            // most this 255-character buffer including its terminator; a missing key yields the
            // empty default.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, this.sPath);
            return temp.ToString();
        }
        /// <summary>
        /// 删除INI键值
        /// </summary>
        public void DeleteKey(string section, string key)
        {
            // A null value makes WritePrivateProfileString remove the key from the section rather
            // than write an empty one.
            WritePrivateProfileString(section, key, null, this.sPath);
        }

        private string sPath;
    }
}
