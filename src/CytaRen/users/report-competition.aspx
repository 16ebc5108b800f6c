<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_competition.aspx.cs" Inherits="CytaRen.Users.Report_competition" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="System.Web.DataVisualization" Namespace="System.Web.UI.DataVisualization.Charting" TagPrefix="asp" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<div id="InnerDIVTOP" runat="server">
<asp:Label ID="lblSummary" runat="server" Text="Investment by brand and media" /> <asp:Label ID="lblCategory" runat="server" />
<asp:Label ID="lblFromDate" runat="server" /> - <asp:Label ID="lblToDate" runat="server" />
<asp:Button ID="btnExport" runat="server" Text="Export to Excel" OnClick="btnExport_Clicked" />
</div>
<asp:Chart ID="Chart1" runat="server" />
<telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="radGrid_NeedDataSource">
<MasterTableView AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="BrandName" HeaderText="Brand" />
<telerik:GridBoundColumn DataField="MediaTypeName" HeaderText="Media" />
<telerik:GridBoundColumn DataField="Investment" HeaderText="Investment" DataFormatString="{0:N2}" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:Label ID="lblSummary2" runat="server" Text="Insertions by brand and media" />
<telerik:RadGrid ID="radGridIn" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="radGridIn_NeedDataSource">
<MasterTableView AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="BrandName" HeaderText="Brand" />
<telerik:GridBoundColumn DataField="MediaTypeName" HeaderText="Media" />
<telerik:GridBoundColumn DataField="Insertions" HeaderText="Insertions" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_Competition" SelectCountMethod="GetReportCompetition_RowCount"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" />
<asp:Parameter Name="searchRD" Type="Boolean" />
<asp:Parameter Name="searchCB" Type="Boolean" />
<asp:Parameter Name="searchPR" Type="Boolean" />
<asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="sectorName" Type="String" />
<asp:Parameter Name="subSectorName" Type="String" />
<asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="brandName" Type="String" />
<asp:Parameter Name="MediaTypeCode" Type="Int32" DefaultValue="0" />
<asp:Parameter Name="searchIN" Type="Boolean" />
<asp:Parameter Name="brandNames" Type="String" />
</SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="objDSGraph" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_CompetitionGraph" SelectCountMethod="GetReportCompetition_RowCountGraph"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" />
<asp:Parameter Name="searchRD" Type="Boolean" />
<asp:Parameter Name="searchCB" Type="Boolean" />
<asp:Parameter Name="searchPR" Type="Boolean" />
<asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="sectorName" Type="String" />
<asp:Parameter Name="subSectorName" Type="String" />
<asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="brandName" Type="String" />
<asp:Parameter Name="MediaTypeCode" Type="Int32" DefaultValue="0" />
<asp:Parameter Name="searchIN" Type="Boolean" />
<asp:Parameter Name="brandNames" Type="String" />
</SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="ObjDS1" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_Insertions" SelectCountMethod="GetReportInsertions_RowCount"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS1_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" />
<asp:Parameter Name="searchRD" Type="Boolean" />
<asp:Parameter Name="searchCB" Type="Boolean" />
<asp:Parameter Name="searchPR" Type="Boolean" />
<asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="sectorName" Type="String" />
<asp:Parameter Name="subSectorName" Type="String" />
<asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="brandName" Type="String" />
<asp:Parameter Name="MediaTypeCode" Type="Int32" DefaultValue="0" />
<asp:Parameter Name="searchIN" Type="Boolean" />
<asp:Parameter Name="brandNames" Type="String" />
</SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="ObjDsCountGraph" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_InsertionsGraph" SelectCountMethod="GetReportInsertions_RowCountGraph"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" />
<asp:Parameter Name="searchRD" Type="Boolean" />
<asp:Parameter Name="searchCB" Type="Boolean" />
<asp:Parameter Name="searchPR" Type="Boolean" />
<asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="sectorName" Type="String" />
<asp:Parameter Name="subSectorName" Type="String" />
<asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="brandName" Type="String" />
<asp:Parameter Name="MediaTypeCode" Type="Int32" DefaultValue="0" />
<asp:Parameter Name="searchIN" Type="Boolean" />
<asp:Parameter Name="brandNames" Type="String" />
</SelectParameters></asp:ObjectDataSource>
</asp:Content>
