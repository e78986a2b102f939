<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="top.ascx.cs" Inherits="include_top" %>
<div id="top">
  <h1><%= Application["site_name"] %></h1>
  <a href="default.aspx">首页</a> |
  <a href="About.aspx">关于我们</a> |
  <a href="News.aspx">新闻中心</a> |
  <a href="ProShow.aspx">产品展示</a> |
  <a href="Culture.aspx">企业文化</a> |
  <a href="Cause.aspx">成功案例</a> |
  <a href="Company.aspx">合作客户</a> |
  <a href="HrDemand.aspx">人才招聘</a> |
  <a href="MsgList.aspx">留言板</a> |
  <a href="EnAbout.aspx">English</a>
</div>
