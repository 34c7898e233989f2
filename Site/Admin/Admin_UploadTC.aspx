<%@ Page Language="C#" Inherits="Admin_Admin_UploadTC" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Upload TC</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_Home.aspx">Admin Home</a></p>
        <h1>Upload TC</h1>
        <p>Name <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
        <p>Roll No <asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></p>
        <p>Admission No <asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Show" /></p>
        <p>TC Image <asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:Image ID="Image1" runat="server" Width="80" Visible="false" /></p>
        <asp:Label ID="Label1" runat="server" Visible="false"></asp:Label>
        <asp:Button ID="Button1" runat="server" Text="Add" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Update" OnClick="Button2_Click" Visible="false" />
        <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView4_RowCreated" OnRowDeleting="GridView4_RowDeleting" OnSelectedIndexChanging="GridView4_SelectedIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:CommandField ShowDeleteButton="true" />
                <asp:BoundField DataField="ID" HeaderText="ID" />
                <asp:BoundField DataField="Name" HeaderText="Name" />
                <asp:BoundField DataField="Roll_No" HeaderText="Roll_No" />
                <asp:BoundField DataField="Admission_No" HeaderText="Admission_No" />
                <asp:BoundField DataField="Show" HeaderText="Show" />
                <asp:ImageField DataImageUrlField="Image" HeaderText="Photo" ControlStyle-Width="80" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
