<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="CytaRen.Client.Default" %>
<asp:Content ContentPlaceHolderID="Body" runat="server" />
