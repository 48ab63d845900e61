/*
 * Reads a value from appSettings by key; a missing key gives null.
 */
using System.Configuration;

namespace MyMusic.DBUtility
{
    public class ConfigHelper
    {
        /// <summary>
        /// 得到AppSettings中的配置字符串信息
        /// </summary>
        public static string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
