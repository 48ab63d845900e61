/*
 * Static helpers shared by the pages: reading request values and login cookies, fetching URLs,
 * logging, writing files, mapping text to letters, merging NVelocity templates, paging queries and
 * formatting comment text. Template rendering and file writing work as a pair for CreateHtml:
 * TempMerge turns a context into a string, then WriteTextFile stores it. Several helpers depend on
 * HttpContext.Current and on the SiteStyle setting read through SystemInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MyMusic.DBUtility;
using System.IO;
using System.Net;
using System.Data;
using System.Data.SqlClient;
using NVelocity.App;
using NVelocity;
using NVelocity.Context;
using Commons.Collections;
using MyMusic.Model;
using MyMusic.BLL;
using Common;
namespace MyMusic.AppClass
{
    public class Utility
    {
        /// <summary>
        /// 取安全字符串
        /// </summary>
        /// <param name="nKey"></param>
        /// <returns></returns>
        public static string GetRequest(string nKey)
        {
            // Missing or empty values give ""; anything else is trimmed and passed through
            // Common.Utils.ChkSQL, so a whitespace-only value reaches ChkSQL as "".
            string nRetVal;
            if (HttpContext.Current.Request[nKey] != null && HttpContext.Current.Request[nKey] != "")
            {
                nRetVal = Common.Utils.ChkSQL(HttpContext.Current.Request[nKey].Trim());
            }
            else
                nRetVal = "";
            return nRetVal;
        }

        /// <summary>
        /// 是否登录
        /// </summary>
        public static bool IsOnline()
        {
            // True only when the User cookie exists and its IsOnl subkey is exactly "1".
            if ((HttpContext.Current.Request.Cookies["User"] == null || HttpContext.Current.Request.Cookies["User"]["IsOnl"] == null || HttpContext.Current.Request.Cookies["User"]["IsOnl"] != "1"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 登录用户
        /// </summary>
        /// <returns></returns>
        public static string GetLoginUser()
        {
            string retVal = "";
            // Returns the Uname subkey of the User cookie, or "" when the cookie or the subkey is
            // absent.
            if (HttpContext.Current.Request.Cookies["User"] != null && HttpContext.Current.Request.Cookies["User"]["Uname"] != null)
            {
                retVal = HttpContext.Current.Request.Cookies["User"]["Uname"];
            }
            return retVal;
        }

        /// <summary>
        /// 回避页面名字
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public static bool IsEliminatePage(string pageName)
        {
            List<String> l = new List<String>();
            l.Add("default.aspx");
            l.Add("register.aspx");
            // List.Contains compares case-sensitively, so "Default.aspx" does not match; callers
            // must pass lower-case names.
            if (l.Contains(pageName))
            {
                return true;
            }
            else
                return false;
         }

        /// <summary>
        /// 获取URL返回值(指定编码)
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetURL(string uri, string encoding)
        {
            // The literal text "null", after trimming, returns null; a null uri throws on Trim.
            if (uri.Trim() == "null") return null;
            string retString;
            WebClient wc = new WebClient();
            //获取字符串
            try
            {
                byte[] page = wc.DownloadData(uri);
                // An unknown encoding name throws outside the WebException handler, so only
                // network and HTTP errors become the error text below.
                retString = System.Text.Encoding.GetEncoding(encoding).GetString(page);
            }
            catch (WebException)
            {
                retString = "地址错误！";
            }
            return retString;
        }

        /// <summary>
        /// 日志文件
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="msg"></param>
        public static void WriteLog(string subject, string msg)
        {
            // Appends one tab-separated line of timestamp, subject and message to a fixed file
            // under /Log; the file is created when absent, but the /Log folder must already exist.
            StreamWriter sr = new StreamWriter(HttpContext.Current.Server.MapPath("/Log/LOG_Recive_ERROR.txt"), true, System.Text.Encoding.UTF8);
            sr.WriteLine(DateTime.Now.ToString() + "\t" + subject + "\t" + msg);
            sr.Close();
            sr = null;
        }

        //创建文本文件
        public static void WriteTextFile(string nPath, string nFileName, string nContent)
        {
            // Ensures a trailing backslash so nPath + nFileName forms a full path; an empty nPath
            // makes Substring throw.
            if (nPath.Substring(nPath.Length - 1) != @"\")
            {
                nPath += @"\";
            }
            if (!Directory.Exists(nPath))
            {
                Directory.CreateDirectory(nPath);
            }
            //// 写入文本文件
            StreamWriter objWriter = new StreamWriter(nPath + nFileName, false, System.Text.Encoding.UTF8);
            // The writer was opened with append set to false, so an existing file is replaced, and
            // the text is stored as UTF-8 whatever encoding TempMerge used for the templates.
            objWriter.Write(nContent);
            objWriter.Flush();
            objWriter.Dispose();
            objWriter.Close();
        }

        //获取手机运营商（联通为1，移动为0）
        public static int GetMobileISP(string mobile)
        {
            // Only the first three characters are compared, and a number shorter than three
            // throws. Prefixes in the first list return 1, those in the second return 0, and any
            // other prefix returns 2.
            string head = mobile.Substring(0, 3);
            string CMCC = "130,131,132,133,153,155,156,185,186";      //联通号段
            string CMCC2 = "134,135,136,137,138,139,150,151,157,158,159";  //移动号段

            foreach (string item in CMCC.Split(','))
            {
                if (item == head)
                {
                    return 1;
                }
            }

            foreach (string item in CMCC2.Split(','))
            {
                if (item == head)
                {
                    return 0;
                }
            }

            return 2; //不确定
        }

        //获取汉子拼音
        public static string GetPYChar(string c)
        {
            // The result depends on the host's Encoding.Default; characters that encode to fewer
            // than two bytes, such as ASCII, give "*".
            byte[] array = System.Text.Encoding.Default.GetBytes(c);
            if (array.Length < 2)
                return "*";
            // The first two bytes form one number that is tested against ascending upper bounds,
            // returning the letter of the first bound it is below: bytes 176 and 161 give
            // 176*256+161 = 45217, which fails < 45217 and passes < 45253, so "a".
            int i = array[0] * 256 + array[1];
            if (i < 45217)
                return "*";
            else if (i < 45253)
                return "a";
            else if (i < 45761)
                return "b";
            else if (i < 46318)
                return "c";
            else if (i < 46826)
                return "d";
            else if (i < 47010)
                return "e";
            else if (i < 47297)
                return "f";
            else if (i < 47614)
                return "g";
            else if (i < 48119)
                return "h";
            else if (i < 49062)
                return "j";
            else if (i < 49324)
                return "k";
            else if (i < 49896)
                return "l";
            else if (i < 50371)
                return "m";
            else if (i < 50614)
                return "n";
            else if (i < 50622)
                return "o";
            else if (i < 50906)
                return "p";
            else if (i < 51387)
                return "q";
            else if (i < 51446)
                return "r";
            else if (i < 52218)
                return "s";
            else if (i < 52698)
                return "t";
            else if (i < 52980)
                return "w";
            else if (i < 53689)
                return "x";
            else if (i < 54481)
                return "y";
            else if (i < 55290)
                return "z";
            // Values at or above the last bound fall through to "*".
            return "*";
        }

        //获取中文拼音
        public static string GetPYString(string str)
        {
            string temp = "";
            // Characters from '!' to '~' are copied; all others, including space, go through
            // GetPYChar, so "A 1" becomes "A*1".
            foreach (char c in str)
            {
                if (c >= '!' && c <= '~')
                {
                    temp += c.ToString();
                }
                else
                {
                    temp += GetPYChar(c.ToString());
                }
            }
            return temp;
        }

        //模板替换
        public static string TempMerge(IContext sContext, string nTempFile)
        {
            string nReturnVal = "";
            // A new engine is configured and initialised on every call, with its file loader
            // rooted at /templets/{SiteStyle}/, so nTempFile is resolved inside the current style
            // folder.
            VelocityEngine velocity = new VelocityEngine();
            ExtendedProperties props = new ExtendedProperties();
            props.AddProperty("resource.loader", "file");
            props.AddProperty("file.resource.loader.path", HttpContext.Current.Server.MapPath("/templets/" + SystemInfo.GetSystemInfo().SiteStyle + "/"));
            // Template files must be saved as gb2312.
            props.AddProperty("input.encoding", "gb2312");
            props.AddProperty("output.encoding", "gb2312");
            velocity.Init(props);

            NVelocity.Template temp = velocity.GetTemplate(nTempFile);
            System.IO.StringWriter sw = new System.IO.StringWriter();
            temp.Merge(sContext, sw);
            nReturnVal = sw.ToString();

            sw.Dispose();sw.Close();
            return nReturnVal;
        }

        // 分页存储过程
        public static DataSet function_PageView(string tbname, string FieldKey, int PageCurrent, int PageSize, string FieldShow, string FieldOrder, string Where, out int RecordCount, out int PageCount)
        {
            // Both outs are zeroed first, so @RecordCount is sent to sp_PageView as 0; the
            // returned RecordCount comes from the separate count query, not from the procedure.
            RecordCount = 0;
            PageCount = 0;
            SqlParameter[] parameters ={ 
                                          new SqlParameter("@tbname", SqlDbType.NVarChar),
                                          new SqlParameter("@FieldKey", SqlDbType.NVarChar),
                                          new SqlParameter("@PageCurrent",SqlDbType.Int,4),
                                          new SqlParameter("@PageSize",SqlDbType.Int,4),
                                          new SqlParameter("@FieldShow",SqlDbType.NVarChar),
                                          new SqlParameter("@FieldOrder",SqlDbType.NVarChar), 
                                          new SqlParameter("@Where",SqlDbType.NVarChar), 
                                          new SqlParameter("@RecordCount",SqlDbType.Int,4) 
                                       };
            parameters[0].Value = tbname;
            parameters[1].Value = FieldKey;
            parameters[2].Value = PageCurrent;
            parameters[3].Value = PageSize;
            parameters[4].Value = FieldShow;
            parameters[5].Value = FieldOrder;
            parameters[6].Value = Where;
            parameters[7].Value = RecordCount;
            // tbname and Where are joined into the count query after " Where ", so Where must be a
            // non-empty condition; the same pair also goes to the procedure as parameters.
            RecordCount = int.Parse(DbHelperSQL.Query("Select Count(1) From " + tbname + " Where " + Where).Tables[0].Rows[0][0].ToString());
            DataSet ds = DbHelperSQL.RunProcedure("sp_PageView", parameters, "sp_PageView");
            // Ceiling division: 25 records at PageSize 10 give (25+9)/10 = 3 pages; 0 records give
            // 0 pages, and PageSize 0 throws DivideByZeroException.
            PageCount = (RecordCount + PageSize - 1) / PageSize;
            return ds;
        }


        /// <summary>
        /// 获取表情图片
        /// </summary>
        /// <param name="face"></param>
        /// <returns></returns>
        public static string GetFaceImg(string face)
        {
            // Brackets are stripped from the code, so "[xh]" becomes the image
            // /Templets/{SiteStyle}/Images/face/xh.gif.
            string strImg = "<img src=\"/Templets/" + SystemInfo.GetSystemInfo().SiteStyle + "/Images/face/{face}.gif\">";
            strImg = strImg.Replace("{face}", face.Replace("[", "").Replace("]", ""));
            return strImg;
        }

        /// <summary>
        /// 替换表情
        /// </summary>
        public static string ReplaceContent(string nContent)
        {
            // Each of the twelve bracketed codes is replaced everywhere in the text by its image
            // tag; other bracketed text is left as it is.
            string[] str = { "[xh]", "[gc]", "[sq]", "[bz]", "[xg]", "[cr]", "[h]", "[kq]", "[zk]", "[jy]", "[ax]", "[sj]" };
            foreach (string s in str)
            {
                nContent = nContent.Replace(s, GetFaceImg(s));
            }
            return nContent;
        }

        /// <summary>
        /// 隐藏IP地址的最后一位
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string HideIP(string ip)
        {
            // Text with a dot keeps everything before the last dot, so w.x.y.z becomes w.x.y.*.
            // Without a dot the cut is at the last colon, so a:b:c becomes a:b:*; with neither
            // character, Substring throws.
            if (ip.LastIndexOf(".") < 0)
                return ip.Substring(0, ip.LastIndexOf(":")) + ":*";
            ip = ip.Substring(0, ip.LastIndexOf(".")) + ".*";
            return ip;
        } 
    }
}
