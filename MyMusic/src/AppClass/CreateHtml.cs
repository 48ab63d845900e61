/*
 * Generates static HTML pages by merging NVelocity templates with one record each and writing the
 * result under the site root. One VelocityContext lives as long as the instance: the constructor
 * seeds it with PublicData and SystemInfo, and each Make method adds its record under a fixed key,
 * then calls Utility.TempMerge and Utility.WriteTextFile. Keys put by earlier calls stay in the
 * context, so later templates on a reused instance also see earlier records, while a loop over
 * records of one kind simply overwrites its key each time. Each Make method needs a live
 * HttpContext, since output folders come from Server.MapPath.
 */
using System.Linq;
using System.Web;
using NVelocity.Context;
using NVelocity;
using MyMusic.Model;
using Common;
using MyMusic.BLL;

namespace MyMusic.AppClass
{
    public class CreateHtml
    {
        /// <summary>
        /// Shared by all Make methods on this instance and never cleared.
        /// </summary>
        private IContext context = new VelocityContext();
        public CreateHtml()
        {
            context.Put("PublicData", new Common.PublicData());
            context.Put("SystemInfo", SystemInfo.GetSystemInfo());
        }

        /// <summary>
        /// Writes the page for one singer type to /Artist/St-{SingerTypeID}.html from the template
        /// /Artist/index.html, with the default-code list also placed in the context.
        /// </summary>
        public void MakeSingerList(int nSingerTypeID)
        {
            context.Put("DefaultCodeList", PublicData.DefaultCodeItem);

            MyMusic.BLL.SingerType sBll = new MyMusic.BLL.SingerType();
            MyMusic.Model.SingerType sModel = sBll.GetModelByGenCodeCache(nSingerTypeID);
            string nFileName = "";

            System.Text.StringBuilder nHTMLFiles = new System.Text.StringBuilder();
            nHTMLFiles.Append("已生成文件列表如下：<br>");

            context.Put("SingerType", sModel);
            nFileName = "St-" + sModel.SingerTypeID + ".html";
            Utility.WriteTextFile(HttpContext.Current.Server.MapPath("/Artist"), nFileName, Utility.TempMerge(context, "/Artist/index.html"));
            nHTMLFiles.Append("<a href=\"/Artist/" + nFileName + "\" target=\"_blank\">/Artist/" + nFileName + "</a><br>");
        }

        /// <summary>
        /// Writes one singer's page into a folder named by the singer type: SingerTypeID 3 and
        /// SingerID 120 give /Artist/3/120.html, rendered from /Artist/singer.html.
        /// </summary>
        public void MakeSinger(int nSingerID)
        {
            MyMusic.BLL.Singer sBll = new MyMusic.BLL.Singer();
            MyMusic.Model.Singer sModel = sBll.GetModelBySingerID(nSingerID);
            string nFileName = "";

            System.Text.StringBuilder nHTMLFiles = new System.Text.StringBuilder();
            nHTMLFiles.Append("已生成文件列表如下：<br>");

            context.Put("Singer", sModel);
            nFileName = sModel.SingerID + ".html";
            Utility.WriteTextFile(HttpContext.Current.Server.MapPath("/Artist/" + sModel.SingerTypeID), nFileName, Utility.TempMerge(context, "/Artist/singer.html"));
            nHTMLFiles.Append("<a href=\"/Artist/" + sModel.SingerTypeID + "/" + nFileName + "\" target=\"_blank\">/Artist/" + sModel.SingerTypeID + "/" + nFileName + "</a><br>");
        }

        /// <summary>
        /// Album pages are grouped by singer, not by type: SingerID 120 and SpecialID 45 give
        /// /Artist/Album/120/45.html.
        /// </summary>
        public void MakeSpecial(int nSpecialID)
        {
            MyMusic.BLL.Special spBll = new MyMusic.BLL.Special();
            MyMusic.Model.Special spModel = spBll.GetModelBySpecialID(nSpecialID);
            string nFileName = "";

            System.Text.StringBuilder nHTMLFiles = new System.Text.StringBuilder();
            nHTMLFiles.Append("已生成文件列表如下：<br>");

            context.Put("Special", spModel);
            nFileName = spModel.SpecialID + ".html";
            Utility.WriteTextFile(HttpContext.Current.Server.MapPath("/Artist/Album/" + spModel.SingerID), nFileName, Utility.TempMerge(context, "/Artist/Album/special.html"));
            nHTMLFiles.Append("<a href=\"/Artist/Album/" + spModel.SingerID + "/" + nFileName + "\" target=\"_blank\">/Artist/Album/" + spModel.SingerID + "/" + nFileName + "</a><br>");
        }

        /// <summary>
        /// Player pages for one music record go to /Player/{SingerID}/{MusicID}.html, rendered from
        /// /Player/player.html.
        /// </summary>
        public void MakePlayer(int nMusicID)
        {
            MyMusic.BLL.Music mBll = new MyMusic.BLL.Music();
            MyMusic.Model.Music mModel = mBll.GetModelByMusicID(nMusicID);
            string nFileName = "";

            System.Text.StringBuilder nHTMLFiles = new System.Text.StringBuilder();
            nHTMLFiles.Append("已生成文件列表如下：<br>");

            context.Put("Music", mModel);
            nFileName = mModel.MusicID + ".html";
            Utility.WriteTextFile(HttpContext.Current.Server.MapPath("/Player/" + mModel.SingerID), nFileName, Utility.TempMerge(context, "/Player/player.html"));
            nHTMLFiles.Append("<a href=\"/Player/" + mModel.SingerID + "/" + nFileName + "\" target=\"_blank\">/Player/" + mModel.SingerID + "/" + nFileName + "</a><br>");
        }

        /// <summary>
        /// BangList pages all share the flat /BangDan folder, named {BangListID}.html and rendered
        /// from /BangDan/bangdan.html.
        /// </summary>
        public void MakeBangList(int nBangListID)
        {
            MyMusic.BLL.BangList bllBLL = new MyMusic.BLL.BangList();
            MyMusic.Model.BangList bllModel = bllBLL.GetModelByBangListIDCache(nBangListID);
            string nFileName = "";

            System.Text.StringBuilder nHTMLFiles = new System.Text.StringBuilder();
            nHTMLFiles.Append("已生成文件列表如下：<br>");

            context.Put("BangList", bllModel);
            nFileName = bllModel.BangListID + ".html";
            Utility.WriteTextFile(HttpContext.Current.Server.MapPath("/BangDan"), nFileName, Utility.TempMerge(context, "/BangDan/bangdan.html"));
            nHTMLFiles.Append("<a href=\"/BangDan/" + nFileName + "\" target=\"_blank\">/BangDan/" + nFileName + "</a><br>");
        }
    }
}
