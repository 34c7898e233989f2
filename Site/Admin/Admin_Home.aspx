<%@ Page Language="C#" Inherits="Admin_Admin_Home" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Administration</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Administration</h1>
        <ul>
            <li><a href="Admin_Activities_Category.aspx">Activities Category</a></li>
            <li><a href="Admin_Create_Products.aspx">Activities (Programmes)</a></li>
            <li><a href="Admin_Create_Gallery_Category.aspx">Gallery Category</a></li>
            <li><a href="Admin_Front_Gallary.aspx">Gallery Photos</a></li>
            <li><a href="Admin_Latest_News.aspx">Latest News</a></li>
            <li><a href="Admin_Testimonial.aspx">Testimonial</a></li>
            <li><a href="Admin_Video_Gallary.aspx">Video Gallery</a></li>
            <li><a href="Admin_UploadTC.aspx">Upload TC</a></li>
            <li><a href="View_Enquiry.aspx">Enquiries</a></li>
            <li><a href="View_OnlineRegistration.aspx">Online Registrations</a></li>
        </ul>
        <p><a href="../index.aspx">Log out</a></p>
    </form>
</body>
</html>
