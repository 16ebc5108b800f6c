<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AutoCompleteExtender.ascx.cs" Inherits="CytaRen.Controls.AutoCompleteExtender" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:TextBox ID="tbAutoComplete" runat="server" />
<asp:HiddenField ID="hdnSelectedValue" runat="server" Value="0" />
<ajax:AutoCompleteExtender ID="AutoComplete" runat="server" TargetControlID="tbAutoComplete" />
<script type="text/javascript">
function ItemSelected_<%= ID %>(source, eventArgs) { document.getElementById('<%= hdnSelectedValue.ClientID %>').value = eventArgs.get_value(); }
function Unselected_<%= ID %>() { document.getElementById('<%= hdnSelectedValue.ClientID %>').value = '0'; }
</script>
