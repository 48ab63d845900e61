/*
 * Reads and writes rows of the Special table. Add and Update share one parameter builder that
 * turns every model property into a SqlParameter and sends null properties as SQL NULL, while
 * GetModel picks one row by a named column and copies it back onto a model. Each write returns the
 * affected row count from ExecuteNonQuery, so 0 from Update or Delete means no row had that ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyMusic.DBUtility;

namespace MyMusic.DAL
{
    /// <summary>
    /// 数据访问类:Special
    /// </summary>
    public class Special
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MyMusic.Model.Special model)
        {
            // ID is left out of the column list, so the @ID parameter built by Parameters goes
            // unused in this statement.
            return DbHelperSQL.ExecuteSql("insert into [Special](SpecialID,SpecialName,SpecialPhoto,SpecialStyle,SingerID,SingerTypeID,IssuingDate,Issue,ShowNum,Remark,Language,CreateDate)"
                + " values (@SpecialID,@SpecialName,@SpecialPhoto,@SpecialStyle,@SingerID,@SingerTypeID,@IssuingDate,@Issue,@ShowNum,@Remark,@Language,@CreateDate)", Parameters(model));
        }

        /// <summary>
        /// 更新一条数据（点击数和创建时间不变）
        /// </summary>
        public int Update(MyMusic.Model.Special model)
        {
            // Rows are matched on ID, not SpecialID, so the model must carry the ID that GetModel
            // read back; a fresh model has ID 0 and matches only a row whose ID is 0.
            return DbHelperSQL.ExecuteSql("update [Special] set SpecialID=@SpecialID,SpecialName=@SpecialName,SpecialPhoto=@SpecialPhoto,SpecialStyle=@SpecialStyle,SingerID=@SingerID,"
                + "SingerTypeID=@SingerTypeID,IssuingDate=@IssuingDate,Issue=@Issue,Remark=@Remark,Language=@Language where ID=@ID", Parameters(model));
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int ID)
        {
            return DbHelperSQL.ExecuteSql("delete from [Special] where ID=@ID", new SqlParameter("@ID", ID));
        }

        /// <summary>
        /// 按字段值得到一个对象实体，没有时为空实体
        /// </summary>
        public MyMusic.Model.Special GetModel(string fieldName, int value)
        {
            // fieldName is written into the SQL text while the value is a parameter, so fieldName
            // must name an existing column such as ID or SpecialID; when several rows match, only
            // the first is mapped.
            DataSet ds = DbHelperSQL.Query("select * from [Special] where " + fieldName + "=@value", new SqlParameter("@value", value));
            // Fill creates the table even when nothing matches, so the row count decides between
            // the mapped row and an empty model.
            if (ds.Tables[0].Rows.Count == 0)
                return new MyMusic.Model.Special();
            DataRow row = ds.Tables[0].Rows[0];
            MyMusic.Model.Special model = new MyMusic.Model.Special();
            // ID is cast without a NULL check, unlike the nullable columns below it.
            model.ID = (int)row["ID"];
            if (row["SpecialID"] != DBNull.Value) model.SpecialID = (int)row["SpecialID"];
            model.SpecialName = row["SpecialName"] as string;
            model.SpecialPhoto = row["SpecialPhoto"] as string;
            model.SpecialStyle = row["SpecialStyle"] as string;
            if (row["SingerID"] != DBNull.Value) model.SingerID = (int)row["SingerID"];
            if (row["SingerTypeID"] != DBNull.Value) model.SingerTypeID = (int)row["SingerTypeID"];
            if (row["IssuingDate"] != DBNull.Value) model.IssuingDate = (DateTime)row["IssuingDate"];
            model.Issue = row["Issue"] as string;
            if (row["ShowNum"] != DBNull.Value) model.ShowNum = (int)row["ShowNum"];
            model.Remark = row["Remark"] as string;
            if (row["Language"] != DBNull.Value) model.Language = (int)row["Language"];
            if (row["CreateDate"] != DBNull.Value) model.CreateDate = (DateTime)row["CreateDate"];
            return model;
        }

        /// <summary>
        /// Builds a fresh array on each call because a SqlParameter can belong to only one
        /// command's collection. A boxed null Nullable or a null string is null, and the ?? swaps
        /// it for DBNull.Value, because a parameter whose value is null counts as not supplied and
        /// the command fails; DBNull is sent as SQL NULL.
        /// </summary>
        private SqlParameter[] Parameters(MyMusic.Model.Special model)
        {
            return new SqlParameter[] {
                new SqlParameter("@ID", model.ID),
                new SqlParameter("@SpecialID", (object)model.SpecialID ?? DBNull.Value),
                new SqlParameter("@SpecialName", (object)model.SpecialName ?? DBNull.Value),
                new SqlParameter("@SpecialPhoto", (object)model.SpecialPhoto ?? DBNull.Value),
                new SqlParameter("@SpecialStyle", (object)model.SpecialStyle ?? DBNull.Value),
                new SqlParameter("@SingerID", (object)model.SingerID ?? DBNull.Value),
                new SqlParameter("@SingerTypeID", (object)model.SingerTypeID ?? DBNull.Value),
                new SqlParameter("@IssuingDate", (object)model.IssuingDate ?? DBNull.Value),
                new SqlParameter("@Issue", (object)model.Issue ?? DBNull.Value),
                new SqlParameter("@ShowNum", (object)model.ShowNum ?? DBNull.Value),
                new SqlParameter("@Remark", (object)model.Remark ?? DBNull.Value),
                new SqlParameter("@Language", (object)model.Language ?? DBNull.Value),
                new SqlParameter("@CreateDate", (object)model.CreateDate ?? DBNull.Value) };
        }
    }
}
