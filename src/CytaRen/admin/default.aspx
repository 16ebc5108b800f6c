<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="default.aspx.cs" Inherits="CytaRen.Admin.Default" %>
<asp:Content ContentPlaceHolderID="Body" runat="server"><h2>Dashboard</h2></asp:Content>
