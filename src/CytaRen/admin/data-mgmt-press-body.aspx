<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_Press_Body.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Press_Body" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
        <telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="50" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
            <MasterTableView DataKeyNames="PressBodyCode" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="PressBodyCode" HeaderText="Code" />
                    <telerik:GridBoundColumn DataField="PressBodyName" HeaderText="Name" />
                    <telerik:GridBoundColumn DataField="LastModifiedDate" HeaderText="Last modified" />
                    <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
</asp:Content>
