<%@ Page Title="Login" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="login" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Login</h1>
    <p>User Name <asp:TextBox ID="TxtUserName" runat="server"></asp:TextBox></p>
    <p>Password <asp:TextBox ID="TxtPassword" runat="server" TextMode="Password"></asp:TextBox></p>
    <asp:Button ID="btnlogin" runat="server" Text="Login" OnClick="btnlogin_Click" />
</asp:Content>
