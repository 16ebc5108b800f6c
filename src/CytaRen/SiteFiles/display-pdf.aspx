<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="display-pdf.aspx.cs" Inherits="CytaRen.sitefiles.display_pdf" %>
<!DOCTYPE html>
<html>
<head><title>PDF</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:Label ID="LabelMsg" runat="server" />
        <asp:Button ID="BT_PDFReady" runat="server" Text="Show the PDF" OnClick="BT_PDFReady_Click" />
        <asp:HyperLink ID="HL_Adobe" runat="server" NavigateUrl="https://get.adobe.com/reader/" Text="Get a PDF reader" />
    </form>
</body>
</html>
