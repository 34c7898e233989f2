<%@ Page Language="C#" Inherits="View_onlineregistration" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Online Registration</title>
    <script type="text/javascript">
        function CallPrint(id) {
            var w = window.open('', '', 'width=800,height=600');
            w.document.write(document.getElementById(id).innerHTML);
            w.document.close();
            w.focus();
            w.print();
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblMsg" runat="server"></asp:Label>
        <asp:Panel ID="Panel1" runat="server">
            <div id="divPrint">
                <h1>Online Registration</h1>
                <p>Registration No: <asp:Label ID="lblRegID" runat="server"></asp:Label></p>
                <p>Class: <asp:Label ID="lblClass" runat="server"></asp:Label></p>
                <p>Board: <asp:Label ID="lblBoard" runat="server"></asp:Label></p>
                <p>First Name: <asp:Label ID="lblFirstName" runat="server"></asp:Label></p>
                <p>Surname: <asp:Label ID="lblSurname" runat="server"></asp:Label></p>
                <p>DOB: <asp:Label ID="lblDOB" runat="server"></asp:Label></p>
                <p>Gender: <asp:Label ID="lblGender" runat="server"></asp:Label></p>
                <p>Category: <asp:Label ID="lblCategory" runat="server"></asp:Label></p>
                <p>Religion: <asp:Label ID="lblReligion" runat="server"></asp:Label></p>
                <p>Aadhar No: <asp:Label ID="lblAadharNo" runat="server"></asp:Label></p>
                <p>Samagra ID: <asp:Label ID="lblSamagraID" runat="server"></asp:Label></p>
                <p>Father's Name: <asp:Label ID="lblFName" runat="server"></asp:Label></p>
                <p>Father's Qualification: <asp:Label ID="lblFQualification" runat="server"></asp:Label></p>
                <p>Father's Occupation: <asp:Label ID="lblFOccupation" runat="server"></asp:Label></p>
                <p>Father's Working Address: <asp:Label ID="lblFWorkingAddress" runat="server"></asp:Label></p>
                <p>Father's Company Name: <asp:Label ID="lblFCompanyName" runat="server"></asp:Label></p>
                <p>Father's Designation: <asp:Label ID="lblFDesignation" runat="server"></asp:Label></p>
                <p>Father's Annual Income: <asp:Label ID="lblFAnnualIncome" runat="server"></asp:Label></p>
                <p>Father's Mobile No: <asp:Label ID="lblFMobileNo" runat="server"></asp:Label></p>
                <p>Father's Email ID: <asp:Label ID="lblFEmail_ID" runat="server"></asp:Label></p>
                <p>Father's Aadhar No: <asp:Label ID="lblFAadharNo" runat="server"></asp:Label></p>
                <p>Father's Samagra ID: <asp:Label ID="lblFSamagraID" runat="server"></asp:Label></p>
                <p>Mother's Name: <asp:Label ID="lblMName" runat="server"></asp:Label></p>
                <p>Mother's Qualification: <asp:Label ID="lblMQualification" runat="server"></asp:Label></p>
                <p>Mother's Occupation: <asp:Label ID="lblMOccupation" runat="server"></asp:Label></p>
                <p>Mother's Working Address: <asp:Label ID="lblMWorkingAddress" runat="server"></asp:Label></p>
                <p>Mother's Company Name: <asp:Label ID="lblMCompanyName" runat="server"></asp:Label></p>
                <p>Mother's Designation: <asp:Label ID="lblMDesignation" runat="server"></asp:Label></p>
                <p>Mother's Annual Income: <asp:Label ID="lblMAnnualIncome" runat="server"></asp:Label></p>
                <p>Mother's Mobile No: <asp:Label ID="lblMMobileNo" runat="server"></asp:Label></p>
                <p>Mother's Email ID: <asp:Label ID="lblMEmail_ID" runat="server"></asp:Label></p>
                <p>Mother's Aadhar No: <asp:Label ID="lblMAadharNo" runat="server"></asp:Label></p>
                <p>Mother's Samagra ID: <asp:Label ID="lblMSamagraID" runat="server"></asp:Label></p>
                <p>Guardian's Name: <asp:Label ID="lblGName" runat="server"></asp:Label></p>
                <p>Guardian's Qualification: <asp:Label ID="lblGQualification" runat="server"></asp:Label></p>
                <p>Guardian's Occupation: <asp:Label ID="lblGOccupation" runat="server"></asp:Label></p>
                <p>Guardian's Working Address: <asp:Label ID="lblGWorkingAddress" runat="server"></asp:Label></p>
                <p>Guardian's Company Name: <asp:Label ID="lblGCompanyName" runat="server"></asp:Label></p>
                <p>Guardian's Annual Income: <asp:Label ID="lblGAnnualIncome" runat="server"></asp:Label></p>
                <p>Guardian's Mobile No: <asp:Label ID="lblGMobileNo" runat="server"></asp:Label></p>
                <p>Guardian's Email ID: <asp:Label ID="lblGEmail_ID" runat="server"></asp:Label></p>
                <p>Sibling's Name: <asp:Label ID="lblOName" runat="server"></asp:Label></p>
                <p>Sibling's Class: <asp:Label ID="lblOClass" runat="server"></asp:Label></p>
                <p>Previous School Name: <asp:Label ID="lblPreviousSchoolName" runat="server"></asp:Label></p>
                <p>Reason For Choose: <asp:Label ID="lblReasonForChoose" runat="server"></asp:Label></p>
                <p>Bus Facility: <asp:Label ID="lblBusFacility" runat="server"></asp:Label></p>
            </div>
            <asp:Button ID="Button2" runat="server" Text="Print" />
        </asp:Panel>
        <p><a href="index.aspx">Home</a></p>
    </form>
</body>
</html>
