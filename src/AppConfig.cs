/*
 * Holds process-wide settings: a product id, a server-or-client flag, the local clock, and a
 * helper that turns an integer IPv4 address into text.
 */
using System;
using System.Net;

namespace Melvaria
{
    /// <summary>
    /// 程序配置
    /// </summary>
    public class AppConfig
    {
        public const string ProductMelvaria = "10000";   //产品标识id
        public static bool IsServer = false;           //服务器端或客户端

        /// <summary>
        /// 返回本地时间
        /// </summary>
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        public static string GetIpString(int address)
        {
            return address == 0 ? null : new IPAddress(address & uint.MaxValue).ToString();
        }
    }
}
