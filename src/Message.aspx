<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Message.aspx.cs" Inherits="Message" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title><%= Application["site_title"] %></title>
  <meta name="keywords" content="<%= Application["site_keyword"] %>" />
  <meta name="description" content="<%= Application["miaoshu"] %>" />
</head>
<body>
<form id="form1" runat="server">
  <uc1:top ID="Top1" runat="server" />
  <h3>在线留言</h3>
  <p>标题：<asp:TextBox ID="MsgTitle" runat="server" /></p>
  <p>姓名：<asp:TextBox ID="UName" runat="server" /></p>
  <p>邮箱：<asp:TextBox ID="email" runat="server" /></p>
  <p>其他联系方式：<asp:TextBox ID="other" runat="server" /></p>
  <p>内容：<asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" /></p>
  <asp:LinkButton ID="LinkButton1" runat="server" Text="提交" OnClick="LinkButton1_Click" />
  <a href="MsgList.aspx">查看留言</a>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
