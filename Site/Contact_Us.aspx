<%@ Page Title="Contact Us" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Contact_Us" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Contact Us</h1>
    <p>Name <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
    <p>Contact No <asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></p>
    <p>E-mail <asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></p>
    <p>Message <asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine"></asp:TextBox></p>
    <asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" />
</asp:Content>
