<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="default.aspx.cs" Inherits="_Default" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<%@ Register Src="include/contact.ascx" TagName="contact" TagPrefix="uc1" %>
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
  <div id="slide"></div>
  <script type="text/javascript">
    var pics = '<%= strPic %>'.split('|'), links = '<%= strLink %>'.split('|'), texts = '<%= strText %>'.split('|'), html = '';
    for (var i = 0; i < pics.length && pics[i] != ''; i++) html += '<a href="' + links[i] + '"><img src="' + pics[i] + '" alt="' + texts[i] + '" /></a>';
    document.getElementById('slide').innerHTML = html;
  </script>
  <h3>网站公告</h3>
  <p><a href="GG.aspx"><%= g_title %></a></p>
  <h3>公司动态</h3>
  <ul>
    <asp:Repeater ID="rtAction" runat="server">
      <ItemTemplate><li><a href="NewsDetail.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("updatetime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
    </asp:Repeater>
  </ul>
  <h3>企业文化</h3>
  <asp:Label ID="lblCulture" runat="server" />
  <h3>合作客户</h3>
  <asp:Repeater ID="rtCompany" runat="server">
    <ItemTemplate><a href="ComDetail.aspx?id=<%# Eval("id") %>"><%# Eval("k_title") %></a> </ItemTemplate>
  </asp:Repeater>
  <h3>友情链接</h3>
  <asp:Repeater ID="rtLink" runat="server">
    <ItemTemplate><a href="<%# Eval("l_url") %>"><%# Eval("l_title") %></a> </ItemTemplate>
  </asp:Repeater>
  <uc1:contact ID="Contact1" runat="server" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
