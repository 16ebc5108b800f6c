<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_TVCR.aspx.cs" Inherits="CytaRen.Users.Report_TVCR" %>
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
<telerik:GridButtonColumn CommandName="GetDetail" DataTextField="MediaTypeName" HeaderText="Media" UniqueName="MediaTypeName" />
<telerik:GridBoundColumn DataField="CountRecord" HeaderText="Records" />
<telerik:GridBoundColumn DataField="InvestmentGrid" HeaderText="Investment" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:ObjectDataSource ID="objDSAll" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportTVCR_Count" SelectCountMethod="GetReportTVCR_RowCountTotal"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="programCode" Type="Int32" />
<asp:Parameter Name="sectorCode" Type="Int32" />
<asp:Parameter Name="subSectorCode" Type="Int32" />
<asp:Parameter Name="subSector2Code" Type="Int32" />
<asp:Parameter Name="categoryCode" Type="Int32" />
<asp:Parameter Name="advertiserCode" Type="Int32" />
<asp:Parameter Name="brandCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="prodVersionCode" Type="Int32" />
<asp:Parameter Name="agencyCode" Type="Int32" />
<asp:Parameter Name="sTime" Type="Int32" />
<asp:Parameter Name="eTime" Type="Int32" />
<asp:Parameter Name="sDuration" Type="Int32" />
<asp:Parameter Name="eDuration" Type="Int32" />
<asp:Parameter Name="posInBreak" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
<div id="InnerDIVTOP" runat="server" visible="false">
<asp:LinkButton ID="lnlBack" runat="server" Text="Back to the summary" OnClick="lnlBack_Clicked" />
<asp:Panel ID="pnlCategory" runat="server"><asp:Button ID="btnDownloadAll" runat="server" Text="Download all of the category" OnClick="btnDownloadAll_Clicked" /></asp:Panel>
<asp:Panel ID="PnlProduct" runat="server"><asp:Button ID="btnDownloadAllProduct" runat="server" Text="Download all of the brand" OnClick="btnDownloadAllProduct_Clicked" /></asp:Panel>
<asp:Panel ID="PnlAdv" runat="server"><asp:Button ID="btnDownloadAllAdv" runat="server" Text="Download all of the advertiser" OnClick="btnDownloadAllAdv_Clicked" /></asp:Panel>
<asp:Button ID="btnExport" runat="server" Text="Export to Excel" OnClick="btnExport_Clicked" />
</div>
<div id="InnerDIV" runat="server" style="display:none">
<asp:LinkButton ID="lnkGrp_Adv" runat="server" Text="Group by AdvertiserName" CommandArgument="AdvertiserName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Agnc" runat="server" Text="Group by AgencyName" CommandArgument="AgencyName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Brnd" runat="server" Text="Group by BrandName" CommandArgument="BrandName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Prod" runat="server" Text="Group by ProductName" CommandArgument="ProductName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Media" runat="server" Text="Group by MediaName" CommandArgument="MediaName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkGrp_Prog" runat="server" Text="Group by ProgramName" CommandArgument="ProgramName" OnClick="lnkGrp_Clicked" />
<asp:LinkButton ID="lnkClearGroup" runat="server" Text="Clear grouping" Visible="false" OnClick="lnkClearGroup_Clicked" />
<telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="radGrid_NeedDataSource" OnPreRender="radGrid_PreRender" OnItemCommand="radGrid_ItemCommand">
<MasterTableView DataKeyNames="ProdVersionID,ProductID,Price,MediaTypeCode,ShortVideoFile,RadioFile,CableFile,RFDate" AutoGenerateColumns="false"><Columns>
<telerik:GridBoundColumn DataField="RFDate" UniqueName="RFDate" HeaderText="RFDate" DataFormatString="{0:d}" />
<telerik:GridBoundColumn DataField="MediaTypeName" UniqueName="MediaType" HeaderText="MediaType" />
<telerik:GridBoundColumn DataField="MediaName" UniqueName="Media" HeaderText="Media" />
<telerik:GridBoundColumn DataField="ProgramName" UniqueName="Program" HeaderText="Program" />
<telerik:GridBoundColumn DataField="SectorName" UniqueName="Sector" HeaderText="Sector" />
<telerik:GridBoundColumn DataField="SubSectorName" UniqueName="SubSector" HeaderText="SubSector" />
<telerik:GridBoundColumn DataField="CategoryName" UniqueName="Category" HeaderText="Category" />
<telerik:GridBoundColumn DataField="AgencyName" UniqueName="Agency" HeaderText="Agency" />
<telerik:GridBoundColumn DataField="AdvertiserName" UniqueName="Advertiser" HeaderText="Advertiser" />
<telerik:GridBoundColumn DataField="BrandName" UniqueName="Brand" HeaderText="Brand" />
<telerik:GridBoundColumn DataField="ProductName" UniqueName="Product" HeaderText="Product" />
<telerik:GridBoundColumn DataField="ProdVersionName" UniqueName="ProdVersion" HeaderText="ProdVersion" />
<telerik:GridBoundColumn DataField="TimeStartFormatted" UniqueName="STime" HeaderText="STime" />
<telerik:GridBoundColumn DataField="TimeEndFormatted" UniqueName="ETime" HeaderText="ETime" />
<telerik:GridBoundColumn DataField="Duration" UniqueName="Duration" HeaderText="Duration" />
<telerik:GridBoundColumn DataField="PositionInBreak" UniqueName="PositionInBreak" HeaderText="PositionInBreak" />
<telerik:GridBoundColumn DataField="RealCost" UniqueName="RealCost" HeaderText="RealCost" DataFormatString="{0:N2}" />
<telerik:GridButtonColumn CommandName="Add2Cart" Text="Add to cart" UniqueName="Add2Cart" />
</Columns></MasterTableView></telerik:RadGrid>
</div>
<asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportTVCR_Paged" SelectCountMethod="GetReportTVCR_RowCount"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="programCode" Type="Int32" />
<asp:Parameter Name="sectorCode" Type="Int32" />
<asp:Parameter Name="subSectorCode" Type="Int32" />
<asp:Parameter Name="subSector2Code" Type="Int32" />
<asp:Parameter Name="categoryCode" Type="Int32" />
<asp:Parameter Name="advertiserCode" Type="Int32" />
<asp:Parameter Name="brandCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="prodVersionCode" Type="Int32" />
<asp:Parameter Name="agencyCode" Type="Int32" />
<asp:Parameter Name="sTime" Type="Int32" />
<asp:Parameter Name="eTime" Type="Int32" />
<asp:Parameter Name="sDuration" Type="Int32" />
<asp:Parameter Name="eDuration" Type="Int32" />
<asp:Parameter Name="posInBreak" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="objDSExport" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportTVCR_Export" SelectCountMethod="GetReportTVCR_RowCountExport"
 EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters>
