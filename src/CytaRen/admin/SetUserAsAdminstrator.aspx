<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="SetUserAsAdminstrator.aspx.cs" Inherits="CytaRen.Admin.SetUserAsAdminstrator" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:DropDownList ID="ddlRoles" runat="server" />
    <asp:ImageButton ID="imgbtnSave" runat="server" AlternateText="Save" OnClick="imgbtnSave_click" />
    <telerik:RadGrid ID="radGridAll" runat="server" OnNeedDataSource="radGridAll_NeedDataSource">
        <MasterTableView DataKeyNames="UserID" AutoGenerateColumns="false">
            <Columns>
                <telerik:GridClientSelectColumn />
                <telerik:GridBoundColumn DataField="UserName" HeaderText="User" />
                <telerik:GridBoundColumn DataField="FullName" HeaderText="Name" />
                <telerik:GridBoundColumn DataField="CompanyName" HeaderText="Company" />
                <telerik:GridBoundColumn DataField="RoleName" HeaderText="Role" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
