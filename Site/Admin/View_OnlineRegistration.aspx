<%@ Page Language="C#" Inherits="Admin_Admin_View_OnlineRegistration" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Online Registrations</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_Home.aspx">Admin Home</a></p>
        <h1>Online Registrations</h1>
        <p>From (dd-MM-yyyy) <asp:TextBox ID="TxtFromDate" runat="server"></asp:TextBox></p>
        <p>To (dd-MM-yyyy) <asp:TextBox ID="TxtToDate" runat="server"></asp:TextBox></p>
        <asp:Button ID="Button2" runat="server" Text="Search" OnClick="Button2_Click" />
        <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView4_RowCreated" OnRowDeleting="GridView4_RowDeleting">
            <Columns>
                <asp:CommandField ShowDeleteButton="true" />
                <asp:BoundField DataField="ID" HeaderText="ID" />
                <asp:BoundField DataField="Name" HeaderText="Name" />
                <asp:BoundField DataField="DOB" HeaderText="DOB" />
                <asp:BoundField DataField="Gender" HeaderText="Gender" />
                <asp:BoundField DataField="Category" HeaderText="Category" />
                <asp:BoundField DataField="FName" HeaderText="FName" />
                <asp:BoundField DataField="FMobileNo" HeaderText="FMobileNo" />
                <asp:BoundField DataField="Class" HeaderText="Class" />
                <asp:BoundField DataField="Board" HeaderText="Board" />
                <asp:BoundField DataField="Create_Date" HeaderText="Create_Date" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
