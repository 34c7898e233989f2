<%@ Page Title="Facility" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Facility" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Facility</h1>
</asp:Content>
