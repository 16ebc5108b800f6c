<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="CytaRen.Client.Default" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <a href="Company_Orders.aspx">Orders</a>
    <a href="Company_Users.aspx">Users</a>
</asp:Content>
