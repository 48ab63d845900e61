/*
 * Drives the running site over HTTP the way a browser would, mostly through the album form at
 * Do_Special.aspx. A test fetches a page and posts it back with the hidden ASP.NET state fields
 * scraped from that page. It then checks the returned HTML, the rows through the data layer, and
 * the static HTML files the site writes under the folder named by MYMUSIC_WEBROOT. Each postback
 * needs the state of the page it answers, so tests pass each response on as the next Post's page.
 * NewSpecial seeds albums straight into the database for the edit and delete tests. Names built
 * from GUIDs keep repeated runs from colliding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using MyMusic.DBUtility;
using Xunit;

namespace MyMusic.Tests
{
    /// <summary>
    /// The pages, as a browser uses them, on the site that ./run.sh test serves from a copy of the web root.
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// Base address of the site; uploaded images are served from port 8081 instead, as the
        /// upload test expects.
        /// </summary>
        private const string Site = "http://127.0.0.1:8080";
        private const string Page = Site + "/ManageMent/Music/Do_Special.aspx";
        /// <summary>
        /// One client is shared by every test, and its User-Agent is set once in the static
        /// constructor before any request is sent.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        private static readonly string webRoot = Environment.GetEnvironmentVariable("MYMUSIC_WEBROOT");

        static SiteTests()
        {
            client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0 Safari/537.36");
        }

        private static string Get(string url)
        {
            // Blocks on the async call; GetStringAsync throws for a non-success status, so a
            // failing page fails the test through the AggregateException raised by Result.
            return client.GetStringAsync(url).Result;
        }

        /// <summary>
        /// A postback of the form in page, carrying its __VIEWSTATE and __EVENTVALIDATION.
        /// </summary>
        private static string Post(string url, string page, string target, Dictionary<string, string> fields, string fileName = null)
        {
            // Multipart encoding lets the same form carry an optional file part named fu.
            MultipartFormDataContent content = new MultipartFormDataContent();
            content.Add(new StringContent(target), "__EVENTTARGET");
            // Each hidden field is found in the page by its id; if it is absent, the regex group
            // is empty and an empty value is posted.
            foreach (string name in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
                content.Add(new StringContent(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value), name);
            foreach (KeyValuePair<string, string> field in fields)
                content.Add(new StringContent(field.Value), field.Key);
            // The file part always carries the same seven bytes whatever the name, so acceptance
            // or refusal in these tests turns on the file name alone.
            if (fileName != null)
                content.Add(new ByteArrayContent(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 }), "fu", fileName);
            // The content is buffered before sending, which gives it a known length.
            content.LoadIntoBufferAsync().Wait();
            HttpResponseMessage response = client.PostAsync(url, content).Result;
            string body = response.Content.ReadAsStringAsync().Result;
            // A non-success status fails the test, with the response body as the message.
            Assert.True(response.IsSuccessStatusCode, body);
            return body;
        }

        private static string ChooseSingerType(string url, string type)
        {
            // The postback is raised by the singer type drop-down, which reloads the singer list
            // for the chosen type.
            return Post(url, Get(url), "ddlSingerType", new Dictionary<string, string> { { "ddlSingerType", type } });
        }

        private static int NewSpecial(string name)
        {
            MyMusic.Model.Special model = new MyMusic.Model.Special();
            // GenCode returns the next code as a string, so it is parsed before the offset of 1000
            // is added.
            model.SpecialID = int.Parse(Common.Utils.GenCode("Special", "SpecialID")) + 1000;
            model.SpecialName = name;
            model.SingerID = 4;
            model.SingerTypeID = 2;
            model.Language = 2;
            model.ShowNum = 7;
            model.Remark = "第一行\n第二行";
            model.CreateDate = new DateTime(2020, 5, 6);
            new MyMusic.DAL.Special().Add(model);
            // The row's ID is a separate column from SpecialID, so the model is read back by
            // SpecialID to learn the ID that the edit and delete pages take as id.
            return new MyMusic.DAL.Special().GetModel("SpecialID", model.SpecialID.Value).ID;
        }

        [Fact]
        public void SingerInfoWritesThePhotoOfTheSinger()
        {
            Assert.Equal("<img src=\"/UploadImg/Singer/2.jpg\" width=\"230\" height=\"230\" />", Get(Site + "/Action/SingerInfo.aspx?id=2"));
            // Without an id the page still writes the tag, with an empty src.
            Assert.Equal("<img src=\"\" width=\"230\" height=\"230\" />", Get(Site + "/Action/SingerInfo.aspx"));
        }

        [Fact]
        public void AddFormListsLanguagesTypesAndLetters()
        {
            string page = Get(Page + "?a=add");
            // The singer types must follow the value-0 prompt in exactly this order.
            Assert.Matches("<option value=\"0\">请选择歌手类型</option>\\s*<option value=\"2\">华语女歌手</option>\\s*<option value=\"1\">华语男歌手</option>\\s*<option value=\"4\">欧美歌手</option>\\s*<option value=\"3\">乐队组合</option>", page);
            Assert.Contains("<option value=\"5\">韩语</option>", page);
            Assert.Contains("<option value=\"其他\">其他</option>", page);
            Assert.Contains("此编号将由系统自动生成", page);
        }

        [Fact]
        public void SingerTypeAndLetterNarrowTheSingers()
        {
            // Type 1 lists only singers of that type; adding the letter L in the next postback
            // narrows the list to names under L.
            string page = ChooseSingerType(Page + "?a=add", "1");
            Assert.Contains(">周杰伦</option>", page);
            Assert.DoesNotContain(">王菲</option>", page);
            page = Post(Page + "?a=add", page, "ddlDefaultCode", new Dictionary<string, string> { { "ddlSingerType", "1" }, { "ddlDefaultCode", "L" } });
            Assert.Contains(">刘德华</option>", page);
            Assert.DoesNotContain(">周杰伦</option>", page);
            // A fresh page is used, and picking a letter while the type is still 0 focuses the
            // type drop-down instead of listing singers.
            page = Post(Page + "?a=add", Get(Page + "?a=add"), "ddlDefaultCode", new Dictionary<string, string> { { "ddlSingerType", "0" }, { "ddlDefaultCode", "A" } });
            Assert.Contains("WebForm_AutoFocus('ddlSingerType')", page);
        }

        [Fact]
        public void UploadStoresTheImageAndReplacingDeletesTheOldOne()
        {
            string page = Get(Page + "?a=add");
            // An empty event target with btnUpload among the fields posts a click on the upload
            // button.
            string first = Post(Page + "?a=add", page, "", new Dictionary<string, string> { { "btnUpload", "上传" } }, "C:\\pics\\cover.jpg");
            // The stored image's address is read back from the browse link the page adds after an
            // upload.
            string url = Regex.Match(first, "<a href=\"([^\"]+)\" target=\"_blank\"><font color=\"blue\">浏览</font></a>").Groups[1].Value;
            Assert.StartsWith("http://127.0.0.1:8081/UploadImg/Special/", url);
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 }, client.GetByteArrayAsync(url).Result);

            // Uploading again with the first address in txtSourceUrl replaces the image, and the
            // first file must then be gone from the folder named by MYMUSIC_UPLOADROOT.
            Post(Page + "?a=add", first, "", new Dictionary<string, string> { { "btnUpload", "上传" }, { "txtSourceUrl", url } }, "again.gif");
            string stored = Path.Combine(Environment.GetEnvironmentVariable("MYMUSIC_UPLOADROOT"), "UploadImg/Special", url.Substring(url.LastIndexOf('/') + 1));
            Assert.False(File.Exists(stored));
        }

        [Fact]
        public void UploadRefusesOtherTypesAndAsksForAFile()
        {
            string page = Get(Page + "?a=add");
            // A .txt name is refused by its extension, and a post with no file part at all makes
            // the page ask for a file.
            Assert.Contains("只能上传.jpg,.gif,.jpeg类型的文件", Post(Page + "?a=add", page, "", new Dictionary<string, string> { { "btnUpload", "上传" } }, "notes.txt"));
            Assert.Contains("请先选择一个文件", Post(Page + "?a=add", page, "", new Dictionary<string, string> { { "btnUpload", "上传" } }));
        }

        [Fact]
        public void AddStoresTheAlbumAndWritesItsPage()
        {
            // Submitting with no singer chosen leaves nothing saved and returns the form focused
            // on the singer drop-down.
            Assert.Contains("WebForm_AutoFocus('ddlSinger')", Post(Page + "?a=add", Get(Page + "?a=add"), "", new Dictionary<string, string> { { "Button2", "提交" } }));
            string name = "新专辑" + Guid.NewGuid().ToString("N");
            // The type postback runs first so that singer 2 is among the rendered options; event
            // validation rejects a posted value the page did not render.
            string page = ChooseSingerType(Page + "?a=add", "1");
            page = Post(Page + "?a=add", page, "", new Dictionary<string, string> {
                { "ddlSingerType", "1" }, { "ddlSinger", "2" }, { "ddlLanguage", "1" }, { "txtSubject", name }, { "txtIssue", "杰威尔" },
                { "txtIssuingDate", "2003-07-31" }, { "txtSourceUrl", "/cover.jpg" }, { "txtRemark", "第一行\n第二行" }, { "Button2", "提交" } });
            Assert.Contains("alert('添加成功')", page);
            // The new row is found by its unique name and then loaded by its ID.
            MyMusic.Model.Special special = new MyMusic.DAL.Special().GetModel("ID", Convert.ToInt32(DbHelperSQL.Query("select ID from Special where SpecialName=@n", new System.Data.SqlClient.SqlParameter("@n", name)).Tables[0].Rows[0][0]));
            Assert.Equal(1, special.SingerTypeID);
            Assert.Equal(new DateTime(2003, 7, 31), special.IssuingDate);
            // The album page is written under Artist/Album/<singer>/<SpecialID>.html, here for
            // singer 2.
            string html = File.ReadAllText(Path.Combine(webRoot, "Artist/Album/2/" + special.SpecialID + ".html"));
            Assert.Contains("<h1>" + name + "</h1>", html);
            Assert.Contains("周杰伦", html);
            Assert.Contains("国语", html);
            // Language 1 is shown by its name, and the remark's newline is written as <br>.
            Assert.Contains("第一行<br>第二行", html);
        }

        [Fact]
        public void EditFillsTheFormAndUpdatesTheAlbum()
        {
            int id = NewSpecial("旧名" + Guid.NewGuid().ToString("N"));
            int? specialID = new MyMusic.DAL.Special().GetModel("ID", id).SpecialID;
            string page = Get(Page + "?a=edit&id=" + id);
            // The edit form preselects the seeded singer 4 and language 2, and the textarea shows
            // the remark with its raw newline.
            Assert.Contains("<option selected=\"selected\" value=\"4\">王菲</option>", page);
            Assert.Contains("<option selected=\"selected\" value=\"2\">粤语</option>", page);
            Assert.Contains("第一行\n第二行</textarea>", page);

            string name = "新名" + Guid.NewGuid().ToString("N");
            // Only the name is posted, so SpecialID, ShowNum and CreateDate must survive the
            // update unchanged.
            Assert.Contains("alert('修改成功')", Post(Page + "?a=edit&id=" + id, page, "", new Dictionary<string, string> { { "txtSubject", name }, { "Button2", "提交" } }));
            MyMusic.Model.Special special = new MyMusic.DAL.Special().GetModel("ID", id);
            Assert.Equal(name, special.SpecialName);
            Assert.Equal(specialID, special.SpecialID);
            Assert.Equal(7, special.ShowNum);
            Assert.Equal(new DateTime(2020, 5, 6), special.CreateDate);
            // The page is rewritten under the seeded singer 4's folder.
            Assert.Contains(name, File.ReadAllText(Path.Combine(webRoot, "Artist/Album/4/" + special.SpecialID + ".html")));
        }

        [Fact]
        public void DeleteRemovesTheAlbum()
        {
            int id = NewSpecial("删除" + Guid.NewGuid().ToString("N"));
            // A GET with a=del deletes the album with no postback.
            Assert.Contains("alert('删除成功')", Get(Page + "?a=del&id=" + id));
            Assert.Equal(0, DatabaseTests.Count("select count(1) from Special where ID=" + id));
        }

        [Fact]
        public void MakeMusicWritesEachPlayerPage()
        {
            string url = Site + "/ManageMent/MakeHtml/Make_Music.aspx";
            // Asks for music IDs 1 to 3 with a page size of 2, and each player page is written
            // under Player/ in a folder named by its first number.
            string page = Post(url, Get(url), "", new Dictionary<string, string> { { "txtStartID", "1" }, { "txtEndID", "3" }, { "txtPageSize", "2" }, { "Button2", "开始生成" } });
            Assert.Contains("alert('生成成功')", page);
            Assert.Contains("<h1>吻别</h1>", File.ReadAllText(Path.Combine(webRoot, "Player/1/1.html")));
            // Music 3 lands in folder 4 with singer 4's name, while music 1 lands in folder 1.
            Assert.Contains("歌手：王菲", File.ReadAllText(Path.Combine(webRoot, "Player/4/3.html")));
        }

        [Fact]
        public void SingerListSingerAndChartPagesAreWritten()
        {
            // One request to Probe.aspx writes the list page for singer type 1, the page of singer
            // 2 and chart 1, then answers "ok".
            Assert.Equal("ok", Get(Site + "/Probe.aspx?type=1&singer=2&bang=1").Trim());
            string list = File.ReadAllText(Path.Combine(webRoot, "Artist/St-1.html"));
            Assert.Contains("<h1>华语男歌手</h1>", list);
            // The list page links an anchor for names that fall outside the letter groups.
            Assert.Contains("<a href=\"#其他\">其他</a>", list);
            Assert.Contains("类型：华语男歌手", File.ReadAllText(Path.Combine(webRoot, "Artist/1/2.html")));
            Assert.Contains("<h1>新歌榜</h1>", File.ReadAllText(Path.Combine(webRoot, "BangDan/1.html")));
        }
    }
}
