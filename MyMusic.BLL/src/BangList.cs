/*
 * Reads one chart by its chart number, serving it from the ASP.NET application cache and loading
 * it through the data layer on a miss.
 */
using System.Web;

namespace MyMusic.BLL
{
    /// <summary>
    /// 业务逻辑类:BangList
    /// </summary>
    public class BangList
    {
        private readonly MyMusic.DAL.BangList dal = new MyMusic.DAL.BangList();

        /// <summary>
        /// 按榜单编号得到一个对象实体，从缓存中
        /// </summary>
        public MyMusic.Model.BangList GetModelByBangListIDCache(int BangListID)
        {
            string CacheKey = "BangListModel-" + BangListID;
            object objModel = HttpRuntime.Cache[CacheKey];
            if (objModel == null)
            {
                objModel = dal.GetModelByBangListID(BangListID);
                // The entry has no expiry, so later table edits aren't seen until the cache drops
                // it; a number with no row caches the DAL's empty entity.
                HttpRuntime.Cache.Insert(CacheKey, objModel);
            }
            return (MyMusic.Model.BangList)objModel;
        }
    }
}
