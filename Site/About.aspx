<%@ Page Title="About Us" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="About" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>About Us</h1>
</asp:Content>
