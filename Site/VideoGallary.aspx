<%@ Page Title="Video Gallery" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Video_Gallary" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Video Gallery</h1>
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate><p><a href='<%# Eval("URL") %>'><%# Eval("Caption") %></a></p></ItemTemplate>
    </asp:Repeater>
</asp:Content>
