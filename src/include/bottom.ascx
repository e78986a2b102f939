<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="bottom.ascx.cs" Inherits="include_bottom" %>
<div id="bottom">版权所有 &copy; <%= Application["site_name"] %></div>
