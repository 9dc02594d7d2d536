/*
 * Keeps the signed-in user's profile, tenant and device addresses in static properties that the
 * whole process shares. It also uses a named system mutex to show whether the same user code has
 * already been locked by another running instance. LockUser stores the mutex handle in a private
 * field, and UnLockUser later releases and clears that same field, so the two calls work as a
 * pair.
 */
using System;
using System.Security.Cryptography;
using System.Threading;

/*
 *  主键类型key 可以为 string 或 int
 *  平台主键   Melvaria  使用字符串
 *  数据库主键 xxxId 使用整数  
*/

namespace Melvaria
{
    public class AppUser
    {
        /// <summary>
        /// 用户对称密钥
        /// </summary>
        public static byte[] Key { get; set; }
        //***********************用户信息*****************************
        //当前用户ID，
        public static int MelvariaID { get; set; }
        //当前用户编码
        public static string Melvaria { get; set; }
        //登录用户名称
        public static string MelvariaName { get; set; }
        //当前用户密码
        public static string Password { get; set; }
        //当前用户类型
        public static int MelvariaType { get; set; }
        //用户连接标识，标记用户个性化连接
        public static string MelvariaSign { get; set; }
        //手机号
        public static string Phone { get; set; }
        //座机号
        public static string Tel { get; set; }
        //邮箱
        public static string EMail { get; set; }
        public static string Logo { get; set; }
        public static string CompanyLogo { get; set; }
        //所属租户ID
        public static int CompanyID { get; set; }
        //所属租户编码
        public static string CompanyMelvaria { get; set; }

        public static string CompanyName { get; set; }
        public static int State { get; set; }              //当前用户状态
        /// <summary>
        /// The part before '@' must equal "admin" exactly, case-sensitively. If MelvariaType is 3
        /// and Melvaria is null, this throws.
        /// </summary>
        public static bool IsAdmin { get { return MelvariaType == 3 && String.CompareOrdinal(Melvaria.Split('@')[0], "admin") == 0; } }

        //***********************设备信息*****************************
        //当前设备IP
        public static string LocalIp { get; set; }
        //当前设备端口号
        public static int LocalPort { get; set; }
        /// <summary>
        /// These hold the network address and port, beside the local pair above; NetAddress holds
        /// the same four values for one endpoint.
        /// </summary>
        public static string NetworkIp { get; set; }
        public static int NetworkPort { get; set; }
        /// <summary>
        /// 对当前用户进行锁定
        /// </summary>
        private static Mutex Mutex = null;
        /// <summary>
        /// Returns true only when this call created the mutex named "Melvaria_" plus the given
        /// code. If the name already exists it returns false but still keeps the handle in the
        /// field. If creation throws, it returns false and leaves the field unchanged.
        /// </summary>
        public static bool LockUser(string melvaria)
        {
            try
            {
                bool newApp;
                // 锁定
                Mutex = new Mutex(false, "Melvaria_" + melvaria, out newApp);
                return newApp;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Releases and then closes the stored handle, ignoring errors from each step, and always
        /// sets the field to null afterwards; with no stored handle it only clears the field.
        /// </summary>
        public static void UnLockUser()
        {
            try
            {
                if (Mutex != null)
                {
                    Mutex.ReleaseMutex();
                }
            }
            catch
            {
            }
            finally
            {
                try
                {
                    if (Mutex != null)
                    {
                        Mutex.Close();
                    }
                }
                catch
                {
                }
                finally
                {
                    Mutex = null;
                }
            }
        }
    }
}
