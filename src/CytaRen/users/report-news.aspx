<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_News.aspx.cs" Inherits="CytaRen.Users.Report_News" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<asp:Button ID="btnPdf" runat="server" Text="PDF" OnClick="btnPdf_Clicked" />
<telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="radGrid_NeedDataSource">
<MasterTableView AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="RFDate" HeaderText="RFDate" DataFormatString="{0:d}" />
<telerik:GridBoundColumn DataField="MediaName" HeaderText="Media" />
<telerik:GridBoundColumn DataField="NewsTitle" HeaderText="Title" />
<telerik:GridBoundColumn DataField="NewsTypeName" HeaderText="NewsType" />
<telerik:GridBoundColumn DataField="SectionName" HeaderText="Section" />
<telerik:GridBoundColumn DataField="PageNumber" HeaderText="PageNumber" />
<telerik:GridBoundColumn DataField="SectorName" HeaderText="Sector" />
<telerik:GridBoundColumn DataField="CategoryName" HeaderText="Category" />
<telerik:GridBoundColumn DataField="ProductName" HeaderText="Product" />
<telerik:GridBoundColumn DataField="RealCost" HeaderText="RealCost" DataFormatString="{0:N2}" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportNews" SelectCountMethod="GetReportNews_RowCount"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="sectorCode" Type="Int32" />
<asp:Parameter Name="subSectorCode" Type="Int32" />
<asp:Parameter Name="categoryCode" Type="Int32" />
<asp:Parameter Name="advertiserCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="sectionCode" Type="Int32" />
<asp:Parameter Name="newsTypeCode" Type="Int32" />
<asp:Parameter Name="newsMediaType" Type="String" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
</asp:Content>
