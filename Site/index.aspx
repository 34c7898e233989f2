<%@ Page Title="Home" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="index" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Welcome</h1>
    <h2>Latest News</h2>
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate><p><%# Eval("News") %></p></ItemTemplate>
    </asp:Repeater>
    <h2>Testimonials</h2>
    <asp:Repeater ID="Repeater2" runat="server">
        <ItemTemplate><p><b><%# Eval("Name") %></b>, <%# Eval("Designation") %><br /><%# Eval("Detail") %></p></ItemTemplate>
    </asp:Repeater>
</asp:Content>
