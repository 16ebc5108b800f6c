<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="../StaticContentTV.aspx.cs" Inherits="CytaRen.StaticContentTV" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            <telerik:RadEditor ID="RadEditorContactUS" runat="server" />
            <asp:ImageButton ID="btnContactUs" runat="server" AlternateText="Save" OnClick="btnContactUs_Click" />
            <asp:Label ID="lblResult" runat="server" Visible="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT ContactUsText FROM tblContactUs" />
</asp:Content>
