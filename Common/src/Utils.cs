/*
 * Helpers around the database and the language list: doubling quotes for SQL text literals,
 * deriving a column's next number from its current maximum, and turning a language code into its
 * name through PublicData.LanguagesItem.
 */
using System.Data;
using System.Web.UI.WebControls;
using MyMusic.DBUtility;

namespace Common
{
    public class Utils
    {
        /// <summary>
        /// 过滤SQL字符串中的单引号
        /// </summary>
        public static string ChkSQL(string str)
        {
            if (str == null)
                return "";
            // Each single quote is doubled, so it's becomes it''s; null turns into an empty
            // string.
            return str.Replace("'", "''");
        }

        /// <summary>
        /// 生成编号：该字段的最大值加1，空表为1
        /// </summary>
        public static string GenCode(string tableName, string fieldName)
        {
            DataSet ds = DbHelperSQL.Query("select max(" + fieldName + ") from " + tableName);
            object nMax = ds.Tables[0].Rows[0][0];
            // MAX over an empty table still returns one row holding NULL, so Rows[0] exists; a
            // maximum of 41 gives "42".
            if (nMax == System.DBNull.Value)
                return "1";
            return (System.Convert.ToInt64(nMax) + 1).ToString();
        }

        /// <summary>
        /// 取语言名称
        /// </summary>
        public static string GetLanguage(int nLanguage)
        {
            foreach (ListItem item in PublicData.LanguagesItem)
            {
                // Codes are compared as text, so 3 matches 英语; a code not in the list, such as 9,
                // falls through to 其他.
                if (item.Value == nLanguage.ToString())
                    return item.Text;
            }
            return "其他";
        }
    }
}
