using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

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
    }
}
