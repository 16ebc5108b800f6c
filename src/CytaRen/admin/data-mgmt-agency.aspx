<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data.Mgmt.Agency.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Agency" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
        <telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="50" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
            <MasterTableView DataKeyNames="AgencyID" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="AgencyCode" HeaderText="Code" />
                    <telerik:GridBoundColumn DataField="AgencyName" HeaderText="Name" />
                    <telerik:GridBoundColumn DataField="LastModifiedDate" HeaderText="Last modified" />
                    <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
</asp:Content>
