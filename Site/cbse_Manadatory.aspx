<%@ Page Title="CBSE Mandatory Disclosure" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="CBSE_Mandatory" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>CBSE Mandatory Disclosure</h1>
</asp:Content>
