<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Admin_Buttom.ascx.cs" Inherits="Admin_Admin_Buttom" %>
<div id="adminbuttom">版权所有 &copy; <%= Application["site_name"] %></div>
