<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_Outdoor_Map.aspx.cs" Inherits="CytaRen.Users.Report_Outdoor_Map" %>
<%@ Register Src="~/users/OutDoorMap.ascx" TagName="OutDoorMap" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<asp:LinkButton ID="lnkGrp_Adv" runat="server" Text="Group by advertiser" CommandArgument="AdvertiserName" OnClick="lnkGrp_Clicked" Visible="false" />
<asp:LinkButton ID="lnkGrp_Agnc" runat="server" Text="Group by agency" CommandArgument="AgencyName" OnClick="lnkGrp_Clicked" Visible="false" />
<asp:LinkButton ID="lnkGrp_Brnd" runat="server" Text="Group by brand" CommandArgument="BrandName" OnClick="lnkGrp_Clicked" Visible="false" />
<asp:LinkButton ID="lnkGrp_Prod" runat="server" Text="Group by product" CommandArgument="ProductName" OnClick="lnkGrp_Clicked" Visible="false" />
<asp:LinkButton ID="lnkGrp_Media" runat="server" Text="Group by media" CommandArgument="MediaName" OnClick="lnkGrp_Clicked" Visible="false" />
<asp:LinkButton ID="lnkClearGroup" runat="server" Text="Clear group" OnClick="lnkClearGroup_Clicked" Visible="false" />
<asp:Label ID="lblMsg" runat="server" />
<uc:OutDoorMap ID="odMap" runat="server" />
<asp:LinkButton ID="btnShowPop" runat="server" />
<asp:Panel ID="pnl" runat="server" Visible="false">
<asp:Literal ID="ltrWarningOrderNum" runat="server" />
<asp:HiddenField ID="hdnPV" runat="server" /><asp:HiddenField ID="hdnPD" runat="server" /><asp:HiddenField ID="hdnPrice" runat="server" /><asp:HiddenField ID="hdnOutDoorFile" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancelPurchase_Clicked" />
<asp:Button ID="btnContinue" runat="server" Text="Continue" OnClick="btnContinuePurchase_Clicked" />
</asp:Panel>
</asp:Content>
