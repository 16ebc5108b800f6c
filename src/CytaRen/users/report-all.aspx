<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_All.aspx.cs" Inherits="CytaRen.Users.Report_All" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<asp:UpdatePanel ID="pnlUpdate" runat="server"><ContentTemplate>
<div id="SummaryDIVTOP" runat="server">
<asp:Label ID="lblSummary" runat="server" />
<asp:Panel ID="pnlSummaryCategory" runat="server"><asp:Button ID="btnDownloadAllSummary" runat="server" Text="Download all of the category" OnClick="btnDownloadAllSummary_Clicked" /></asp:Panel>
<asp:Panel ID="pnlSummaryProduct" runat="server"><asp:Button ID="btnDownloadAllSummaryProduct" runat="server" Text="Download all of the brand" OnClick="btnDownloadAllSummaryProduct_Clicked" /></asp:Panel>
<asp:Panel ID="pnlSummaryAdv" runat="server"><asp:Button ID="btnDownloadAllSummaryAdvertiser" runat="server" Text="Download all of the advertiser" OnClick="btnDownloadAllSummaryAdvertiser_Clicked" /></asp:Panel>
<asp:Button ID="btnExportSummary" runat="server" Text="Export to Excel" OnClick="btnExportSummary_Clicked" />
</div>
<telerik:RadGrid ID="radGridAll" runat="server" OnNeedDataSource="radGridAll_NeedDataSource" OnItemCommand="radGridAll_ItemCommand">
<MasterTableView DataKeyNames="MediaType,CountRecord" AutoGenerateColumns="false"><Columns>
<telerik:GridTemplateColumn UniqueName="MediaType" HeaderText="Code"><ItemTemplate><asp:Label ID="lblMTN" runat="server" Text='<%# Eval("MediaType") %>' /></ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridButtonColumn CommandName="GetDetail" DataTextField="MediaTypeName" HeaderText="Media" UniqueName="MediaTypeName" />
<telerik:GridBoundColumn DataField="CountRecord" HeaderText="Records" />
<telerik:GridBoundColumn DataField="InvestmentGrid" HeaderText="Investment" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:ObjectDataSource ID="objDSAll" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_Count" SelectCountMethod="GetReportAll_RowCountTotal"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" /><asp:Parameter Name="sDate" Type="DateTime" /><asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" /><asp:Parameter Name="searchRD" Type="Boolean" /><asp:Parameter Name="searchCB" Type="Boolean" /><asp:Parameter Name="searchPR" Type="Boolean" /><asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" /><asp:Parameter Name="sectorName" Type="String" /><asp:Parameter Name="subSectorName" Type="String" /><asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="advertiserName" Type="String" /><asp:Parameter Name="brandName" Type="String" /><asp:Parameter Name="productName" Type="String" /><asp:Parameter Name="agencyName" Type="String" />
<asp:Parameter Name="sPrice" Type="Int32" /><asp:Parameter Name="ePrice" Type="Int32" /><asp:Parameter Name="fa" Type="Boolean" />
<asp:Parameter Name="searchIN" Type="Boolean" /></SelectParameters></asp:ObjectDataSource>
<div id="InnerDIVTOP" runat="server" visible="false">
<asp:LinkButton ID="lnlBack" runat="server" Text="Back to the summary" OnClick="lnlBack_Clicked" />
<asp:Panel ID="pnlCategory" runat="server"><asp:Button ID="btnDownloadAll" runat="server" Text="Download all of the category" OnClick="btnDownloadAll_Clicked" /></asp:Panel>
<asp:Panel ID="PnlProduct" runat="server"><asp:Button ID="btnDownloadAllProduct" runat="server" Text="Download all of the brand" OnClick="btnDownloadAllProduct_Clicked" /></asp:Panel>
<asp:Panel ID="PnlAdv" runat="server"><asp:Button ID="btnDownloadAllAdv" runat="server" Text="Download all of the advertiser" OnClick="btnDownloadAllAdv_Clicked" /></asp:Panel>
<asp:Button ID="btnExport" runat="server" Text="Export to Excel" OnClick="btnExport_Clicked" />
</div>
<div id="InnerDIV" runat="server" style="display:none">
<asp:LinkButton ID="lnkGrp_Adv" runat="server" Text="Group by advertiser" CommandArgument="AdvertiserName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Agnc" runat="server" Text="Group by agency" CommandArgument="AgencyName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Brnd" runat="server" Text="Group by brand" CommandArgument="BrandName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Media" runat="server" Text="Group by media" CommandArgument="MediaName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkClearGroup" runat="server" Text="Clear grouping" Visible="false" OnClick="lnkClearGroup_Clicked" />
<telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="radGrid_NeedDataSource" OnPreRender="radGrid_PreRender" OnItemCommand="radGrid_ItemCommand">
<MasterTableView DataKeyNames="ProdVersionID,ProductID,Price,PressFile,OutDoorFile,MediaTypeCode,ShortVideoFile,RadioFile,CableFile,StreetGraph,RFDate" AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="RFDate" HeaderText="Date" DataFormatString="{0:d}" />
<telerik:GridBoundColumn DataField="MediaTypeName" HeaderText="Media type" />
<telerik:GridBoundColumn DataField="MediaName" HeaderText="Media" />
<telerik:GridBoundColumn DataField="SectorName" HeaderText="Sector" />
<telerik:GridBoundColumn DataField="CategoryName" HeaderText="Category" />
<telerik:GridBoundColumn DataField="AdvertiserName" HeaderText="Advertiser" />
<telerik:GridBoundColumn DataField="AgencyName" HeaderText="Agency" />
<telerik:GridBoundColumn DataField="BrandName" HeaderText="Brand" />
<telerik:GridBoundColumn DataField="ProductName" HeaderText="Product" />
<telerik:GridBoundColumn DataField="ProdVersionName" HeaderText="Version" />
<telerik:GridBoundColumn DataField="RealCost" UniqueName="RealCost" HeaderText="Investment" DataFormatString="{0:N2}" />
<telerik:GridButtonColumn CommandName="Add2Cart" Text="Add to cart" UniqueName="Add2Cart" />
</Columns></MasterTableView></telerik:RadGrid>
</div>
<asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_Paged" SelectCountMethod="GetReportAll_RowCount"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" /><asp:Parameter Name="sDate" Type="DateTime" /><asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" /><asp:Parameter Name="searchRD" Type="Boolean" /><asp:Parameter Name="searchCB" Type="Boolean" /><asp:Parameter Name="searchPR" Type="Boolean" /><asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" /><asp:Parameter Name="sectorName" Type="String" /><asp:Parameter Name="subSectorName" Type="String" /><asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="advertiserName" Type="String" /><asp:Parameter Name="brandName" Type="String" /><asp:Parameter Name="productName" Type="String" /><asp:Parameter Name="agencyName" Type="String" />
<asp:Parameter Name="sPrice" Type="Int32" /><asp:Parameter Name="ePrice" Type="Int32" /><asp:Parameter Name="fa" Type="Boolean" />
<asp:Parameter Name="MediaTypeCode" Type="Int32" /><asp:Parameter Name="searchIN" Type="Boolean" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="objDSExport" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_PagedExport" SelectCountMethod="GetReportAll_RowCountExport"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" /><asp:Parameter Name="sDate" Type="DateTime" /><asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="searchTV" Type="Boolean" /><asp:Parameter Name="searchRD" Type="Boolean" /><asp:Parameter Name="searchCB" Type="Boolean" /><asp:Parameter Name="searchPR" Type="Boolean" /><asp:Parameter Name="searchOD" Type="Boolean" />
<asp:Parameter Name="mediaCodes" Type="String" /><asp:Parameter Name="sectorName" Type="String" /><asp:Parameter Name="subSectorName" Type="String" /><asp:Parameter Name="categoryName" Type="String" />
<asp:Parameter Name="advertiserName" Type="String" /><asp:Parameter Name="brandName" Type="String" /><asp:Parameter Name="productName" Type="String" /><asp:Parameter Name="agencyName" Type="String" />
<asp:Parameter Name="sPrice" Type="Int32" /><asp:Parameter Name="ePrice" Type="Int32" /><asp:Parameter Name="fa" Type="Boolean" />
<asp:Parameter Name="MediaTypeCode" Type="Int32" /><asp:Parameter Name="searchIN" Type="Boolean" /></SelectParameters></asp:ObjectDataSource>
<asp:LinkButton ID="btnShowPop" runat="server" />
<asp:Panel ID="pnl" runat="server" Visible="false">
<asp:Literal ID="ltrWarningOrderNum" runat="server" />
<asp:HiddenField ID="hdnPV" runat="server" /><asp:HiddenField ID="hdnRFDate" runat="server" /><asp:HiddenField ID="hdnPD" runat="server" /><asp:HiddenField ID="hdnPrice" runat="server" />
<asp:HiddenField ID="hdnMTCode" runat="server" /><asp:HiddenField ID="hdnPressFile" runat="server" /><asp:HiddenField ID="hdnOutDoorFile" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancelPurchase_Clicked" />
<asp:Button ID="btnContinue" runat="server" Text="Continue" OnClick="btnContinuePurchase_Clicked" />
</asp:Panel>
</ContentTemplate>
<Triggers><asp:PostBackTrigger ControlID="btnExport" /><asp:PostBackTrigger ControlID="btnExportSummary" /><asp:PostBackTrigger ControlID="btnDownloadAll" /><asp:PostBackTrigger ControlID="btnDownloadAllProduct" /><asp:PostBackTrigger ControlID="btnDownloadAllAdv" /><asp:PostBackTrigger ControlID="btnDownloadAllSummary" /><asp:PostBackTrigger ControlID="btnDownloadAllSummaryProduct" /><asp:PostBackTrigger ControlID="btnDownloadAllSummaryAdvertiser" /></Triggers>
</asp:UpdatePanel>
</asp:Content>
