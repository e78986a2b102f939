<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Cult.ascx.cs" Inherits="include_Cult" %>
<div id="cult">
  <h3>企业文化</h3>
  <ul>
    <asp:Repeater ID="rtAbout" runat="server">
      <ItemTemplate><li><a href="CultureA.aspx?id=<%# Eval("id") %>"><%# Eval("Title") %></a></li></ItemTemplate>
    </asp:Repeater>
  </ul>
</div>
