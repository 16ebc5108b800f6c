<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_planning.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_planning" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
        <MasterTableView DataKeyNames="DateAdded" AutoGenerateColumns="false">
            <Columns>
                <telerik:GridBoundColumn DataField="DateAdded" HeaderText="Date" />
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
            </Columns>
            <DetailTables>
                <telerik:GridTableView DataSourceID="sqlDSPlanning" DataKeyNames="PlanningLogID" AutoGenerateColumns="false">
                    <Columns>
                        <telerik:GridBoundColumn DataField="MediaCode" HeaderText="MediaCode" />
                        <telerik:GridBoundColumn DataField="Billboardstype" HeaderText="Billboardstype" />
                        <telerik:GridBoundColumn DataField="Carriers" HeaderText="Carriers" />
                        <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
                    </Columns>
                </telerik:GridTableView>
            </DetailTables>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:SqlDataSource ID="sqlDSPlanning" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM PlanningLog" />
</asp:Content>