<asp:Parameter Name="userID" Type="Int32" />
<asp:Parameter Name="sDate" Type="DateTime" />
<asp:Parameter Name="eDate" Type="DateTime" />
<asp:Parameter Name="mediaTypeCode" Type="Int32" />
<asp:Parameter Name="mediaCodes" Type="String" />
<asp:Parameter Name="programCode" Type="Int32" />
<asp:Parameter Name="sectorCode" Type="Int32" />
<asp:Parameter Name="subSectorCode" Type="Int32" />
<asp:Parameter Name="subSector2Code" Type="Int32" />
<asp:Parameter Name="categoryCode" Type="Int32" />
<asp:Parameter Name="advertiserCode" Type="Int32" />
<asp:Parameter Name="brandCode" Type="Int32" />
<asp:Parameter Name="productCode" Type="Int32" />
<asp:Parameter Name="prodVersionCode" Type="Int32" />
<asp:Parameter Name="agencyCode" Type="Int32" />
<asp:Parameter Name="sTime" Type="Int32" />
<asp:Parameter Name="eTime" Type="Int32" />
<asp:Parameter Name="sDuration" Type="Int32" />
<asp:Parameter Name="eDuration" Type="Int32" />
<asp:Parameter Name="posInBreak" Type="Int32" />
<asp:Parameter Name="sPrice" Type="Int32" />
<asp:Parameter Name="ePrice" Type="Int32" />
<asp:Parameter Name="fa" Type="Boolean" />
</SelectParameters></asp:ObjectDataSource>
<asp:LinkButton ID="btnShowPop" runat="server" />
<asp:Panel ID="pnl" runat="server" Visible="false">
<asp:Literal ID="ltrWarningOrderNum" runat="server" />
<asp:HiddenField ID="hdnPV" runat="server" /><asp:HiddenField ID="hdnRFDate" runat="server" /><asp:HiddenField ID="hdnPD" runat="server" /><asp:HiddenField ID="hdnPrice" runat="server" /><asp:HiddenField ID="hdnMTCode" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancelPurchase_Clicked" />
<asp:Button ID="btnContinue" runat="server" Text="Continue" OnClick="btnContinuePurchase_Clicked" />
</asp:Panel>
</ContentTemplate>
<Triggers><asp:PostBackTrigger ControlID="btnExport" /><asp:PostBackTrigger ControlID="btnExportSummary" /><asp:PostBackTrigger ControlID="btnDownloadAll" /><asp:PostBackTrigger ControlID="btnDownloadAllProduct" /><asp:PostBackTrigger ControlID="btnDownloadAllAdv" /><asp:PostBackTrigger ControlID="btnDownloadAllSummary" /><asp:PostBackTrigger ControlID="btnDownloadAllSummaryProduct" /><asp:PostBackTrigger ControlID="btnDownloadAllSummaryAdvertiser" /></Triggers>
</asp:UpdatePanel>
</asp:Content>
