<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="User_Mgmt_allPdf.aspx.cs" Inherits="CytaRen.Admin.User_Mgmt_allPdf" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            From <telerik:RadCalendar ID="calS" runat="server" />
            To <telerik:RadCalendar ID="calE" runat="server" />
            <asp:LinkButton ID="btnSend" runat="server" Text="Send" OnClick="btnSend_Clicked" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
