/*
 * Asks a registration server whether this installation is registered. `GetReg` sends a
 * pipe-separated request over TCP to the IP and port in the `RegisiterIp` section of
 * `FrmTaskRunQuartz.Ini`. It decrypts the Base64 DES reply with a fixed key and IV and reads the
 * seventh field as a bool. Connection and decryption failures come back as an empty string, which
 * `GetReg` reports as false.
 */
using Quartz.Util;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace DTE.AppCode
{
    class Register
    {

        internal bool GetReg()
        {
            // The request carries the local date in yyyy-MM-dd form between fixed tokens.
            var dd = SendSocketClient("GetRegStr|" + DateTime.Now.ToString("yyyy-MM-dd") + "|1.0|HCGJ");
            dd = DesDecrypt(dd, "DES_KEY_PLACEHOLDER");
            // Index 6 is the seventh field. The reply must have at least seven fields, and that
            // field must be "True" or "False" for `bool.Parse`.
            return string.IsNullOrEmpty(dd) ? false : bool.Parse(dd.Split('|')[6]);
        }
        /// <summary>
        /// The event is shared by all calls: it is reset at the start of each send and set by the
        /// connect callback, so `WaitOne` can bound the connect time.
        /// </summary>
        private static readonly ManualResetEvent TimeoutObject = new ManualResetEvent(false);
        private static byte[] IV = new byte[]
        {
            19,
            52,
            86,
            120,
            144,
            171,
            205,
            227
        };

        private static string SendSocketClient(string rData)
        {
            try
            {
                TimeoutObject.Reset();
                // The IP must be a literal IPv4 address and the port an integer; parse failures
                // land in the catch and return "".
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(FrmTaskRunQuartz.Ini.ReadValue("RegisiterIp", "IP")), int.Parse(FrmTaskRunQuartz.Ini.ReadValue("RegisiterIp", "Port")));
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.BeginConnect(remoteEP, delegate (IAsyncResult a)
                {
                    TimeoutObject.Set();
                }, socket);
                // Waits up to 1000 ms. The callback fires whether the connect succeeds or fails,
                // hence the `Connected` check.
                if (TimeoutObject.WaitOne(1000, false))
                {
                    if (socket.Connected)
                    {
                        byte[] bytes = Encoding.Unicode.GetBytes(rData);
                        if (socket != null)
                        {
                            socket.Send(bytes);
                        }
                        // A single `Receive` into 1024 bytes holds at most 512 UTF-16 characters;
                        // anything longer, or split across packets, is cut off.
                        byte[] array = new byte[1024];
                        socket.Receive(array);
                        // `Replace` strips the zero bytes left in the unused part of the buffer.
                        string result = Encoding.Unicode.GetString(array).Replace("\0", "");
                        socket.Close();
                        return result;
                    }
                    return "";
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        private static string DesDecrypt(string strText, string sDecrKey)
        {
            try
            {
                byte[] array = Convert.FromBase64String(strText);
                // Only the first 8 characters of the key are used; a shorter key throws and
                // returns "".
                byte[] rgbKey = Encoding.UTF8.GetBytes(sDecrKey.Substring(0, 8));
                DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateDecryptor(rgbKey, IV), CryptoStreamMode.Write);
                cryptoStream.Write(array, 0, array.Length);
                cryptoStream.FlushFinalBlock();
                // The decrypted bytes are read as UTF-8.
                return Encoding.UTF8.GetString(memoryStream.ToArray(), 0, memoryStream.ToArray().Length);
            }
            catch
            {
                return "";
            }
        }
    }
}
