<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="pdfNews.aspx.cs" Inherits="CytaRen.pdfNews" %>
<!DOCTYPE html>
<html>
<head><title>Flash Informativo</title></head>
<body><form id="form1" runat="server"><asp:ScriptManager ID="ScriptManager" runat="server" /></form></body>
</html>
