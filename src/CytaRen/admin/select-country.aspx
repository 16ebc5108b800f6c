<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Select_Country.aspx.cs" Inherits="CytaRen.Admin.Select_Country" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:DropDownList ID="lstCountry" runat="server" />
    <asp:Button ID="btnGo" runat="server" Text="Go" OnClick="btnGo_Clicked" />
</asp:Content>
