<%@ Page Title="Event Gallery" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Event_Gallary" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Event Gallery</h1>
    <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
        <ItemTemplate>
            <asp:Label ID="Label1" runat="server" Text='<%# Eval("ProgrammeCateID") %>' Visible="false"></asp:Label>
            <img src='<%# Eval("imgg") %>' alt="" width="80" />
            <asp:LinkButton ID="LinkButton1" runat="server" Text='<%# Eval("ProgrammeCateName") %>'></asp:LinkButton><br />
        </ItemTemplate>
    </asp:Repeater>
    <h2><asp:Label ID="Label2" runat="server"></asp:Label></h2>
    <asp:Repeater ID="Repeater3" runat="server">
        <ItemTemplate><img src='<%# Eval("Image") %>' alt='<%# Eval("Caption") %>' width="200" /> <%# Eval("Caption") %><br /></ItemTemplate>
    </asp:Repeater>
</asp:Content>
