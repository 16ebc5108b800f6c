<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="All_NewsAlertToday.aspx.cs" Inherits="CytaRen.Users.All_NewsAlertToday" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>News alerts</title>
    <script type="text/javascript">
        function pick(id) { document.getElementById('hdnID').value = document.getElementById('hdnComentID').value = id; }
        function comments(id) {
            PageMethods.GetNames(id, function (r) {
                var s = ''; for (var i = 0; i < r.length; i++) s += r[i].RFDate + ': ' + r[i].Comments + '<br/>';
                document.getElementById('c' + id).innerHTML = s;
            });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" EnablePageMethods="true" />
        <asp:Image ID="imgHead" runat="server" />
        <asp:LoginStatus ID="lgnStatus" runat="server" LogoutAction="Redirect" LogoutPageUrl="~/logout.aspx" />
        <asp:DropDownList ID="ddlSortNews" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSortNews_SelectedIndexChanged">
            <asp:ListItem>Media Type</asp:ListItem><asp:ListItem>Title</asp:ListItem><asp:ListItem>Chronological</asp:ListItem><asp:ListItem>Most Recent</asp:ListItem>
        </asp:DropDownList>
        <telerik:RadChart ID="ChartAvenueReport" runat="server" />
        <asp:Panel ID="ListViewPanel1" runat="server">
            <telerik:RadListView ID="RadListView1" runat="server" ItemPlaceholderID="itemPlaceholder">
                <LayoutTemplate><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></LayoutTemplate>
                <ItemTemplate>
                    <div>
                        <%# Eval("RFDate", "{0:d}") %> <%# Eval("MediaTypeName") %> <b><%# Eval("Title") %></b> <%# Eval("Calification") %>
                        <p><%# Eval("NewsSummary") %></p>
                        <asp:HyperLink runat="server" Text="Video" Target="_blank" Visible='<%# ifTrue(Eval("MediaTypeName")) %>' NavigateUrl='<%# "~/SiteFiles/NewsAlertvideo.aspx?t=s&ID=" + Eval("ID") %>' />
                        <asp:HyperLink runat="server" Text="Press" Target="_blank" Visible='<%# ifPreshTrue(Eval("MediaTypeName")) %>' NavigateUrl='<%# "~/SiteFiles/NewsAlertPress.aspx?t=s&ID=" + Eval("ID") + "&file=" + Eval("ImageAudioVideoName") %>' />
                        <asp:HyperLink runat="server" Text="Audio" Target="_blank" Visible='<%# ifRadioTrue(Eval("MediaTypeName")) %>' NavigateUrl='<%# "~/SiteFiles/NewsAlertradio.aspx?t=s&ID=" + Eval("ID") %>' />
                        <asp:HyperLink runat="server" Text="Link" Target="_blank" Visible='<%# ifInternetTrue(Eval("MediaTypeName")) %>' NavigateUrl='<%# Eval("Link") %>' />
                        <a href="#" onclick="pick('<%# Eval("ID") %>'); return false;">Share / comment</a>
                        <a href="#" onclick="comments('<%# Eval("ID") %>'); return false;">Comments</a>
                        <div id='c<%# Eval("ID") %>'></div>
                    </div>
                </ItemTemplate>
            </telerik:RadListView>
        </asp:Panel>
        <asp:Label ID="lblNoRecord" runat="server" />
        <asp:HiddenField ID="hdnID" runat="server" />
        <asp:TextBox ID="txtSendEmail" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtSendEmail" ValidationGroup="mail" ErrorMessage="*" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtSendEmail" ValidationGroup="mail" ErrorMessage="*" ValidationExpression="[^@,\s]+@[^@,\s]+(,\s*[^@,\s]+@[^@,\s]+)*,?" />
        <asp:ImageButton ID="btnSearch" runat="server" AlternateText="Send" ValidationGroup="mail" OnClick="btnSearch_click" />
        <asp:HiddenField ID="hdnComentID" runat="server" />
        <asp:TextBox ID="txtComent" runat="server" TextMode="MultiLine" />
        <asp:ImageButton ID="btnComment" runat="server" AlternateText="Save comment" OnClick="btnComment_click" />
    </form>
</body>
</html>
