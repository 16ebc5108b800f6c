<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Contact.aspx.cs" Inherits="CytaRen.Contact" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:Label ID="lblContactUsDetails" runat="server" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        DataSourceMode="DataSet" SelectCommand="SELECT ContactUsText FROM tblContactUs" />
</asp:Content>
