<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Make_Music.aspx.cs" Inherits="MyMusic.ManageMent.MakeHtml.Make_Music" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>生成播放页</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblNav" runat="server" Text="生成播放页" /></h3>
        <p><asp:Label ID="Label1" runat="server" Text="起始编号" /> <asp:TextBox ID="txtStartID" runat="server" /></p>
        <p><asp:Label ID="Label3" runat="server" Text="结束编号" /> <asp:TextBox ID="txtEndID" runat="server" /></p>
        <p><asp:Label ID="Label5" runat="server" Text="每次生成" /> <asp:TextBox ID="txtPageSize" runat="server" Text="100" /></p>
        <p><asp:Button ID="Button2" runat="server" Text="开始生成" OnClick="Button2_Click" /></p>
        <p><asp:Label ID="lbAdminName" runat="server" /></p>
    </form>
</body>
</html>
