/*
 * Runs SQL against the database named by PubConstant.ConnectionString. Each call makes its own
 * connection, so nothing is shared between calls. ExecuteSql, Query and RunProcedure close theirs
 * through using before returning, and the returned DataSet stays usable afterwards. ExecuteReader
 * leaves its connection open until the caller closes the reader.
 */
using System.Data;
using System.Data.SqlClient;

namespace MyMusic.DBUtility
{
    /// <summary>
    /// 数据访问类
    /// </summary>
    public class DbHelperSQL
    {
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(PubConstant.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(SQLString, connection);
                // With no parameters given, params supplies an empty array, which AddRange
                // accepts; a null array passed explicitly throws.
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                // Returns the rows changed by an insert, update or delete; for other statements it
                // returns -1.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(PubConstant.ConnectionString))
            {
                SqlDataAdapter da = new SqlDataAdapter(SQLString, connection);
                da.SelectCommand.Parameters.AddRange(cmdParms);
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself. The result table is named ds, and
                // callers reach it as Tables[0], which exists even when no row matches.
                da.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行查询语句，返回SqlDataReader（关闭它时连接一并关闭）
        /// </summary>
        public static SqlDataReader ExecuteReader(string strSQL)
        {
            SqlConnection connection = new SqlConnection(PubConstant.ConnectionString);
            SqlCommand cmd = new SqlCommand(strSQL, connection);
            connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (SqlConnection connection = new SqlConnection(PubConstant.ConnectionString))
            {
                SqlDataAdapter da = new SqlDataAdapter(storedProcName, connection);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Unlike the other methods, parameters is not params, so callers must pass an
                // array, which is empty when the procedure takes no parameters.
                da.SelectCommand.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                da.Fill(ds, tableName);
                return ds;
            }
        }
    }
}
