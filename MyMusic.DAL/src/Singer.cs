/*
 * Turns rows of the Singer table into models, either one row by singer number or every row
 * matching a caller-supplied condition. Both paths share DataRowToModel, so the column mapping
 * lives in one place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MyMusic.DBUtility;

namespace MyMusic.DAL
{
    /// <summary>
    /// 数据访问类:Singer
    /// </summary>
    public class Singer
    {
        /// <summary>
        /// 按歌手编号得到一个对象实体，没有时为空实体
        /// </summary>
        public MyMusic.Model.Singer GetModelBySingerID(int SingerID)
        {
            DataSet ds = DbHelperSQL.Query("select * from [Singer] where SingerID=@SingerID", new SqlParameter("@SingerID", SingerID));
            // A miss returns an empty Singer, not null, so callers can set its SingerType without
            // a check.
            if (ds.Tables[0].Rows.Count == 0)
                return new MyMusic.Model.Singer();
            return DataRowToModel(ds.Tables[0].Rows[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyMusic.Model.Singer> GetModelList(string strWhere)
        {
            List<MyMusic.Model.Singer> list = new List<MyMusic.Model.Singer>();
            // strWhere is appended as SQL text after where, so it must be a complete condition: an
            // empty string leaves a bare where and the query fails, while 1=1 returns every
            // singer. No matching rows gives an empty list.
            foreach (DataRow row in DbHelperSQL.Query("select * from [Singer] where " + strWhere).Tables[0].Rows)
                list.Add(DataRowToModel(row));
            return list;
        }

        /// <summary>
        /// ID is the only column cast without a NULL check. Nullable ints and dates are copied only
        /// when present, and text columns map NULL to null through the as-cast.
        /// </summary>
        private MyMusic.Model.Singer DataRowToModel(DataRow row)
        {
            MyMusic.Model.Singer model = new MyMusic.Model.Singer();
            model.ID = (int)row["ID"];
            if (row["SingerID"] != DBNull.Value) model.SingerID = (int)row["SingerID"];
            model.SingerName = row["SingerName"] as string;
            model.SingerEnName = row["SingerEnName"] as string;
            model.SingerPhoto = row["SingerPhoto"] as string;
            model.DefaultCode = row["DefaultCode"] as string;
            if (row["SingerTypeID"] != DBNull.Value) model.SingerTypeID = (int)row["SingerTypeID"];
            if (row["ShowNum"] != DBNull.Value) model.ShowNum = (int)row["ShowNum"];
            if (row["Buck"] != DBNull.Value) model.Buck = (int)row["Buck"];
            if (row["Hold"] != DBNull.Value) model.Hold = (int)row["Hold"];
            model.Remark = row["Remark"] as string;
            if (row["CreateDate"] != DBNull.Value) model.CreateDate = (DateTime)row["CreateDate"];
            return model;
        }
    }
}
