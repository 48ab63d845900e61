<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Do_Special.aspx.cs" Inherits="MyMusic.ManageMent.Music.Do_Special" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>专辑管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblNav" runat="server" Text="专辑管理" /></h3>
        <p>专辑编号 <asp:TextBox ID="txtConsumeID" runat="server" ReadOnly="true" /></p>
        <p>专辑名称 <asp:TextBox ID="txtSubject" runat="server" /></p>
        <p><asp:Label ID="Label1" runat="server" Text="歌手" />
            <asp:DropDownList ID="ddlSingerType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSingerType_SelectedIndexChanged" />
            <asp:DropDownList ID="ddlDefaultCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDefaultCode_SelectedIndexChanged" />
            <asp:DropDownList ID="ddlSinger" runat="server" /></p>
        <p><asp:Label ID="Label5" runat="server" Text="语言" /> <asp:DropDownList ID="ddlLanguage" runat="server" /></p>
        <p><asp:Label ID="Label7" runat="server" Text="发行公司" /> <asp:TextBox ID="txtIssue" runat="server" /></p>
        <p><asp:Label ID="Label3" runat="server" Text="发行时间" /> <asp:TextBox ID="txtIssuingDate" runat="server" /></p>
        <p><asp:Label ID="Label8" runat="server" Text="专辑图片" /> <asp:TextBox ID="txtSourceUrl" runat="server" />
            <asp:FileUpload ID="fu" runat="server" /> <asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="btnUpload_Click" />
            <asp:Label ID="lblUpStatus" runat="server" /></p>
        <p><asp:Label ID="Label4" runat="server" Text="专辑介绍" /> <asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="6" /></p>
        <p><asp:Label ID="Label2" runat="server" Text="专辑风格" /> <asp:TextBox ID="txtSpecialStyle" runat="server" /></p>
        <p><asp:Label ID="Label6" runat="server" Text="添加时间" /> <asp:TextBox ID="txtActDAT" runat="server" /></p>
        <p><asp:Button ID="Button2" runat="server" Text="提交" OnClick="Button2_Click" /></p>
        <p><asp:Label ID="lbAdminName" runat="server" /></p>
    </form>
</body>
</html>
