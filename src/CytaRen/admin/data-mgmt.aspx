<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Admin_Data_Mgmt.aspx.cs" Inherits="CytaRen.Admin.Admin_Data_Mgmt" %>
<asp:Content ContentPlaceHolderID="Body" runat="server"><h2>Data management</h2></asp:Content>
