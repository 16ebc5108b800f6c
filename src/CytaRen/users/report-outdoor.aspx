<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_Outdoor.aspx.cs" Inherits="CytaRen.Users.Report_Outdoor" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<asp:UpdatePanel ID="pnlUpdate" runat="server"><ContentTemplate>
<telerik:RadGrid ID="radGridAll" runat="server" OnNeedDataSource="radGridAll_NeedDataSource" OnItemCommand="radGridAll_ItemCommand">
<MasterTableView DataKeyNames="MediaType,CountRecord" AutoGenerateColumns="false"><Columns>
<telerik:GridButtonColumn CommandName="GetDetail" DataTextField="MediaTypeName" HeaderText="Media" UniqueName="MediaTypeName" />
<telerik:GridBoundColumn DataField="CountRecord" HeaderText="Records" />
<telerik:GridBoundColumn DataField="InvestmentGrid" HeaderText="Investment" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:ObjectDataSource ID="objDSAll" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportOutdoor_Count" SelectCountMethod="GetReportOutdoor_RowCountTotal"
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
<asp:Parameter Name="brandCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="prodVersionCode" Type="Int32" />
<asp:Parameter Name="agencyCode" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="size" Type="Int32" />
<asp:Parameter Name="quality" Type="String" />
<asp:Parameter Name="typeOfAds" Type="Int32" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
<div id="InnerDIVTOP" runat="server" visible="false">
<asp:LinkButton ID="lnlBack" runat="server" Text="Back to the summary" OnClick="lnlBack_Clicked" />
<asp:Button ID="btnExport" runat="server" Text="Export to Excel" OnClick="btnExport_Clicked" />
</div>
<div id="InnerDIV" runat="server" style="display:none">
<telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="10">
<MasterTableView AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="RFDate" UniqueName="RFDate" HeaderText="RFDate" DataFormatString="{0:d}" />
<telerik:GridBoundColumn DataField="MediaTypeName" UniqueName="MediaTypeName" HeaderText="MediaType" />
<telerik:GridBoundColumn DataField="MediaName" UniqueName="MediaName" HeaderText="Media" />
<telerik:GridBoundColumn DataField="SectorName" UniqueName="SectorName" HeaderText="Sector" />
<telerik:GridBoundColumn DataField="SubSectorName" UniqueName="SubSectorName" HeaderText="SubSector" />
<telerik:GridBoundColumn DataField="CategoryName" UniqueName="CategoryName" HeaderText="Category" />
<telerik:GridBoundColumn DataField="AgencyName" UniqueName="AgencyName" HeaderText="Agency" />
<telerik:GridBoundColumn DataField="AdvertiserName" UniqueName="AdvertiserName" HeaderText="Advertiser" />
<telerik:GridBoundColumn DataField="BrandName" UniqueName="BrandName" HeaderText="Brand" />
<telerik:GridBoundColumn DataField="ProductName" UniqueName="ProductName" HeaderText="Product" />
<telerik:GridBoundColumn DataField="ProdVersionName" UniqueName="ProdVersionName" HeaderText="ProdVersion" />
<telerik:GridBoundColumn DataField="Size" UniqueName="Size" HeaderText="Size" />
<telerik:GridBoundColumn DataField="Quality" UniqueName="Quality" HeaderText="Quality" />
<telerik:GridBoundColumn DataField="TypeOfAds" UniqueName="TypeOfAds" HeaderText="TypeOfAds" />
<telerik:GridBoundColumn DataField="CarrierName" UniqueName="CarrierName" HeaderText="CarrierName" />
<telerik:GridBoundColumn DataField="VisibilityName" UniqueName="VisibilityName" HeaderText="VisibilityName" />
<telerik:GridBoundColumn DataField="BetweenAvenue" UniqueName="BetweenAvenue" HeaderText="BetweenAvenue" />
<telerik:GridBoundColumn DataField="RealCost" UniqueName="RealCost" HeaderText="RealCost" DataFormatString="{0:N2}" />
</Columns></MasterTableView></telerik:RadGrid>
</div>
<asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportOutdoor_Paged" SelectCountMethod="GetReportOutdoor_RowCount"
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
<asp:Parameter Name="brandCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="prodVersionCode" Type="Int32" />
<asp:Parameter Name="agencyCode" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="size" Type="Int32" />
<asp:Parameter Name="quality" Type="String" />
<asp:Parameter Name="typeOfAds" Type="Int32" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="objDSExport" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportOutdoor_Export" SelectCountMethod="GetReportOutdoor_RowCountExport"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="sectorCode" Type="Int32" />
<asp:Parameter Name="subSectorCode" Type="Int32" />
<asp:Parameter Name="categoryCode" Type="Int32" />
<asp:Parameter Name="advertiserCode" Type="Int32" />
<asp:Parameter Name="brandCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="prodVersionCode" Type="Int32" />
<asp:Parameter Name="agencyCode" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="size" Type="Int32" />
<asp:Parameter Name="quality" Type="String" />
<asp:Parameter Name="typeOfAds" Type="Int32" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
</ContentTemplate>
<Triggers><asp:PostBackTrigger ControlID="btnExport" /></Triggers>
</asp:UpdatePanel>
</asp:Content>
