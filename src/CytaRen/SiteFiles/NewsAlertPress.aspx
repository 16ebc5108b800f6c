<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsAlertPress.aspx.cs" Inherits="CytaRen.SiteFiles.NewsAlertPress" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>News alert</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlNoVideo" runat="server"><asp:Label ID="lblMsg" runat="server" /></asp:Panel>
        <asp:Panel ID="pnlVideo" runat="server">
            <img id="media" src="<%= filename %>" width="<%= width %>" alt="" />
            <asp:LinkButton ID="lnkDownload" runat="server" Text="Download" OnClientClick="window.open(document.getElementById('media').src);return false;" />
        </asp:Panel>
    </form>
</body>
</html>
