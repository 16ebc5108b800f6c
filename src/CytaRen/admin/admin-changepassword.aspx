<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="admin-changepassword.aspx.cs" Inherits="CytaRen.admin.admin_changepassword" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            <asp:ValidationSummary ID="vSummary" runat="server" />
            <asp:Label ID="lblResult" runat="server" />
            <asp:Label ID="lblUserName" runat="server" />
            <asp:TextBox ID="tbCurrentPassword" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="rfCurrentPassword" runat="server" ControlToValidate="tbCurrentPassword" ErrorMessage="Current password is required" />
            <asp:TextBox ID="tbNewPassword" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="rfNewPassword" runat="server" ControlToValidate="tbNewPassword" ErrorMessage="New password is required" />
            <asp:TextBox ID="tbNewConfirmPassword" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="rfNewConfirmPassword" runat="server" ControlToValidate="tbNewConfirmPassword" ErrorMessage="Confirm the new password" />
            <asp:CompareValidator ID="cmpPasswords" runat="server" ControlToValidate="tbNewConfirmPassword" ControlToCompare="tbNewPassword" ErrorMessage="Passwords do not match" />
            <asp:ImageButton ID="btnChangePassword" runat="server" AlternateText="Change password" OnClick="btnChangePassword_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
