<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="company-mgmt-list.aspx.cs" Inherits="CytaRen.Admin.Company_Mgmt_List" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <a id="aAddNewClients" runat="server">Add new client</a>
    <telerik:RadAjaxPanel ID="pnlUpdate" runat="server">
        <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand" OnPreRender="radGrid_PreRender">
            <MasterTableView DataKeyNames="CompanyCode" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="CompanyName" HeaderText="Client" />
                    <telerik:GridBoundColumn DataField="ValidFromDate" HeaderText="Valid from" />
                    <telerik:GridBoundColumn DataField="ValidToDate" HeaderText="Valid to" />
                    <telerik:GridBoundColumn DataField="LastModifiedDate" HeaderText="Added" />
                    <telerik:GridTemplateColumn HeaderText="">
                        <ItemTemplate>
                            <a href='company-mgmt-addedit.aspx?cid=<%# Eval("CompanyCode") %>'>Edit</a>
                            <a href='user-mgmt-list.aspx?cid=<%# Eval("CompanyCode") %>'>Users</a>
                            <a href='user-mgmt-addedit.aspx?cid=<%# Eval("CompanyCode") %>'>Add user</a>
                            <a href='NewsAlert.aspx?cid=<%# Eval("CompanyCode") %>'>News alerts</a>
                            <a href='User_Mgmt_Pdf.aspx?cid=<%# Eval("CompanyCode") %>'>New commercials PDF</a>
                            <a href='User_Mgmt_PdfNews.aspx?cid=<%# Eval("CompanyCode") %>'>News flash</a>
                        </ItemTemplate>
                    </telerik:GridTemplateColumn>
                    <telerik:GridButtonColumn UniqueName="btnDelete" CommandName="Delete" Text="Delete" ConfirmText="Delete this client?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
</asp:Content>
