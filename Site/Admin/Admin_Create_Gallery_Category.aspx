<%@ Page Language="C#" Inherits="Admin_Admin_Create_Gallery_Category" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Gallery Category</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_Home.aspx">Admin Home</a></p>
        <h1>Gallery Category</h1>
        <p>Title <asp:TextBox ID="txttitle" runat="server"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Show" /></p>
        <p>Photo <asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:Image ID="Image1" runat="server" Width="80" Visible="false" />
            <asp:Label ID="Label2" runat="server" Visible="false"></asp:Label></p>
        <asp:Label ID="Label1" runat="server" Visible="false"></asp:Label>
        <asp:Button ID="Button1" runat="server" Text="Add" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Update" OnClick="Button2_Click" Visible="false" />
        <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView4_RowCreated" OnRowDeleting="GridView4_RowDeleting" OnSelectedIndexChanging="GridView4_SelectedIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:CommandField ShowDeleteButton="true" />
                <asp:BoundField DataField="ProgrammeCateID" HeaderText="ProgrammeCateID" />
                <asp:BoundField DataField="ProgrammeCateName" HeaderText="ProgrammeCateName" />
                <asp:BoundField DataField="Show" HeaderText="Show" />
                <asp:BoundField DataField="Create_Date" HeaderText="Create_Date" />
                <asp:ImageField DataImageUrlField="image" HeaderText="Photo" ControlStyle-Width="80" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
