/*
 * Keeps the `pwd` value in `ini/cb_habit.ini` in Base64 form. `getPwd` returns the plain text
 * either way. On a read where `is_jm` does not yet hold the marker value, it rewrites `pwd` as
 * Base64 and sets the marker, so later reads decode it.
 */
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
            Ini ini = new Ini(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "cb_habit.ini"));
            var jm = ini.ReadValue("setting", "is_jm");
            var pwd = ini.ReadValue("setting", "pwd");
            if (jm == "是")
            {
                return decode(pwd);
            }
            else
            {
                ini.WriteValue("setting", "is_jm", "是");
                ini.WriteValue("setting", "pwd", encode(pwd));
                return pwd;
            }
        }
        public static string decode(string str)
        {
            // Input that is not valid Base64 throws `FormatException` here.
            byte[] outputb =Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(outputb);
        }
    }
}
