<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Media_Mgmt_AddEdit.aspx.cs" Inherits="CytaRen.Admin.Media_Mgmt_AddEdit" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="btnUpload" /></Triggers>
        <ContentTemplate>
            <asp:DropDownList ID="lstAdvertiser" runat="server" DataSourceID="sqlDSAdv" DataTextField="AdvertiserName" DataValueField="AdvertiserID" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="lstAdvertiser_SelectedIndexChanged">
                <asp:ListItem Value="">- Select -</asp:ListItem>
            </asp:DropDownList>
            <asp:RequiredFieldValidator ID="rfvAdvertiser" runat="server" ControlToValidate="lstAdvertiser" ErrorMessage="Select an advertiser" />
            <asp:DropDownList ID="lstBrand" runat="server" DataSourceID="sqlDSBrand" DataTextField="BrandName" DataValueField="BrandID" AutoPostBack="true" OnSelectedIndexChanged="lstBrand_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="rfvBrand" runat="server" ControlToValidate="lstBrand" ErrorMessage="Select a brand" />
            <asp:DropDownList ID="lstProduct" runat="server" DataSourceID="sqlDSProd" DataTextField="ProductName" DataValueField="ProductCode" AutoPostBack="true" OnSelectedIndexChanged="lstProduct_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="rfvProduct" runat="server" ControlToValidate="lstProduct" ErrorMessage="Select a product" />
            <asp:DropDownList ID="lstVersion" runat="server" DataSourceID="sqlDSVersion" DataTextField="ProdVersionName" DataValueField="ProdVersionID" AutoPostBack="true" OnSelectedIndexChanged="lstVersion_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="rfvVersion" runat="server" ControlToValidate="lstVersion" ErrorMessage="Select a version" />
            <asp:FileUpload ID="flVideo" runat="server" />
            <asp:FileUpload ID="flVideo_Short" runat="server" />
            <asp:Button ID="btnUpload" runat="server" Text="Upload" Visible="false" OnClick="btnUpload_Click" />
            <asp:Label ID="lblMsg" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="sqlDSAdv" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT AdvertiserID, AdvertiserName FROM Advertiser ORDER BY AdvertiserName" />
    <asp:SqlDataSource ID="sqlDSBrand" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT DISTINCT b.BrandID, b.BrandName FROM Brand b JOIN CommercialLog l ON l.BrandID = b.BrandID WHERE l.AdvertiserID = @AdvertiserID ORDER BY b.BrandName">
        <SelectParameters><asp:ControlParameter Name="AdvertiserID" ControlID="lstAdvertiser" PropertyName="SelectedValue" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="sqlDSProd" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT ProductCode, ProductName FROM Product WHERE BrandID = @BrandID ORDER BY ProductName">
        <SelectParameters><asp:ControlParameter Name="BrandID" ControlID="lstBrand" PropertyName="SelectedValue" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="sqlDSVersion" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT v.ProdVersionID, v.ProdVersionName FROM ProdVersion v JOIN Product p ON p.ProductID = v.ProductID WHERE p.ProductCode = @ProductCode ORDER BY v.ProdVersionName">
        <SelectParameters><asp:ControlParameter Name="ProductCode" ControlID="lstProduct" PropertyName="SelectedValue" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
