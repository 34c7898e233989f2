<%@ Page Title="Online Registration" Language="C#" MasterPageFile="~/MasterPage.master" Inherits="OnlineRegistration" %>
<asp:Content ID="Body" ContentPlaceHolderID="ContentBody" runat="server">
    <h1>Online Registration</h1>
    <p>Class <asp:DropDownList ID="ddlClass" runat="server"><asp:ListItem Value="">-- Select --</asp:ListItem><asp:ListItem>Nursery</asp:ListItem><asp:ListItem>LKG</asp:ListItem><asp:ListItem>UKG</asp:ListItem><asp:ListItem>I</asp:ListItem><asp:ListItem>II</asp:ListItem><asp:ListItem>III</asp:ListItem><asp:ListItem>IV</asp:ListItem><asp:ListItem>V</asp:ListItem><asp:ListItem>VI</asp:ListItem><asp:ListItem>VII</asp:ListItem><asp:ListItem>VIII</asp:ListItem><asp:ListItem>IX</asp:ListItem><asp:ListItem>X</asp:ListItem><asp:ListItem>XI</asp:ListItem><asp:ListItem>XII</asp:ListItem></asp:DropDownList></p>
    <p>Board <asp:TextBox ID="txtBoard" runat="server"></asp:TextBox></p>
    <p>First Name <asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox></p>
    <p>Surname <asp:TextBox ID="txtSurname" runat="server"></asp:TextBox></p>
    <p>DOB <asp:TextBox ID="txtDOB" runat="server"></asp:TextBox></p>
    <p>Gender <asp:DropDownList ID="ddlGender" runat="server"><asp:ListItem Value="">-- Select --</asp:ListItem><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:DropDownList></p>
    <p>Category <asp:DropDownList ID="ddlCategory" runat="server"><asp:ListItem Value="">-- Select --</asp:ListItem><asp:ListItem>General</asp:ListItem><asp:ListItem>OBC</asp:ListItem><asp:ListItem>SC</asp:ListItem><asp:ListItem>ST</asp:ListItem></asp:DropDownList></p>
    <p>Religion <asp:TextBox ID="txtReligion" runat="server"></asp:TextBox></p>
    <p>Aadhar No <asp:TextBox ID="txtAadharNo" runat="server"></asp:TextBox></p>
    <p>Samagra ID <asp:TextBox ID="txtSamagraID" runat="server"></asp:TextBox></p>
    <p>Father's Name <asp:TextBox ID="txtFName" runat="server"></asp:TextBox></p>
    <p>Father's Qualification <asp:TextBox ID="txtFQualification" runat="server"></asp:TextBox></p>
    <p>Father's Occupation <asp:TextBox ID="txtFOccupation" runat="server"></asp:TextBox></p>
    <p>Father's Working Address <asp:TextBox ID="txtFWorkingAddress" runat="server"></asp:TextBox></p>
    <p>Father's Company Name <asp:TextBox ID="txtFCompanyName" runat="server"></asp:TextBox></p>
    <p>Father's Designation <asp:TextBox ID="txtFDesignation" runat="server"></asp:TextBox></p>
    <p>Father's Annual Income <asp:TextBox ID="txtFAnnualIncome" runat="server"></asp:TextBox></p>
    <p>Father's Mobile No <asp:TextBox ID="txtFMobileNo" runat="server"></asp:TextBox></p>
    <p>Father's Email ID <asp:TextBox ID="txtFEmail_ID" runat="server"></asp:TextBox></p>
    <p>Father's Aadhar No <asp:TextBox ID="txtFAadharNo" runat="server"></asp:TextBox></p>
    <p>Father's Samagra ID <asp:TextBox ID="txtFSamagraID" runat="server"></asp:TextBox></p>
    <p>Mother's Name <asp:TextBox ID="txtMName" runat="server"></asp:TextBox></p>
    <p>Mother's Qualification <asp:TextBox ID="txtMQualification" runat="server"></asp:TextBox></p>
    <p>Mother's Occupation <asp:TextBox ID="txtMOccupation" runat="server"></asp:TextBox></p>
    <p>Mother's Working Address <asp:TextBox ID="txtMWorkingAddress" runat="server"></asp:TextBox></p>
    <p>Mother's Company Name <asp:TextBox ID="txtMCompanyName" runat="server"></asp:TextBox></p>
    <p>Mother's Designation <asp:TextBox ID="txtMDesignation" runat="server"></asp:TextBox></p>
    <p>Mother's Annual Income <asp:TextBox ID="txtMAnnualIncome" runat="server"></asp:TextBox></p>
    <p>Mother's Mobile No <asp:TextBox ID="txtMMobileNo" runat="server"></asp:TextBox></p>
    <p>Mother's Email ID <asp:TextBox ID="txtMEmail_ID" runat="server"></asp:TextBox></p>
    <p>Mother's Aadhar No <asp:TextBox ID="txtMAadharNo" runat="server"></asp:TextBox></p>
    <p>Mother's Samagra ID <asp:TextBox ID="txtMSamagraID" runat="server"></asp:TextBox></p>
    <p>Guardian's Name <asp:TextBox ID="txtGName" runat="server"></asp:TextBox></p>
    <p>Guardian's Qualification <asp:TextBox ID="txtGQualification" runat="server"></asp:TextBox></p>
    <p>Guardian's Occupation <asp:TextBox ID="txtGOccupation" runat="server"></asp:TextBox></p>
    <p>Guardian's Working Address <asp:TextBox ID="txtGWorkingAddress" runat="server"></asp:TextBox></p>
    <p>Guardian's Company Name <asp:TextBox ID="txtGCompanyName" runat="server"></asp:TextBox></p>
    <p>Guardian's Annual Income <asp:TextBox ID="txtGAnnualIncome" runat="server"></asp:TextBox></p>
    <p>Guardian's Mobile No <asp:TextBox ID="txtGMobileNo" runat="server"></asp:TextBox></p>
    <p>Guardian's Email ID <asp:TextBox ID="txtGEmail_ID" runat="server"></asp:TextBox></p>
    <p>Sibling's Name <asp:TextBox ID="txtOName" runat="server"></asp:TextBox></p>
    <p>Sibling's Class <asp:TextBox ID="txtOClass" runat="server"></asp:TextBox></p>
    <p>Previous School Name <asp:TextBox ID="txtPreviousSchoolName" runat="server"></asp:TextBox></p>
    <p>Reason For Choose <asp:TextBox ID="txtReasonForChoose" runat="server"></asp:TextBox></p>
    <p><asp:CheckBox ID="CBoxBusFacility" runat="server" Text="Bus facility wanted" /></p>
    <p>The details given above are true; the school may verify them before admission.</p>
    <p><asp:CheckBox ID="CBoxAgree" runat="server" Text="I agree to the terms &amp; conditions given above" /></p>
    <asp:Button ID="Button1" runat="server" Text="Register" OnClick="Button1_Click" />
</asp:Content>
