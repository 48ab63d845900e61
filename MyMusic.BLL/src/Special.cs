/*
 * Album business layer: writes go straight to the data layer, and both reads pick one row by a
 * chosen column, then attach the singer and, through it, the singer type.
 */
namespace MyMusic.BLL
{
    /// <summary>
    /// 业务逻辑类:Special
    /// </summary>
    public class Special
    {
        private readonly MyMusic.DAL.Special dal = new MyMusic.DAL.Special();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MyMusic.Model.Special model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(MyMusic.Model.Special model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 按ID得到一个对象实体（含歌手）
        /// </summary>
        public MyMusic.Model.Special GetModel(int ID)
        {
            // The column name becomes part of the SQL text, while the value is sent as a
            // parameter.
            return FillSinger(dal.GetModel("ID", ID));
        }

        /// <summary>
        /// 按专辑编号得到一个对象实体（含歌手）
        /// </summary>
        public MyMusic.Model.Special GetModelBySpecialID(int SpecialID)
        {
            return FillSinger(dal.GetModel("SpecialID", SpecialID));
        }

        /// <summary>
        /// This also runs for empty entities: with no SingerID it looks up singer 0, and the result
        /// replaces the model's default empty Singer.
        /// </summary>
        private MyMusic.Model.Special FillSinger(MyMusic.Model.Special model)
        {
            model.Singer = new Singer().GetModelBySingerID(model.SingerID.GetValueOrDefault());
            return model;
        }
    }
}
