<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="NewsClass.ascx.cs" Inherits="include_NewsClass" %>
<div id="newsclass">
  <h3>新闻分类</h3>
  <ul>
    <asp:Repeater ID="rtClass" runat="server">
      <ItemTemplate><li><a href="News.aspx?id=<%# Eval("id") %>"><%# Eval("classname") %></a></li></ItemTemplate>
    </asp:Repeater>
  </ul>
</div>
