<%@ Page Title="Download TC" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="DownloadTC" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Download Transfer Certificate</h1>
    <p>Admission No <asp:TextBox ID="txtSearch" runat="server"></asp:TextBox>
        <asp:LinkButton ID="LinkButton1" runat="server" Text="Search" OnClick="LinkButton1_Click"></asp:LinkButton></p>
    <asp:Label ID="lblMsg" runat="server" Text="No TC found for this admission number." Visible="false"></asp:Label>
    <asp:Panel ID="Panel1" runat="server" Visible="false">
        <asp:Image ID="Image1" runat="server" Width="400" /><br />
        <asp:Button ID="Button1" runat="server" Text="Download" OnClick="Button1_Click" />
    </asp:Panel>
</asp:Content>
