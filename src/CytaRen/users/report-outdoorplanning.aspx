<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_OutdoorPlanning.aspx.cs" Inherits="CytaRen.Users.Report_OutdoorPlanning" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<asp:Button ID="btnExport" runat="server" Text="Export to Excel" OnClick="btnExport_Clicked" />
<telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="radGrid_NeedDataSource">
<MasterTableView AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="MediaName" HeaderText="Avenue" />
<telerik:GridBoundColumn DataField="Carriers" HeaderText="Carriers" />
<telerik:GridBoundColumn DataField="Billboardstype" HeaderText="Billboards type" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportPlanning_Paged" SelectCountMethod="GetReportPlanning_RowCount"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
</SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="objDSExport" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportPlanning_Export" SelectCountMethod="GetReportPlanning_RowCountExport"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
</SelectParameters></asp:ObjectDataSource>
</asp:Content>
