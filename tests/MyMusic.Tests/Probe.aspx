<%@ Page Language="C#" %>
<%-- The tests' own page: runs CreateHtml's makers that no page of the site calls. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        MyMusic.AppClass.CreateHtml ch = new MyMusic.AppClass.CreateHtml();
        ch.MakeSingerList(int.Parse(Request["type"]));
        ch.MakeSinger(int.Parse(Request["singer"]));
        ch.MakeBangList(int.Parse(Request["bang"]));
        Response.Write("ok");
    }
</script>
