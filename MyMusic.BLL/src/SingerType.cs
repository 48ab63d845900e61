/*
 * Reads singer types, caching each single type by number in the application cache; lists are
 * queried fresh on every call and come back ordered by SortNum.
 */
using System.Collections.Generic;
using System.Web;

namespace MyMusic.BLL
{
    /// <summary>
    /// 业务逻辑类:SingerType
    /// </summary>
    public class SingerType
    {
        private readonly MyMusic.DAL.SingerType dal = new MyMusic.DAL.SingerType();

        /// <summary>
        /// 按类型编号得到一个对象实体，从缓存中
        /// </summary>
        public MyMusic.Model.SingerType GetModelByGenCodeCache(int SingerTypeID)
        {
            string CacheKey = "SingerTypeModel-" + SingerTypeID;
            object objModel = HttpRuntime.Cache[CacheKey];
            if (objModel == null)
            {
                objModel = dal.GetModelBySingerTypeID(SingerTypeID);
                // No expiry is set, so a renamed type stays stale until evicted; an unknown number
                // caches an empty entity, because the DAL returns an empty model rather than null,
                // which Insert would reject.
                HttpRuntime.Cache.Insert(CacheKey, objModel);
            }
            return (MyMusic.Model.SingerType)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyMusic.Model.SingerType> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }
    }
}
