<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="left.aspx.cs" Inherits="Admin_left" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>菜单</title>
</head>
<body>
<form id="form1" runat="server">
  <h4>关于我们</h4>
  <asp:Repeater ID="rtAbout" runat="server">
    <ItemTemplate><a href="AboutUsUp.aspx?ID=<%# Eval("id") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
  </asp:Repeater>
  <a href="AboutUs_Add.aspx" target="main">添加栏目</a><br />
  <a href="AboutUs.aspx" target="main">栏目管理</a><br />
  <h4>新闻</h4>
  <a href="News_Class.aspx" target="main">新闻分类</a><br />
  <a href="News_Add.aspx" target="main">添加新闻</a><br />
  <a href="News_Manage.aspx" target="main">新闻管理</a><br />
  <h4>图片</h4>
  <a href="Pic_Class.aspx" target="main">图片分类</a><br />
  <a href="Pic_Add.aspx" target="main">添加图片</a><br />
  <a href="Pic_Manage.aspx" target="main">图片管理</a><br />
  <h4>产品</h4>
  <a href="Pro_Class.aspx" target="main">产品分类</a><br />
  <a href="Pro_Add.aspx" target="main">添加产品</a><br />
  <a href="Pro_Manage.aspx" target="main">产品管理</a><br />
  <h4>客户与招聘</h4>
  <a href="Ku_Add.aspx" target="main">添加客户</a><br />
  <a href="Ku_Manage.aspx" target="main">客户管理</a><br />
  <a href="Hr_Add.aspx" target="main">添加招聘</a><br />
  <a href="Hr_Manage.aspx" target="main">招聘管理</a><br />
  <a href="HrAcc_Manage.aspx" target="main">应聘管理</a><br />
  <h4>企业文化</h4>
  <a href="Culture_Add.aspx" target="main">添加文化</a><br />
  <a href="Culture_Manage.aspx" target="main">文化管理</a><br />
  <h4>系统</h4>
  <a href="Link_Manage.aspx" target="main">友情链接</a><br />
  <a href="Message.aspx" target="main">留言管理</a><br />
  <a href="Site_Config.aspx" target="main">网站设置</a><br />
  <a href="Admin_Manage.aspx" target="main">管理员</a><br />
  <a href="BackDatabase.aspx" target="main">数据库备份</a><br />
  <a href="LogManage.aspx" target="main">操作日志</a><br />
  <a href="YX_SystemWeb.aspx" target="main">系统信息</a><br />
  <a href="loginout.aspx" target="_top">退出</a>
</form>
</body>
</html>
