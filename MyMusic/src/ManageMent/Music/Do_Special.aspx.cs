/*
 * Admin page for adding, editing and deleting Special records, with the action chosen by the a
 * query value and the record by id. The photo is sent to a remote UploadService and its URL kept
 * in txtSourceUrl, and the singer is picked through cascading lists keyed by singer type and first
 * letter. On save, Add or Edit writes through the Special BLL and then regenerates the record's
 * static page with CreateHtml.MakeSpecial. Deletion happens directly on page load when a is del.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MyMusic.BLL;
using MyMusic.Model;
using System.Drawing;
using System.Configuration;
using System.Data.SqlClient;
using MyMusic.DBUtility;
using MyMusic.UploadService;
using MyMusic.AppClass;
namespace MyMusic.ManageMent.Music
{
    public partial class Do_Special : System.Web.UI.Page
    {
        /// <summary>
        /// Singer BLL and model shared by BindSingerList and BindData.
        /// </summary>
        private MyMusic.BLL.Singer sBll = new MyMusic.BLL.Singer();
        private MyMusic.Model.Singer sModel = new MyMusic.Model.Singer();
        /// <summary>
        /// Row ID from the id query value, used for loading, updating and deleting; it stays 0 when
        /// id is absent.
        /// </summary>
        private int nID;
        /// <summary>
        /// Value of the a query string, such as edit, del or add, or null when absent.
        /// </summary>
        private string aCtion;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["a"] != null && Request.QueryString["a"] != "")
            {
                aCtion = Request.QueryString["a"].Trim();
            }
            else
            {
                // This runs on postbacks too, so without an a value these two boxes are reset on
                // every request.
                txtConsumeID.Text = "此编号将由系统自动生成";
                txtActDAT.Text = System.DateTime.Now.ToString();
            }

            if (Request.QueryString["id"] != null)
            {
                // A non-numeric id makes Convert.ToInt32 throw FormatException.
                nID = Convert.ToInt32(Request.QueryString["id"]);
                if (!IsPostBack)
                    txtConsumeID.Text = nID.ToString();
            }
            if (!IsPostBack)
            {
                // PageInit must fill the lists before BindData, since BindData sets SelectedValue
                // on them.
                PageInit();
                if (aCtion == "edit")
                {
                    BindData();
                }
                if (aCtion == "del")
                {
                    MyMusic.BLL.Special ccBll = new MyMusic.BLL.Special();
                    // Deletion runs on the first GET with a=del, without any postback, then
                    // redirects to the list page.
                    ccBll.Delete(nID);
                    Response.Write("<script>alert('删除成功');window.location.replace('Admin_Special.aspx');</script>");
                }
                if (aCtion == "add")
                {
                    txtConsumeID.Text = "此编号将由系统自动生成";
                    txtActDAT.Text = System.DateTime.Now.ToString();
                }

                Button2.ToolTip = "提交";
            }        
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (fu.FileName != "" && fu.PostedFile != null)
            {
                // UploadImg returns "ok|path" on success and a plain message otherwise; a message
                // without a pipe is shown as it is.
                lblUpStatus.Text = UploadImg(fu.PostedFile);
                //字符"|"  
                if (lblUpStatus.Text.IndexOf("|") > 0)
                {
                    string[] UpResult = lblUpStatus.Text.Split('|');
                    // Exactly two parts are required; a path that itself contained a pipe would be
                    // reported as an upload error.
                    if (UpResult.Length == 2)
                    {
                        // Runs before txtSourceUrl is overwritten, so the file it removes is the
                        // one named by the old URL, or with a=del the stored SpecialPhoto.
                        Deleteimg();    //删除以前的文件
                        txtSourceUrl.Text = UpResult[1];
                        lblUpStatus.ForeColor = Color.Blue;
                        lblUpStatus.Text = string.Format("<a href=\"{0}\" target=\"_blank\"><font color=\"blue\">浏览</font></a>", txtSourceUrl.Text);
                    }
                    else
                    {
                        lblUpStatus.ForeColor = Color.Red;
                        lblUpStatus.Text = "上传错误";
                    }
                }
            }
            else
            {
                lblUpStatus.ForeColor = Color.Red;
                lblUpStatus.Text = "请先选择一个文件";
            }
        }

        /// <summary>
        /// 上传图片函数 【成功返回 ok|文件路径，否则返回错误信息】
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public string UploadImg(HttpPostedFile file)
        {
            // Service address and remote folder come from appSettings; Deleteimg reads the same
            // two keys.
            string URL = System.Configuration.ConfigurationSettings.AppSettings["WebReference.UploadService"];
            string path = System.Configuration.ConfigurationSettings.AppSettings["UploadimgPath"]; //远程
            string filetype = "";
            string retPath = "";
            string filter = ".jpg,.gif,.jpeg";

            //取扩展名
            if (file.FileName.LastIndexOf(".") < 0)
                return "只能上传" + filter + "类型的文件";
            // Takes the text from the last dot to the end, lower-cased: "Cover.JPG" gives ".jpg",
            // which is then searched for inside the filter string.
            filetype = file.FileName.ToLower().Substring(file.FileName.ToLower().LastIndexOf("."), file.FileName.Length - (file.FileName.ToLower().LastIndexOf(".")));
            if (filter.IndexOf(filetype) < 0)  //验证文件类型
            {
                return "只能上传" + filter + "类型的文件";
            }

            //读取文件
            System.IO.Stream stm = file.InputStream;
            // The whole upload is held in memory in a buffer sized by ContentLength and sent in
            // one Upload call.
            byte[] buf = new byte[file.ContentLength];
            stm.Read(buf, 0, file.ContentLength);
            stm.Close();

            //远程上传 
            UploadService.UploadService uploadObj = new UploadService.UploadService();
            uploadObj.Url = URL;
            //取文件名
            string fileName = file.FileName.Substring(file.FileName.LastIndexOf("\\") + 1);
            string remoteFilename = uploadObj.Upload(buf, fileName, path);

            // The returned URL is the service URL with its last segment removed, followed by the
            // name Upload returned, so that name must begin with a slash to form a valid path.
            retPath = URL.Substring(0, URL.LastIndexOf("/")) + remoteFilename;

            return "ok|" + retPath;
        }

        /// <summary>
        /// 删除没用或者原来的文件
        /// </summary>
        private void Deleteimg()
        {
            // With a=del the photo URL is read from database row nID; otherwise the URL currently
            // in txtSourceUrl is used.
            if (Request.QueryString["a"] == "del")
            {
                SqlDataReader myReader = DbHelperSQL.ExecuteReader(string.Format("Select SpecialPhoto From [Special] where ID={0}", nID));
                myReader.Read();
                string url = myReader[0].ToString();
                if (url != "")
                {
                    //远程删除						
                    string URL = ConfigurationSettings.AppSettings["WebReference.UploadService"];
                    string path = ConfigurationSettings.AppSettings["UploadimgPath"]; //远程							
                    try
                    {
                        UploadService.UploadService uploadObj = new UploadService.UploadService();
                        uploadObj.Url = URL;
                        // Only the part after the last slash is sent as the remote file name, and
                        // any exception from the service is swallowed so the caller carries on.
                        uploadObj.Delete(path, url.Substring(url.LastIndexOf("/") + 1));
                    }
                    catch (Exception ex)
                    {
                    }
                }
                myReader.Close();
            }
            else
            {
                // An empty box means no photo was set, so nothing is deleted.
                if (txtSourceUrl.Text != "")
                {
                    //远程删除						
                    string URL = ConfigurationSettings.AppSettings["WebReference.UploadService"];
                    string path = ConfigurationSettings.AppSettings["UploadimgPath"]; //远程							
                    try
                    {
                        UploadService.UploadService uploadObj = new UploadService.UploadService();
                        uploadObj.Url = URL;
                        uploadObj.Delete(path, txtSourceUrl.Text.Substring(txtSourceUrl.Text.LastIndexOf("/") + 1));
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }


        /// <summary>
        /// 页面初始化
        /// </summary>
        private void PageInit()
        {
            // Language options come from Common.PublicData.LanguagesItem, bound on their Text and
            // Value properties.
            ddlLanguage.DataSource = Common.PublicData.LanguagesItem;
            ddlLanguage.DataTextField = "Text";
            ddlLanguage.DataValueField = "Value";
            ddlLanguage.DataBind();

            MyMusic.BLL.SingerType sBll = new MyMusic.BLL.SingerType();
            // The condition " 1=1" loads every singer type.
            List<MyMusic.Model.SingerType> sList = sBll.GetModelList(" 1=1");
            ddlSingerType.DataSource = sList;
            ddlSingerType.DataTextField = "SingerTypeName";
            ddlSingerType.DataValueField = "SingerTypeID";
            ddlSingerType.DataBind();

            // Placeholder with value "0"; both change handlers treat "0" as no type chosen.
            ListItem listitem0 = new ListItem("请选择歌手类型", "0");
            ddlSingerType.Items.Insert(0, listitem0);

            // These texts become DefaultCode filter values in ddlDefaultCode_SelectedIndexChanged,
            // which upper-cases and quotes them.
            ddlDefaultCode.Items.Add("0-9");
            ddlDefaultCode.Items.Add("A");
            ddlDefaultCode.Items.Add("B");
            ddlDefaultCode.Items.Add("C");
            ddlDefaultCode.Items.Add("D");
            ddlDefaultCode.Items.Add("E");
            ddlDefaultCode.Items.Add("F");
            ddlDefaultCode.Items.Add("G");
            ddlDefaultCode.Items.Add("H");
            ddlDefaultCode.Items.Add("I");
            ddlDefaultCode.Items.Add("J");
            ddlDefaultCode.Items.Add("K");
            ddlDefaultCode.Items.Add("L");
            ddlDefaultCode.Items.Add("M");
            ddlDefaultCode.Items.Add("N");
            ddlDefaultCode.Items.Add("O");
            ddlDefaultCode.Items.Add("P");
            ddlDefaultCode.Items.Add("Q");
            ddlDefaultCode.Items.Add("R");
            ddlDefaultCode.Items.Add("S");
            ddlDefaultCode.Items.Add("T");
            ddlDefaultCode.Items.Add("U");
            ddlDefaultCode.Items.Add("V");
            ddlDefaultCode.Items.Add("W");
            ddlDefaultCode.Items.Add("X");
            ddlDefaultCode.Items.Add("Y");
            ddlDefaultCode.Items.Add("Z");
            ddlDefaultCode.Items.Add("其他");
        }

        //绑定 歌手列表
        private void BindSingerList(string nWhere)
        {
            // nWhere is a condition string handed straight to the Singer BLL; callers build it
            // from the chosen type and letter.
            List<MyMusic.Model.Singer> sList = sBll.GetModelList(nWhere);
            ddlSinger.DataSource = sList;
            ddlSinger.DataTextField = "SingerName";
            ddlSinger.DataValueField = "SingerID";
            ddlSinger.DataBind();
        }


        /// <summary>
        /// 得到数据类型
        /// </summary>
        protected void BindData()
        {
            MyMusic.BLL.Special spBLL = new MyMusic.BLL.Special();
            // Loads by row ID nID, not by SpecialID; the number box is then set to SpecialID.
            MyMusic.Model.Special spModel = spBLL.GetModel(nID);
            txtSubject.Text = spModel.SpecialName;
            txtConsumeID.Text = spModel.SpecialID.ToString();
            txtActDAT.Text = spModel.CreateDate.ToString();
            txtSourceUrl.Text = spModel.SpecialPhoto;
            // Stored <br> tags are shown as line breaks in the text box.
            txtRemark.Text = spModel.Remark.Replace("<br>","\n");
            txtIssue.Text = spModel.Issue;
            txtIssuingDate.Text = spModel.IssuingDate.ToString();
            txtSpecialStyle.Text = spModel.SpecialStyle;
            ddlLanguage.SelectedValue = spModel.Language.ToString();         

            // The singer type is taken from the singer's own record, and the singer list is
            // rebound for that type before the singer is selected, since SelectedValue needs the
            // item to exist; a null SingerID throws here.
            sModel = sBll.GetModelBySingerID(spModel.SingerID.Value);
            ddlSingerType.SelectedValue = sModel.SingerTypeID.ToString();
            BindSingerList(" SingerTypeID=" + sModel.SingerTypeID);
            ddlSinger.SelectedValue = spModel.SingerID.ToString();
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        protected void Edit()
        {
            MyMusic.BLL.Special spBLL = new MyMusic.BLL.Special();
            MyMusic.Model.Special spModel = new MyMusic.Model.Special();

            #region
            spModel.SpecialPhoto = txtSourceUrl.Text.Trim();
            spModel.SpecialName = Common.Utils.ChkSQL(txtSubject.Text.Trim());
            spModel.SpecialStyle = Common.Utils.ChkSQL(txtSpecialStyle.Text.Trim());
            // SpecialID is read back from the box BindData filled; a non-numeric entry throws
            // FormatException.
            spModel.SpecialID = Convert.ToInt32(txtConsumeID.Text.Trim());
            #endregion

            #region
            // With no singer selected, SingerID keeps the model's value; if that has no value, the
            // singer list gets focus and nothing is saved.
            if (ddlSinger.SelectedValue != "")
                spModel.SingerID = int.Parse(ddlSinger.SelectedValue);
            if (!spModel.SingerID.HasValue)
            {
                ddlSinger.Focus();
            }
            else
            {
                spModel.SingerTypeID = int.Parse(ddlSingerType.SelectedValue);

                spModel.Language = int.Parse(ddlLanguage.SelectedValue);
                spModel.Issue = Common.Utils.ChkSQL(txtIssue.Text);

                if (txtIssuingDate.Text.Trim() != "")
                    spModel.IssuingDate = DateTime.Parse(txtIssuingDate.Text.Trim());
                spModel.Remark = Common.Utils.ChkSQL(txtRemark.Text);

                // ID ties the update to the row loaded by id; MakeSpecial then rewrites the album
                // page so it matches the saved data.
                spModel.ID = nID;
                spBLL.Update(spModel);

                CreateHtml ch = new CreateHtml();
                ch.MakeSpecial(spModel.SpecialID.Value);

                Response.Write("<script>alert('修改成功');window.location.replace('Admin_Special.aspx');</script>");
            }
            #endregion
        }

        /// <summary>
        /// 增加数据
        /// </summary>
        protected void Add()
        {
            MyMusic.BLL.Special spBLL = new MyMusic.BLL.Special();
            MyMusic.Model.Special spModel = new MyMusic.Model.Special();
            #region
            spModel.SpecialPhoto = txtSourceUrl.Text.Trim();
            spModel.SpecialName = Common.Utils.ChkSQL(txtSubject.Text.Trim());
            spModel.SpecialStyle = Common.Utils.ChkSQL(txtSpecialStyle.Text.Trim());
            // A new SpecialID is obtained from Common.Utils.GenCode for the Special table's
            // SpecialID column; the placeholder shown in txtConsumeID is not used.
            spModel.SpecialID = Convert.ToInt32(Common.Utils.GenCode("Special", "SpecialID"));
            #endregion

            #region
            if (ddlSinger.SelectedValue != "")
                spModel.SingerID = int.Parse(ddlSinger.SelectedValue);
            if (!spModel.SingerID.HasValue )
            {
                ddlSinger.Focus();
            }
            else
            {
                spModel.SingerTypeID = int.Parse(ddlSingerType.SelectedValue);

                spModel.Language = int.Parse(ddlLanguage.SelectedValue);
                spModel.Issue = Common.Utils.ChkSQL(txtIssue.Text);

                if (txtIssuingDate.Text.Trim() != "")
                    spModel.IssuingDate = DateTime.Parse(txtIssuingDate.Text.Trim());
                spModel.Remark = Common.Utils.ChkSQL(txtRemark.Text);

                // Only Add sets ShowNum to 0 and CreateDate to the current time; the time shown in
                // txtActDAT is ignored.
                spModel.ShowNum = 0;
                spModel.CreateDate = System.DateTime.Now;
                spBLL.Add(spModel);

                CreateHtml ch = new CreateHtml();
                ch.MakeSpecial(spModel.SpecialID.Value);

                Response.Write("<script>alert('添加成功');window.location.replace('Admin_Special.aspx');</script>");
            }
            #endregion
        }


        protected void Button2_Click(object sender, EventArgs e)
        {
            // Anything other than edit, including add or no a value, inserts a new record.
            if (aCtion == "edit")
                Edit();
            else
                Add();
        }

        /// <summary>
        /// 歌手类型变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlSingerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string nVal = ((DropDownList)sender).SelectedValue;
            // Choosing the placeholder leaves the singer list as it was.
            if (nVal == "0")
            {
            }
            else
            {
                BindSingerList(" SingerTypeID=" + int.Parse(nVal));
            }
        }

        /// <summary>
        /// 首字母变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlDefaultCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string SingerTypeID = ddlSingerType.SelectedValue;
            // The letter filter needs a singer type; without one, focus moves to the type list.
            if (SingerTypeID == "0")
            {
                ddlSingerType.Focus();
            }
            else
            {
                // The type is parsed as an int, and the upper-cased letter has single quotes
                // doubled before it is quoted into the condition, so items such as "0-9" are
                // matched as shown.
                BindSingerList(" SingerTypeID=" + int.Parse(SingerTypeID) + " AND DefaultCode='" + ddlDefaultCode.SelectedValue.ToUpper().Replace("'", "''") + "'");
            }
        }
    }
}
