/*
 * Renders a 230 by 230 img tag for one singer's photo, looking the singer up by the numeric id
 * request value.
 */
using System;
using System.Web;
using System.Web.UI;
using MyMusic.AppClass;
using MyMusic.BLL;
using MyMusic.Model;
namespace MyMusic.Action
{
    public partial class SingerInfo : System.Web.UI.Page
    {
        private int nSingerID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing, empty or non-numeric id leaves nSingerID at 0, and that 0 is still passed
            // to the lookup.
            if(Utility.GetRequest("id")!="")
                int.TryParse(Utility.GetRequest("id"), out nSingerID);

            MyMusic.BLL.Singer sBll = new MyMusic.BLL.Singer();
            MyMusic.Model.Singer sModel = sBll.GetModelBySingerID(nSingerID);
            Response.Write(string.Format("<img src=\"{0}\" width=\"230\" height=\"230\" />", sModel.SingerPhoto));
            
        }
    }
}
