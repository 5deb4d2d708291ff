using System;
using System.IO;
using System.Text;

namespace DTE.AppCode
{
    public class EncryptionDecryption
    {
        public static string encode(string str)
        {
            var bytes = Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(bytes);
        }
        public static string getPwd()
        {
            Ini Ini = new Ini(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "cb_habit.ini"));
            var jm= Ini.ReadValue("setting", "is_jm");
            var pwd = Ini.ReadValue("setting", "pwd");
            if (jm == "是")
            {
                return decode(pwd);
            }
            else
            {
                Ini.Writue("setting", "is_jm", "是");
                Ini.Writue("setting", "pwd",encode( pwd));
                return pwd;
            }
        }
        public static string decode(string str)
        {
            byte[] outputb =Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(outputb);
        }
    }
}
