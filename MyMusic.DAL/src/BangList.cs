/*
 * Maps one row of the BangList table, picked by its chart number through a parameterised query,
 * onto a model. Nullable columns are copied only when not NULL, so a NULL leaves the model's
 * default in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyMusic.DBUtility;

namespace MyMusic.DAL
{
    /// <summary>
    /// 数据访问类:BangList
    /// </summary>
    public class BangList
    {
        /// <summary>
        /// 按榜单编号得到一个对象实体，没有时为空实体
        /// </summary>
        public MyMusic.Model.BangList GetModelByBangListID(int BangListID)
        {
            DataSet ds = DbHelperSQL.Query("select * from [BangList] where BangListID=@BangListID", new SqlParameter("@BangListID", BangListID));
            // Fill still creates the table when nothing matches, so Tables[0] exists and only the
            // row count reveals a miss.
            if (ds.Tables[0].Rows.Count == 0)
                return new MyMusic.Model.BangList();
            DataRow row = ds.Tables[0].Rows[0];
            MyMusic.Model.BangList model = new MyMusic.Model.BangList();
            // ID is cast without a NULL check, so a NULL or non-int value throws
            // InvalidCastException.
            model.ID = (int)row["ID"];
            if (row["BangListID"] != DBNull.Value) model.BangListID = (int)row["BangListID"];
            model.BangListName = row["BangListName"] as string;
            if (row["InTop"] != DBNull.Value) model.InTop = (bool)row["InTop"];
            if (row["CreateDate"] != DBNull.Value) model.CreateDate = (DateTime)row["CreateDate"];
            return model;
        }
    }
}
