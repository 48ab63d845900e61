/*
 * Admin page that regenerates static player pages for every music record whose MusicID lies in an
 * entered range, fetching the range page by page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using System.Data.SqlClient;
using MyMusic.DBUtility;
using MyMusic.AppClass;
namespace MyMusic.ManageMent.MakeHtml
{
    public partial class Make_Music : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 按编号范围分页生成播放页
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            int nPageSize = int.Parse(txtPageSize.Text.Trim());
            string nWhere = "MusicID>=" + int.Parse(txtStartID.Text.Trim()) + " and MusicID<=" + int.Parse(txtEndID.Text.Trim());
            int nRecordCount;
            // Starts at 1 so the loop runs at least once; the first paging call replaces
            // nPageCount with the real count, so 250 records at size 100 give 3 pages and an empty
            // range gives 0, which ends the loop. Non-numeric boxes make int.Parse throw.
            int nPageCount = 1;
            CreateHtml ch = new CreateHtml();
            for (int nPage = 1; nPage <= nPageCount; nPage++)
            {
                DataSet ds = Utility.function_PageView("Music", "ID", nPage, nPageSize, "MusicID", "MusicID", nWhere, out nRecordCount, out nPageCount);
                foreach (DataRow row in ds.Tables[0].Rows)
                    ch.MakePlayer((int)row["MusicID"]);
            }
            Response.Write("<script>alert('生成成功');</script>");
        }
    }
}
