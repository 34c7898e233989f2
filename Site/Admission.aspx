<%@ Page Title="Admission" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Admission" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Admission</h1>
</asp:Content>
