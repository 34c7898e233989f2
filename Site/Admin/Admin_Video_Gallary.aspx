<%@ Page Language="C#" Inherits="Admin_Admin_Video_Gallary" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Video Gallery</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_Home.aspx">Admin Home</a></p>
        <h1>Video Gallery</h1>
        <p>Caption <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
        <p>URL <asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Show" /></p>
        <asp:Label ID="Label1" runat="server" Visible="false"></asp:Label>
        <asp:Button ID="Button1" runat="server" Text="Add" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Update" OnClick="Button2_Click" Visible="false" />
        <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView4_RowCreated" OnRowDeleting="GridView4_RowDeleting" OnSelectedIndexChanging="GridView4_SelectedIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:CommandField ShowDeleteButton="true" />
                <asp:BoundField DataField="ID" HeaderText="ID" />
                <asp:BoundField DataField="Caption" HeaderText="Caption" />
                <asp:BoundField DataField="URL" HeaderText="URL" />
                <asp:BoundField DataField="Show" HeaderText="Show" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
