<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Company_Users.aspx.cs" Inherits="CytaRen.Client.Company_Users" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="pnlUpdate" runat="server">
        <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource">
            <MasterTableView DataKeyNames="SiteUserID" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="UserName" HeaderText="User" />
                    <telerik:GridBoundColumn DataField="FullName" HeaderText="Name" />
                    <telerik:GridBoundColumn DataField="Email" HeaderText="E-mail" />
                    <telerik:GridBoundColumn DataField="SignupDate" HeaderText="Signed up" />
                    <telerik:GridBoundColumn DataField="ValidFromDate" HeaderText="Valid from" />
                    <telerik:GridBoundColumn DataField="ValidToDate" HeaderText="Valid to" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
</asp:Content>
