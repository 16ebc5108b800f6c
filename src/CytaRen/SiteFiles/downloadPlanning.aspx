<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="downloadPlanning.aspx.cs" Inherits="CytaRen.SiteFiles.downloadPlanning" %>
<!DOCTYPE html>
<html>
<head><title>Download</title></head>
<body><form id="form1" runat="server"><asp:ScriptManager ID="ScriptManager" runat="server" /></form></body>
</html>
