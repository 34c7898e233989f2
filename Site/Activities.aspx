<%@ Page Title="Activities" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Activities" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Activities</h1>
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate><a href='Activities.aspx?id=<%# Eval("ProgrammeCateID") %>'><img src='<%# Eval("Image") %>' alt="" width="80" /> <%# Eval("ProgrammeCateName") %></a><br /></ItemTemplate>
    </asp:Repeater>
    <h2><asp:Label ID="Label1" runat="server"></asp:Label></h2>
    <asp:Repeater ID="Repeater3" runat="server">
        <ItemTemplate><a href='Activities_Detail.aspx?id=<%# Eval("Programme_ID") %>'><img src='<%# Eval("Image") %>' alt="" width="150" /> <%# Eval("Programme_Title") %></a><br /></ItemTemplate>
    </asp:Repeater>
</asp:Content>
