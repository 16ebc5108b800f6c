<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="User_Mgmt_AddEdit.aspx.cs" Inherits="CytaRen.Admin.User_Mgmt_AddEdit" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="pnlUpdate" runat="server">
        <asp:HiddenField ID="hdnFormMode" runat="server" />
        <asp:HiddenField ID="hdnCurPkId" runat="server" />
        <asp:HiddenField ID="hdnCurCId" runat="server" />
        <asp:Panel ID="pnlIno" runat="server" Visible="false">
            <asp:Label ID="lblMsg" runat="server" />
            <a href="user-mgmt-list.aspx">Users</a>
        </asp:Panel>
        <asp:Panel ID="pnlForm" runat="server">
            <asp:Label ID="lblMsg_top" runat="server" />
            <asp:ImageButton ID="btnAdd_top" runat="server" AlternateText="Add" OnClick="btnAdd_Click" />
            <asp:ImageButton ID="btnUpdate_top" runat="server" AlternateText="Update" OnClick="btnUpdate_Click" />
            <asp:ImageButton ID="btnDelete_top" runat="server" AlternateText="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
            <asp:ImageButton ID="btnCancel_top" runat="server" AlternateText="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
            <asp:ValidationSummary ID="vSummary" runat="server" />
            Client <asp:DropDownList ID="lstCompany" runat="server" DataTextField="CompanyName" DataValueField="CompanyCode" AutoPostBack="true" OnSelectedIndexChanged="lstCompany_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="rfvCompName" runat="server" ControlToValidate="lstCompany" InitialValue="0" ErrorMessage="Client is required" Display="None" />
            Name <asp:TextBox ID="tbFullName" runat="server" />
            <asp:RequiredFieldValidator ID="rfvFullName" runat="server" ControlToValidate="tbFullName" ErrorMessage="Name is required" Display="None" />
            Login <asp:TextBox ID="tbLoginName" runat="server" />
            <asp:RequiredFieldValidator ID="rfvLogin" runat="server" ControlToValidate="tbLoginName" ErrorMessage="Login is required" Display="None" />
            <asp:RegularExpressionValidator ID="revLoginNae" runat="server" ControlToValidate="tbLoginName" ValidationExpression="\w+" ErrorMessage="Login: letters and digits only" Display="None" />
            Password <asp:TextBox ID="tbPassword" runat="server" />
            <asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="tbPassword" ErrorMessage="Password is required" Display="None" />
            E-mail <asp:TextBox ID="tbEmail" runat="server" />
            <asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="tbEmail" ValidationExpression=".+@.+" ErrorMessage="E-mail is not valid" Display="None" />
            <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="tbEmail" ErrorMessage="E-mail is required" Display="None" />
            Cell <asp:TextBox ID="tbCell" runat="server" />
            <asp:CheckBox ID="chkAcitve" runat="server" Text="Active" />
            Valid from <asp:TextBox ID="tbValidFrom" runat="server" />
            <asp:CustomValidator ID="cvDateStart" runat="server" ControlToValidate="tbValidFrom" ClientValidationFunction="checkDate" ErrorMessage="Valid from: a date" Display="None" />
            <asp:RequiredFieldValidator ID="rfvDateStart" runat="server" ControlToValidate="tbValidFrom" ErrorMessage="Valid from is required" Display="None" />
            Valid to <asp:TextBox ID="tbValidTo" runat="server" />
            <asp:CustomValidator ID="cvDateEnd" runat="server" ControlToValidate="tbValidTo" ClientValidationFunction="checkDate" ErrorMessage="Valid to: a date" Display="None" />
            <asp:RequiredFieldValidator ID="rfvDateEnd" runat="server" ControlToValidate="tbValidTo" ErrorMessage="Valid to is required" Display="None" />
            <asp:ImageButton ID="btnAdd" runat="server" AlternateText="Add" OnClick="btnAdd_Click" />
            <asp:ImageButton ID="btnUpdate" runat="server" AlternateText="Update" OnClick="btnUpdate_Click" />
            <asp:ImageButton ID="btnDelete" runat="server" AlternateText="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
            <asp:ImageButton ID="btnCancel" runat="server" AlternateText="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
        </asp:Panel>
    </telerik:RadAjaxPanel>
    <asp:SqlDataSource ID="sqlDSComp" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT CompanyCode, CompanyName FROM Company ORDER BY CompanyName" />
</asp:Content>
