<%@ Page Language="C#" Inherits="Admin_Admin_Create_Products" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Activities (Programmes)</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_Home.aspx">Admin Home</a></p>
        <h1>Activities (Programmes)</h1>
        <p>Title <asp:TextBox ID="txttitle" runat="server"></asp:TextBox></p>
        <p>Detail <asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine"></asp:TextBox></p>
        <p>Category <asp:DropDownList ID="DropDownList1" runat="server" DataTextField="ProgrammeCateName" DataValueField="ProgrammeCateID"></asp:DropDownList></p>
        <p>Price <asp:TextBox ID="txtPrice" runat="server"></asp:TextBox></p>
        <p>Type <asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem>Normal</asp:ListItem><asp:ListItem>Upcoming</asp:ListItem></asp:DropDownList></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Show" /></p>
        <p>Photo <asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:Image ID="Image1" runat="server" Width="80" Visible="false" /></p>
        <asp:Label ID="Label1" runat="server" Visible="false"></asp:Label>
        <asp:Button ID="Button1" runat="server" Text="Add" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Update" OnClick="Button2_Click" Visible="false" />
        <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView4_RowCreated" OnRowDeleting="GridView4_RowDeleting" OnSelectedIndexChanging="GridView4_SelectedIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:CommandField ShowDeleteButton="true" />
                <asp:BoundField DataField="Programme_ID" HeaderText="Programme_ID" />
                <asp:BoundField DataField="Programme_Title" HeaderText="Programme_Title" />
                <asp:BoundField DataField="ProgrammeCateName" HeaderText="ProgrammeCateName" />
                <asp:BoundField DataField="Price" HeaderText="Price" />
                <asp:BoundField DataField="ProductType" HeaderText="ProductType" />
                <asp:BoundField DataField="Show" HeaderText="Show" />
                <asp:ImageField DataImageUrlField="Image" HeaderText="Photo" ControlStyle-Width="80" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
