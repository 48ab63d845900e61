/*
 * Loads one song and attaches its singer, which in turn carries its singer type.
 */
namespace MyMusic.BLL
{
    /// <summary>
    /// 业务逻辑类:Music
    /// </summary>
    public class Music
    {
        private readonly MyMusic.DAL.Music dal = new MyMusic.DAL.Music();

        /// <summary>
        /// 按音乐编号得到一个对象实体（含歌手）
        /// </summary>
        public MyMusic.Model.Music GetModelByMusicID(int MusicID)
        {
            MyMusic.Model.Music model = dal.GetModelByMusicID(MusicID);
            // A missing song or singer number becomes 0 here, so the lookup gets the row with
            // SingerID 0, or an empty singer.
            model.Singer = new Singer().GetModelBySingerID(model.SingerID.GetValueOrDefault());
            return model;
        }
    }
}
