/*
 * Loads one song row by its song number with a parameterised query and copies every column onto a
 * Music model. Integer, bit and date columns are copied only when not NULL, and text columns go
 * through as-casts, so NULL becomes null. A number with no row gives a new empty model rather than
 * null, which the business layer relies on when it next reads SingerID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyMusic.DBUtility;

namespace MyMusic.DAL
{
    /// <summary>
    /// 数据访问类:Music
    /// </summary>
    public class Music
    {
        /// <summary>
        /// 按音乐编号得到一个对象实体，没有时为空实体
        /// </summary>
        public MyMusic.Model.Music GetModelByMusicID(int MusicID)
        {
            // Only the first row is used, so duplicate song numbers return whichever row the
            // database sends first.
            DataSet ds = DbHelperSQL.Query("select * from [Music] where MusicID=@MusicID", new SqlParameter("@MusicID", MusicID));
            if (ds.Tables[0].Rows.Count == 0)
                return new MyMusic.Model.Music();
            DataRow row = ds.Tables[0].Rows[0];
            MyMusic.Model.Music model = new MyMusic.Model.Music();
            model.ID = (int)row["ID"];
            if (row["MusicID"] != DBNull.Value) model.MusicID = (int)row["MusicID"];
            // The as-cast turns DBNull into null, so text columns need no NULL check.
            model.MusicName = row["MusicName"] as string;
            model.PinYinName = row["PinYinName"] as string;
            model.DefaultCode = row["DefaultCode"] as string;
            if (row["HostID"] != DBNull.Value) model.HostID = (int)row["HostID"];
            model.CodeType = row["CodeType"] as string;
            model.FileName = row["FileName"] as string;
            if (row["SingerID"] != DBNull.Value) model.SingerID = (int)row["SingerID"];
            if (row["SpecialID"] != DBNull.Value) model.SpecialID = (int)row["SpecialID"];
            if (row["Language"] != DBNull.Value) model.Language = (int)row["Language"];
            if (row["ShowNum"] != DBNull.Value) model.ShowNum = (int)row["ShowNum"];
            model.PlayUrl = row["PlayUrl"] as string;
            model.LrcContent = row["LrcContent"] as string;
            model.TextContent = row["TextContent"] as string;
            // IsLocal is cast to bool, which matches a SQL bit column; any other column type
            // throws on the cast.
            if (row["IsLocal"] != DBNull.Value) model.IsLocal = (bool)row["IsLocal"];
            if (row["CreateDate"] != DBNull.Value) model.CreateDate = (DateTime)row["CreateDate"];
            return model;
        }
    }
}
