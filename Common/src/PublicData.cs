/*
 * Supplies fixed option lists for the pages: initial-letter buckets and language codes with their
 * Chinese names. Both properties build a fresh list on each read, so a caller can add to or
 * reorder its copy without affecting the next reader.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace Common
{
    /// <summary>
    /// 公共数据
    /// </summary>
    public class PublicData
    {
        public PublicData()
        {
        }

        /// <summary>
        /// 首字母列表
        /// </summary>
        public static List<string> DefaultCodeItem
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("0-9");
                // Adds the 26 letters A to Z, so with the first and last entries the list always
                // has 28 items.
                for (char c = 'A'; c <= 'Z'; c++)
                    list.Add(c.ToString());
                list.Add("其他");
                return list;
            }
        }

        /// <summary>
        /// 语言列表
        /// </summary>
        public static List<ListItem> LanguagesItem
        {
            get
            {
                List<ListItem> list = new List<ListItem>();
                list.Add(new ListItem("国语", "1"));
                list.Add(new ListItem("粤语", "2"));
                list.Add(new ListItem("英语", "3"));
                list.Add(new ListItem("日语", "4"));
                list.Add(new ListItem("韩语", "5"));
                list.Add(new ListItem("其他", "0"));
                return list;
            }
        }
    }
}
