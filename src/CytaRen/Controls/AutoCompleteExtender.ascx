<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AutoCompleteExtender.ascx.cs" Inherits="CytaRen.Controls.AutoCompleteExtender" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:TextBox ID="tbAutoComplete" runat="server" />
<asp:HiddenField ID="hdnSelectedValue" runat="server" Value="0" />
<ajax:AutoCompleteExtender ID="AutoComplete" runat="server" TargetControlID="tbAutoComplete" />
