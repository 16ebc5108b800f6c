<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsAlertradio.aspx.cs" Inherits="CytaRen.SiteFiles.NewsAlertradio" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>News alert</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlNoVideo" runat="server"><asp:Label ID="lblMsg" runat="server" /></asp:Panel>
        <asp:Panel ID="pnlVideo" runat="server">
            <audio id="media" src="../NewsAlert/<%= curVideo %>" controls></audio>
            <asp:LinkButton ID="lnkDownload" runat="server" Text="Download" OnClientClick="window.open(document.getElementById('media').src);return false;" />
        </asp:Panel>
    </form>
</body>
</html>
