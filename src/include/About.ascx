<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="About.ascx.cs" Inherits="include_About" %>
<div id="aboutmenu">
  <a href="About.aspx?id=1">公司简介</a> |
  <a href="About.aspx?id=8">产品特点</a> |
  <a href="Song.aspx">企业之歌</a> |
  <a href="EnAbout.aspx">English</a>
</div>
