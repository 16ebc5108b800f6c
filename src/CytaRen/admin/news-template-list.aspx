<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="news_template_list.aspx.cs" Inherits="CytaRen.admin.news_template_list" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            <a href="news_template.aspx">Add new template</a>
            Template name <asp:TextBox ID="tbTemplateName" runat="server" />
            <asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" OnClick="btnSearch_Click" />
            <asp:Label ID="lblMsg" runat="server" />
            <asp:GridView ID="gvNewsTemplates" runat="server" DataSourceID="sqlDS" AutoGenerateColumns="false" DataKeyNames="TemplateID">
                <Columns>
                    <asp:BoundField DataField="TemplateName" HeaderText="Template" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <a href='news_template.aspx?tid=<%# Eval("TemplateID") %>'>Edit</a>
                            <asp:LinkButton runat="server" Text="Delete" OnCommand="gv_Delete" CommandArgument='<%# Eval("TemplateID") %>' OnClientClick="return confirm('Delete this template?');" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:SqlDataSource ID="sqlDS" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
                SelectCommand="SELECT * FROM NewsTemplate ORDER BY TemplateName" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
