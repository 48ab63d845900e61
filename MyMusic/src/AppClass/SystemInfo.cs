/*
 * Exposes site settings as read-only properties; each getter reads its own key through
 * ConfigHelper.GetConfigValue on every access, so nothing is cached in the object.
 */
using MyMusic.DBUtility;
using Common;

namespace MyMusic.AppClass
{
    public class SystemInfo
    {
        /// <summary>
        /// Returns a new instance per call; instances hold no state, so every one reads the same
        /// settings.
        /// </summary>
        public static SystemInfo GetSystemInfo()
        {
            SystemInfo nSys = new SystemInfo();
            return nSys;
        }
       public string SiteName
        {
            get { return ConfigHelper.GetConfigValue("SiteName"); }
        }

       public string SiteDomain
       {
           get { return ConfigHelper.GetConfigValue("SiteDomain"); }
       }

       public string SiteStyle
       {
           get { return ConfigHelper.GetConfigValue("SiteStyle"); }
       }

       public string SiteKeyWords
       {
           get { return ConfigHelper.GetConfigValue("SiteKeyWords"); }
       }

       public string LicenceKey
       {
           get { return ConfigHelper.GetConfigValue("LicenceKey"); }
       }

       public string AccessMode
       {
           get { return ConfigHelper.GetConfigValue("AccessMode"); }
       }
    }
}
