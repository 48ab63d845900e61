/*
 * Maps rows of the SingerType table to models, either one row by type number or a list filtered by
 * a caller condition and sorted, both through the shared DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MyMusic.DBUtility;

namespace MyMusic.DAL
{
    /// <summary>
    /// 数据访问类:SingerType
    /// </summary>
    public class SingerType
    {
        /// <summary>
        /// 按类型编号得到一个对象实体，没有时为空实体
        /// </summary>
        public MyMusic.Model.SingerType GetModelBySingerTypeID(int SingerTypeID)
        {
            DataSet ds = DbHelperSQL.Query("select * from [SingerType] where SingerTypeID=@SingerTypeID", new SqlParameter("@SingerTypeID", SingerTypeID));
            // No match gives an empty SingerType, which the business layer caches like any other
            // result.
            if (ds.Tables[0].Rows.Count == 0)
                return new MyMusic.Model.SingerType();
            return DataRowToModel(ds.Tables[0].Rows[0]);
        }

        /// <summary>
        /// 获得数据列表，按SortNum排序，没有SortNum的排在最后
        /// </summary>
        public List<MyMusic.Model.SingerType> GetModelList(string strWhere)
        {
            List<MyMusic.Model.SingerType> list = new List<MyMusic.Model.SingerType>();
            // The case expression sorts rows that have a SortNum first and NULLs after them, so
            // SortNum values 3, null and 1 come back as 1, 3, null. strWhere must be a complete
            // condition, since it sits between where and order by.
            foreach (DataRow row in DbHelperSQL.Query("select * from [SingerType] where " + strWhere + " order by case when SortNum is null then 1 else 0 end, SortNum").Tables[0].Rows)
                list.Add(DataRowToModel(row));
            return list;
        }

        private MyMusic.Model.SingerType DataRowToModel(DataRow row)
        {
            MyMusic.Model.SingerType model = new MyMusic.Model.SingerType();
            model.ID = (int)row["ID"];
            if (row["SingerTypeID"] != DBNull.Value) model.SingerTypeID = (int)row["SingerTypeID"];
            model.SingerTypeName = row["SingerTypeName"] as string;
            // SortNum stays null on the model when the column is NULL.
            if (row["SortNum"] != DBNull.Value) model.SortNum = (int)row["SortNum"];
            return model;
        }
    }
}
