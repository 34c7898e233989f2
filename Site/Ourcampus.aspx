<%@ Page Title="Our Campus" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Ourcampus" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Our Campus</h1>
</asp:Content>
