<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_NewsAlert.aspx.cs" Inherits="CytaRen.Users.Report_NewAlert" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <img id="imgLogo" runat="server" alt="" />
    <asp:HiddenField ID="hdnID" runat="server" />
    <asp:HiddenField ID="hdn" runat="server" />
    <div id="SummaryDIVTOP" runat="server">
        <asp:Label ID="lblSummary" runat="server" />
        <asp:Panel ID="pnlSummaryAdv" runat="server" Visible="false"><asp:Button ID="btnDownloadAllSummaryAdvertiser" runat="server" Text="Download all" /></asp:Panel>
        <asp:Panel ID="pnlSummaryProduct" runat="server" Visible="false"><asp:Button ID="btnDownloadAllSummaryProduct" runat="server" Text="Download all" /></asp:Panel>
        <asp:Panel ID="pnlSummaryCategory" runat="server" Visible="false"><asp:Button ID="btnDownloadAllSummary" runat="server" Text="Download all" /></asp:Panel>
        <asp:Button ID="btnExportSummary" runat="server" Text="Export to Excel" OnClick="btnExportSummary_Click" />
        <telerik:RadChart ID="ChartAvenueReport" runat="server" />
        <telerik:RadGrid ID="radGridAll" runat="server" OnNeedDataSource="radGridAll_NeedDataSource" OnItemCommand="radGridAll_ItemCommand">
            <MasterTableView DataKeyNames="ID" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="RFDate" HeaderText="Date" DataFormatString="{0:d}" />
                    <telerik:GridTemplateColumn HeaderText="Media">
                        <ItemTemplate><asp:LinkButton runat="server" CommandName='<%# Eval("MediaTypeName") %>' Text='<%# Eval("MediaTypeName") %>' /></ItemTemplate>
                    </telerik:GridTemplateColumn>
                    <telerik:GridBoundColumn DataField="Title" HeaderText="Title" />
                    <telerik:GridBoundColumn DataField="Calification" HeaderText="Calification" />
                    <telerik:GridButtonColumn CommandName="GetDetail" Text="Detail" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </div>
    <div id="InnerDIVTOP" runat="server" visible="false">
        <asp:LinkButton ID="lnlBack" runat="server" Text="Back" OnClick="lnlBack_Clicked" />
        <asp:Panel ID="PnlAdv" runat="server" Visible="false"><asp:Button ID="btnDownloadAllAdv" runat="server" Text="Download all" /></asp:Panel>
        <asp:Panel ID="PnlProduct" runat="server" Visible="false"><asp:Button ID="btnDownloadAllProduct" runat="server" Text="Download all" /></asp:Panel>
        <asp:Panel ID="pnlCategory" runat="server" Visible="false"><asp:Button ID="btnDownloadAll" runat="server" Text="Download all" /></asp:Panel>
        <asp:Button ID="btnExport" runat="server" Text="Export to Excel" OnClick="btnExport_Click" />
        <telerik:RadChart ID="RadChartResult" runat="server" />
    </div>
    <div id="InnerDIV" runat="server" style="display: none">
        <asp:DropDownList ID="ddlMediaType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMediaType_SelectedIndexChanged">
            <asp:ListItem>ALL</asp:ListItem><asp:ListItem>INTERNET</asp:ListItem><asp:ListItem>RADIO</asp:ListItem><asp:ListItem>TV</asp:ListItem><asp:ListItem>PRESS</asp:ListItem>
        </asp:DropDownList>
        <asp:DropDownList ID="ddlSortNews" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSortNews_SelectedIndexChanged">
            <asp:ListItem>Media Type</asp:ListItem><asp:ListItem>Title</asp:ListItem><asp:ListItem>Chronological</asp:ListItem><asp:ListItem>Most Recent</asp:ListItem>
        </asp:DropDownList>
        <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnItemCommand="radGrid_ItemCommand">
            <MasterTableView DataKeyNames="ID" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridTemplateColumn HeaderText="News">
                        <ItemTemplate>
                            <asp:Label ID="lblNews" runat="server" Text='<%# Eval("ID") %>' Visible="false" />
                            <%# Eval("RFDate", "{0:d}") %> <%# Eval("MediaName") %> <b><%# Eval("Title") %></b> <%# Eval("Advertiser") %>
                            <asp:HyperLink runat="server" Text="Video" Target="_blank" Visible='<%# Eval("MediaTypeName").ToString() == "TV" %>' NavigateUrl='<%# "~/SiteFiles/NewsAlertvideo.aspx?t=s&ID=" + Eval("ID") %>' />
                            <asp:HyperLink runat="server" Text="Audio" Target="_blank" Visible='<%# Eval("MediaTypeName").ToString() == "Radio" %>' NavigateUrl='<%# "~/SiteFiles/NewsAlertradio.aspx?t=s&ID=" + Eval("ID") %>' />
                            <asp:HyperLink runat="server" Text="Press" Target="_blank" Visible='<%# Eval("MediaTypeName").ToString() == "Press" %>' NavigateUrl='<%# "~/SiteFiles/NewsAlertPress.aspx?t=s&ID=" + Eval("ID") + "&file=" + Eval("ImageAudioVideoName") %>' />
                            <asp:Label ID="lblNewsSummary" runat="server" Text='<%# Eval("NewsSummary") %>' />
                            <asp:LinkButton ID="lnkReadMore" runat="server" Text="Read more" CommandName="ReadMore" CommandArgument='<%# Eval("ID") %>' />
                            <div id="ReadMoreDiv" runat="server" visible="false">
                                <telerik:RadGrid ID="radGridReadMore" runat="server"><MasterTableView AutoGenerateColumns="false"><Columns><telerik:GridBoundColumn DataField="News" HeaderText="News" /></Columns></MasterTableView></telerik:RadGrid>
                            </div>
                            <asp:Label ID="lblCalification" runat="server" Text='<%# Eval("Calification") %>' />
                            <asp:LinkButton ID="lnkRate" runat="server" Text="Rate" CommandName="Calificación" />
                            <div id="divCalificación" runat="server" visible="false">
                                <asp:DropDownList ID="ddlCalificación" runat="server"><asp:ListItem>Positiva</asp:ListItem><asp:ListItem>Negativa</asp:ListItem><asp:ListItem>Neutra</asp:ListItem></asp:DropDownList>
                                <asp:LinkButton ID="lnkSaveRate" runat="server" Text="Save" CommandName="SaveCalificación" />
                            </div>
                            <asp:Label ID="lblImportancia" runat="server" Text='<%# Eval("Important") %>' />
                            <asp:LinkButton runat="server" Text="Importance" CommandName="Importancia" />
                            <div id="divImportancia" runat="server" visible="false">
                                <asp:DropDownList ID="ddlImportancia" runat="server"><asp:ListItem>Alta</asp:ListItem><asp:ListItem>Media</asp:ListItem><asp:ListItem>Baja</asp:ListItem></asp:DropDownList>
                                <asp:LinkButton runat="server" Text="Save" CommandName="SaveImportancia" />
                            </div>
                            <asp:LinkButton ID="lnkBrands" runat="server" Text="Brands and people" CommandName="BrandCount" CommandArgument='<%# Eval("ID") %>' />
                            <asp:LinkButton ID="LnkComment" runat="server" Text="Comments" CommandName="Comment" />
                            <div id="CommemtDIV" runat="server" visible="false">
                                <telerik:RadGrid ID="radGridComment" runat="server" OnItemCommand="radGridComment_ItemCommand">
                                    <MasterTableView DataKeyNames="ID" AutoGenerateColumns="false">
                                        <Columns>
                                            <telerik:GridTemplateColumn HeaderText="Comment">
                                                <ItemTemplate>
                                                    <asp:Label ID="lblID" runat="server" Text='<%# Eval("ID") %>' Visible="false" />
                                                    <asp:Label ID="lblComments" runat="server" Text='<%# Eval("Comments") %>' /> (<%# Eval("FullName") %>, <%# Eval("RFDate") %>)
                                                    <asp:LinkButton runat="server" Text="Edit" CommandName="Edit" OnClientClick='<%# "document.getElementById(\"" + hdnID.ClientID + "\").value=\"" + Eval("ID") + "\";" %>' />
                                                    <asp:LinkButton runat="server" Text="Delete" CommandName="Delete" />
                                                </ItemTemplate>
                                            </telerik:GridTemplateColumn>
                                        </Columns>
                                    </MasterTableView>
                                </telerik:RadGrid>
                                <asp:TextBox ID="txtComment" runat="server" TextMode="MultiLine" />
                                <asp:LinkButton ID="lnkSave" runat="server" Text="Save" CommandName="Save" />
                            </div>
                        </ItemTemplate>
                    </telerik:GridTemplateColumn>
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </div>
    <asp:Panel ID="PanelAddSubquestion" runat="server" style="display: none">
        <asp:ImageButton ID="btnImgCrosLogin" runat="server" AlternateText="Close" />
        <asp:ListView ID="lstBrandsAndPeople" runat="server" OnItemCommand="lstBrandsAndPeople_ItemCommand" ItemPlaceholderID="itemPlaceholder">
            <LayoutTemplate><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></LayoutTemplate>
            <ItemTemplate>
                <div><%# Eval("Type") %>: <asp:HyperLink runat="server" Text='<%# Eval("Name") %>' NavigateUrl='<%# PDFLink(Eval("Name").ToString()) %>' Target='<%# GetTarget() %>' />
                <asp:LinkButton runat="server" Text="PDF" CommandName="pdfDownload" CommandArgument='<%# Eval("Name") %>' /></div>
            </ItemTemplate>
        </asp:ListView>
    </asp:Panel>
    <ajax:ModalPopupExtender ID="ModalPopupExtenderAddSubquestion" runat="server" TargetControlID="btnImgCrosLogin" PopupControlID="PanelAddSubquestion" />
    <asp:ObjectDataSource ID="objDSAll" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_NewsAlert" EnablePaging="true" SortParameterName="sortColumn" OnSelecting="objDSAll_Selecting"><SelectParameters><asp:Parameter Name="code" Type="String" /><asp:Parameter Name="Date" Type="String" /><asp:Parameter Name="Calificacion" Type="String" /><asp:Parameter Name="Company" Type="String" /><asp:SessionParameter Name="userid" SessionField="UserID" Type="Int32" /></SelectParameters></asp:ObjectDataSource>
    <asp:ObjectDataSource ID="objDS" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="GetReportAll_NewsAlertDetail" EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_Selecting"><SelectParameters><asp:Parameter Name="code" Type="String" /><asp:Parameter Name="Date" Type="String" /><asp:Parameter Name="Calificacion" Type="String" /><asp:Parameter Name="Company" Type="String" /><asp:SessionParameter Name="UserID" SessionField="UserID" Type="Int32" /></SelectParameters></asp:ObjectDataSource>
    <asp:ObjectDataSource ID="objDSExport" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="getReport_Comment" EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDS_SelectingExport"><SelectParameters><asp:Parameter Name="NewsID" Type="String" /></SelectParameters></asp:ObjectDataSource>
    <asp:ObjectDataSource ID="sqlDSReadMore" runat="server" TypeName="CytaRen.Common.ReportFuncs" SelectMethod="getReportReadNews_Comment" EnablePaging="true" SortParameterName="sortColumn" OnSelecting="ObjDSread_Selecting"><SelectParameters><asp:Parameter Name="ID" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
