<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="User_Mgmt_List.aspx.cs" Inherits="CytaRen.Admin.User_Mgmt_List" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="pnlUpdate" runat="server">
        <asp:HiddenField ID="hdnCompanyID" runat="server" />
        <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
            <MasterTableView DataKeyNames="SiteUserID" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="UserName" HeaderText="Login" />
                    <telerik:GridBoundColumn DataField="FullName" HeaderText="Name" />
                    <telerik:GridBoundColumn DataField="CompanyName" HeaderText="Client" />
                    <telerik:GridBoundColumn DataField="ValidFromDate" HeaderText="Valid from" />
                    <telerik:GridBoundColumn DataField="ValidToDate" HeaderText="Valid to" />
                    <telerik:GridTemplateColumn HeaderText="">
                        <ItemTemplate>
                            <a href='user-mgmt-addedit.aspx?uid=<%# Eval("SiteUserID") %>&amp;cid=<%# Eval("CompanyCode") %>'>Edit</a>
                            <a href='User_Mgmt_log.aspx?uid=<%# Eval("SiteUserID") %>'>Log</a>
                        </ItemTemplate>
                    </telerik:GridTemplateColumn>
                    <telerik:GridButtonColumn UniqueName="btnDelete" CommandName="Delete" Text="Delete" ConfirmText="Delete this user?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
</asp:Content>
