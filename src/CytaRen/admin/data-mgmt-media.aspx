<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_Media.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Media" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
        <asp:DropDownList ID="lstMediaType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstMediaType_SelectedIndexChanged" />
        <asp:TextBox ID="tbMediaCode" runat="server" />
        <asp:TextBox ID="tbMediaName" runat="server" />
        <asp:Button ID="btnAddNew" runat="server" Text="Add" OnClick="btnAddNew_Clicked" />
        <telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="50" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand" OnUpdateCommand="radGrid_UpdateCommand">
            <MasterTableView DataKeyNames="MediaCode" AutoGenerateColumns="false">
                <DetailTables>
                    <telerik:GridTableView DataSourceID="sqlDSProg" DataKeyNames="ProgramCode" AutoGenerateColumns="false">
                        <ParentTableRelation><telerik:GridRelationFields MasterKeyField="MediaCode" DetailKeyField="MediaCode" /></ParentTableRelation>
                        <Columns>
                            <telerik:GridBoundColumn DataField="ProgramCode" HeaderText="Code" />
                            <telerik:GridBoundColumn DataField="ProgramName" HeaderText="Program" />
                            <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                        </Columns>
                    </telerik:GridTableView>
                </DetailTables>
                <Columns>
                    <telerik:GridBoundColumn DataField="MediaCode" HeaderText="Code" />
                    <telerik:GridBoundColumn DataField="MediaName" HeaderText="Media / channel" />
                    <telerik:GridBoundColumn DataField="LastModifiedDate" HeaderText="Last modified" />
                    <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
    <asp:SqlDataSource ID="sqlDSMediaType" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT MediaTypeCode, MediaTypeName FROM MediaType ORDER BY MediaTypeName" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" />
    <asp:SqlDataSource ID="sqlDSProg" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT ProgramCode, ProgramName FROM Program WHERE MediaCode = @MediaCode ORDER BY ProgramName">
        <SelectParameters><asp:Parameter Name="MediaCode" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
