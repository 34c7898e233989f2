<%@ Page Language="C#" Inherits="Admin_Admin_Latest_News" ValidateRequest="false" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Latest News</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_Home.aspx">Admin Home</a></p>
        <h1>Latest News</h1>
        <p>News <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Show" /></p>
        <p>Detail <FTB:FreeTextBox ID="FreeTextBox1" runat="server"></FTB:FreeTextBox></p>
        <asp:Label ID="Label1" runat="server" Visible="false"></asp:Label>
        <asp:Button ID="Button1" runat="server" Text="Add" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Update" OnClick="Button2_Click" Visible="false" />
        <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView4_RowCreated" OnRowDeleting="GridView4_RowDeleting" OnSelectedIndexChanging="GridView4_SelectedIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:CommandField ShowDeleteButton="true" />
                <asp:BoundField DataField="News_ID" HeaderText="News_ID" />
                <asp:BoundField DataField="News" HeaderText="News" />
                <asp:BoundField DataField="Show" HeaderText="Show" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
