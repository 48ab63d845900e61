/*
 * Reads the connection string named ConnectionString from configuration on each access; if that
 * entry is absent, the lookup yields null and this getter throws.
 */
using System.Configuration;

namespace MyMusic.DBUtility
{
    public class PubConstant
    {
        /// <summary>
        /// 获取连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }
    }
}
