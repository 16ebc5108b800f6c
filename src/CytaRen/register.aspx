<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Admin/Register.aspx.cs" Inherits="CytaRen.Admin.Register" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:Label ID="lblMsg" runat="server" />
    <asp:TextBox ID="tbScreenName" runat="server" />
    <asp:RequiredFieldValidator runat="server" ControlToValidate="tbScreenName" ErrorMessage="Screen name is required" />
    <asp:TextBox ID="tbEmail" runat="server" />
    <asp:RequiredFieldValidator runat="server" ControlToValidate="tbEmail" ErrorMessage="Email is required" />
    <asp:TextBox ID="tbPassword" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator runat="server" ControlToValidate="tbPassword" ErrorMessage="Password is required" />
    <asp:DropDownList ID="lstRole" runat="server">
        <asp:ListItem>user</asp:ListItem>
        <asp:ListItem>advanced user</asp:ListItem>
        <asp:ListItem>company</asp:ListItem>
        <asp:ListItem>admin</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="btnSave" runat="server" Text="Register" OnClick="btnSave_Click" />
</asp:Content>
