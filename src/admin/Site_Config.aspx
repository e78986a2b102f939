<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Site_Config.aspx.cs" Inherits="admin_Site_Config" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>网站设置</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>网站设置</h3>
  <p>网站名称：<asp:TextBox ID="txtSiteName" runat="server" /></p>
  <p>网站标题：<asp:TextBox ID="txtSiteTitle" runat="server" /></p>
  <p>关键字：<asp:TextBox ID="txtKeyWord" runat="server" /></p>
  <p>网站描述：<asp:TextBox ID="miaoshu" runat="server" TextMode="MultiLine" /></p>
  <p>公告标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
  <p>公告内容：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <p>企业文化：<FCKeditorV2:FCKeditor ID="culture" runat="server" /></p>
  <p><asp:Button ID="btnSite" runat="server" Text="保存" OnClick="btnSite_Click" /></p>
</form>
</body>
</html>
