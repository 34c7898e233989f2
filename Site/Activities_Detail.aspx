<%@ Page Title="Activity" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Activities_Detail" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1><asp:Label ID="Label2" runat="server"></asp:Label></h1>
    <p>Category: <asp:Label ID="Label1" runat="server"></asp:Label></p>
    <asp:Image ID="Image1" runat="server" Width="400" />
    <div><asp:Literal ID="Literal1" runat="server"></asp:Literal></div>
</asp:Content>
