/*
 * Fetches singers through the data layer. A single singer gets its singer type filled from the
 * cached type lookup, while list results are passed through without it.
 */
using System.Collections.Generic;

namespace MyMusic.BLL
{
    /// <summary>
    /// 业务逻辑类:Singer
    /// </summary>
    public class Singer
    {
        private readonly MyMusic.DAL.Singer dal = new MyMusic.DAL.Singer();

        /// <summary>
        /// 按歌手编号得到一个对象实体（含歌手类型）
        /// </summary>
        public MyMusic.Model.Singer GetModelBySingerID(int SingerID)
        {
            MyMusic.Model.Singer model = dal.GetModelBySingerID(SingerID);
            // A null type number is looked up as 0, and the result is cached under
            // SingerTypeModel-0.
            model.SingerType = new SingerType().GetModelByGenCodeCache(model.SingerTypeID.GetValueOrDefault());
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyMusic.Model.Singer> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }
    }
}
