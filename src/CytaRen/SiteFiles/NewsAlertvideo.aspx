<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsAlertvideo.aspx.cs" Inherits="CytaRen.SiteFiles.NewsAlertvideo" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>News alert</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlNoVideo" runat="server"><asp:Label ID="lblMsg" runat="server" /></asp:Panel>
        <asp:Panel ID="pnlVideo" runat="server">
            <video id="media" src="../NewsAlert/<%= curVideo %>" width="<%= width %>" height="<%= height %>" controls></video>
            <asp:LinkButton ID="lnkDownload" runat="server" Text="Download" OnClientClick="window.open(document.getElementById('media').src);return false;" />
        </asp:Panel>
    </form>
</body>
</html>
