<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="User_Mgmt_log.aspx.cs" Inherits="CytaRen.Admin.User_Mgmt_log" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="pnlUpdate" runat="server">
        <asp:HiddenField ID="hdnUserID" runat="server" />
        <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource">
            <MasterTableView AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="UserName" HeaderText="Login" />
                    <telerik:GridBoundColumn DataField="IpAddress" HeaderText="IP address" />
                    <telerik:GridBoundColumn DataField="LoginDate" HeaderText="Date" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
</asp:Content>
