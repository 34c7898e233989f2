/*
 * Visits the public pages as an anonymous Browser, after seeding rows through the data classes,
 * and checks the HTML they render: filtering on the shown flag, relative image paths, the order in
 * which form checks report, and what each form stores. Forms are filled through Post by control
 * ID. The alert text and the script redirect after it are read from the response. Several tests
 * read row 0 of a data-class list as the row just stored, which holds because those lists are
 * newest first and the assembly runs tests one at a time.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using Xunit;

/// <summary>The public pages, as a visitor reaches them.</summary>
public class PublicSiteTests
{
    /// <summary>
    /// Shared run tag that sets this run's names apart on a database reused between runs.
    /// </summary>
    static readonly string Run = Browser.Run;

    /// <summary>The registration form filled as far as the given number of its checks (all when 8).</summary>
    static string[] Registration(int checks)
    {
        // Eight field pairs in the order the page checks them, kept as one flat name-value array
        // because Post takes its fields that way.
        string[] all = { "ddlClass", "V", "txtBoard", "CBSE", "txtFirstName", "Anu" + Run, "txtSurname", "Rao", "txtDOB", "02-05-2018", "ddlGender", "Female", "ddlCategory", "OBC", "CBoxAgree", "on" };
        // Registration(2) keeps class and board, so the page's third check, the first name, fails.
        // Father's name and mobile are always added and are not among the eight checks.
        return all.Take(checks * 2).Concat(new[] { "txtFName", "Kiran", "txtMMobileNo", "98265" }).ToArray();
    }

    [Fact]
    public void Home_shows_shown_news_and_testimonials_and_logs_the_admin_out()
    {
        Admin_Latest_News_C news = new Admin_Latest_News_C();
        news.insertNews(news.NewsID(), "Sports day on Friday " + Run, "yes", "");
        // Hidden news ("no"), which the home page must leave out.
        news.insertNews(news.NewsID(), "Draft notice " + Run, "no", "");
        Admin_Testimonial_C t = new Admin_Testimonial_C();
        t.insertTestimonial(t.TestimonialID(), "Mrs. Iyer " + Run, "Parent", "A caring school.", "yes");
        // Hidden testimonial, left out like the hidden news.
        t.insertTestimonial(t.TestimonialID(), "Mr. Hidden " + Run, "Parent", "Not yet.", "no");

        // The admin logs in first so that the home page's effect on the admin cookie can be seen.
        Browser b = Browser.Admin().Open("index.aspx");
        Assert.Contains("Sports day on Friday " + Run, b.Html);
        Assert.DoesNotContain("Draft notice " + Run, b.Html);
        // A testimonial renders as a bold name, the role, a line break, then the text.
        Assert.Contains("<b>Mrs. Iyer " + Run + "</b>, Parent<br />A caring school.", b.Html);
        Assert.DoesNotContain("Mr. Hidden " + Run, b.Html);
        // Opening index.aspx removes the AdminInfo cookie, so the admin pages then answer with a
        // Time Out alert.
        Assert.Null(b.Cookies.GetCookies(Browser.Site)["AdminInfo"]);
        Assert.Equal("Time Out", b.Open("Admin/Admin_Home.aspx").Alert);
    }

    [Fact]
    public void Static_pages_open()
    {
        Browser b = new Browser();
        // Each page is checked by its heading. Browser.Read already asserts that no server error
        // page came back.
        Assert.Contains("<h1>About Us</h1>", b.Open("About.aspx").Html);
        Assert.Contains("<h1>Admission</h1>", b.Open("Admission.aspx").Html);
        Assert.Contains("<h1>Facility</h1>", b.Open("Facility.aspx").Html);
        Assert.Contains("<h1>Our Campus</h1>", b.Open("Ourcampus.aspx").Html);
        Assert.Contains("<h1>CBSE Mandatory Disclosure</h1>", b.Open("cbse_Manadatory.aspx").Html);
    }

    [Fact]
    public void Activities_lists_categories_and_the_programmes_of_one()
    {
        Admin_Create_Programme_Category_C cat = new Admin_Create_Programme_Category_C();
        int dance = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(dance, "Dance " + Run, "yes", "01-01-2026", "~/Activities_Images/dance.png");
        int art = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(art, "Art " + Run, "yes", "01-01-2026", "~/Activities_Images/art.png");
        Admin_Create_Products_C p = new Admin_Create_Products_C();
        p.Insert_Programmes(p.Programme_ID(), "Kathak " + Run, "Classical", "yes", "01-01-2026", dance, "500", "~/Programme_Images/k.png", "Normal");
        p.Insert_Programmes(p.Programme_ID(), "Painting " + Run, "Colours", "yes", "01-01-2026", art, "300", "~/Programme_Images/p.png", "Normal");

        Browser b = new Browser().Open("Activities.aspx");
        // Category links carry the category ID and the image path without its "~/".
        Assert.Contains("<a href='Activities.aspx?id=" + dance + "'><img src='Activities_Images/dance.png' alt=\"\" width=\"80\" /> Dance " + Run + "</a>", b.Html);
        // Without an id, programmes of every category are listed.
        Assert.Contains("Kathak " + Run, b.Html);
        Assert.Contains("Painting " + Run, b.Html);

        b.Open("Activities.aspx?id=" + dance);
        // With an id, Label1 carries the category name and only that category's programmes appear.
        Assert.Equal("Dance " + Run, b.Text("Label1"));
        Assert.Contains("Kathak " + Run, b.Html);
        Assert.DoesNotContain("Painting " + Run, b.Html);
    }

    [Fact]
    public void Activities_Detail_shows_a_shown_programme()
    {
        Admin_Create_Programme_Category_C cat = new Admin_Create_Programme_Category_C();
        int yoga = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(yoga, "Yoga " + Run, "yes", "01-01-2026", "~/Activities_Images/y.png");
        Admin_Create_Products_C p = new Admin_Create_Products_C();
        int id = p.Programme_ID();
        // The description holds markup, to check that the page writes it unencoded.
        p.Insert_Programmes(id, "Morning Yoga " + Run, "<p>Every <b>day</b></p>", "yes", "01-01-2026", yoga, "0", "~/Programme_Images/y.png", "Normal");

        Browser b = new Browser().Open("Activities_Detail.aspx?id=" + id);
        Assert.Equal("Morning Yoga " + Run, b.Text("Label2"));
        Assert.Equal("Yoga " + Run, b.Text("Label1"));
        // The markup appears as stored, inside a div.
        Assert.Contains("<div><p>Every <b>day</b></p></div>", b.Html);
        Assert.Contains("src=\"Programme_Images/y.png\"", b.Html);
    }

    [Fact]
    public void Event_Gallary_shows_the_first_category_and_another_on_click()
    {
        Admin_Create_Gallery_Category_C cat = new Admin_Create_Gallery_Category_C();
        int annual = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(annual, "Annual Day " + Run, "yes", "01-01-2026", "~/Front_Gallary/a.png");
        int picnic = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(picnic, "Picnic " + Run, "yes", "01-01-2026", "~/Front_Gallary/p.png");
        Admin_Front_Gallary_C g = new Admin_Front_Gallary_C();
        g.insertFront_Gallary(g.Front_GallaryID(), "Stage " + Run, "~/Front_Gallary/stage.png", "yes", annual);
        g.insertFront_Gallary(g.Front_GallaryID(), "Lake " + Run, "~/Front_Gallary/lake.png", "yes", picnic);

        Browser b = new Browser().Open("Event_Gallary.aspx");
        // The newest category, inserted last here, is the one shown when the page opens, with only
        // its photos.
        Assert.Equal("Picnic " + Run, b.Text("Label2"));
        Assert.Contains("<img src='Front_Gallary/lake.png' alt='Lake " + Run + "'", b.Html);
        Assert.DoesNotContain("Stage " + Run, b.Html);

        // Category links are LinkButtons whose href holds __doPostBack with HTML-encoded
        // apostrophes. The regex takes the event target of the link that shows this category's
        // name.
        string link = System.Text.RegularExpressions.Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Annual Day " + Run).Groups[1].Value;
        // Posting that target with an empty argument does what clicking the link does.
        b.PostBack(link, "");
        Assert.Equal("Annual Day " + Run, b.Text("Label2"));
        Assert.Contains("alt='Stage " + Run + "'", b.Html);
        Assert.DoesNotContain("alt='Lake " + Run + "'", b.Html);
    }

    [Fact]
    public void VideoGallary_shows_the_shown_videos()
    {
        Admin_Video_Gallary_C v = new Admin_Video_Gallary_C();
        v.insertFront_Gallary(v.Front_GallaryID(), "Assembly " + Run, "http://videos.example/assembly", "yes");
        v.insertFront_Gallary(v.Front_GallaryID(), "Rehearsal " + Run, "http://videos.example/rehearsal", "no");

        Browser b = new Browser().Open("VideoGallary.aspx");
        // Shown videos link their title to their URL; the hidden one is left out.
        Assert.Contains("<a href='http://videos.example/assembly'>Assembly " + Run + "</a>", b.Html);
        Assert.DoesNotContain("Rehearsal " + Run, b.Html);
    }

    [Fact]
    public void Contact_Us_stores_the_enquiry_with_todays_date()
    {
        // TextBox1 to TextBox4 are name, contact number, email and message.
        Browser b = new Browser().Open("Contact_Us.aspx").Post("Button1", "TextBox1", "Neha " + Run, "TextBox2", "98263", "TextBox3", "neha@example.com", "TextBox4", "Admission for class V?");
        Assert.Equal("Enquiry Sent Succesfully...!", b.Alert);
        // After the alert, the script sends the browser back to the same page.
        Assert.Equal("Contact_Us.aspx", b.GoesTo);
        DataRow row = new Enquiry_C().GetAllUser_Enquiry().Tables[0].Rows[0];
        // Skip(1) drops the ID column. The date column holds today as day-month-year text, set by
        // the page rather than by the visitor.
        Assert.Equal(new object[] { "Neha " + Run, "98263", "neha@example.com", DateTime.Now.ToString("dd-MM-yyyy"), "Admission for class V?" }, row.ItemArray.Skip(1));
    }

    [Fact]
    public void Contact_Us_asks_for_name_contact_number_and_email_in_turn()
    {
        Browser b = new Browser().Open("Contact_Us.aspx");
        // Each post starts from the previous response's form, whose boxes keep what was last
        // posted. With the name empty, the name message comes first although the other fields are
        // filled.
        Assert.Equal("Please Enter Name...!", b.Post("Button1", "TextBox2", "98263", "TextBox3", "x@example.com").Alert);
        // A single space is refused like an empty contact number.
        Assert.Equal("Please Enter Contact-No...!", b.Post("Button1", "TextBox1", "Neha", "TextBox2", " ").Alert);
        // Name and contact carry over from the previous post, so the empty email is the only thing
        // left to report.
        Assert.Equal("Please Enter Email-Id...!", b.Post("Button1", "TextBox2", "98263", "TextBox3", "").Alert);
    }

    [Fact]
    public void OnlineRegistration_stores_the_registration_and_goes_to_its_view()
    {
        Browser b = new Browser().Open("OnlineRegistration.aspx").Post("Button1", Registration(8));
        Assert.Equal("Online Registration Succesfully...!", b.Alert);
        Assert.Equal("View_onlineregistration.aspx", b.GoesTo);
        DataRow row = new Admission_Registration_C().GetAllAdmission_Reg().Tables[0].Rows[0];
        // The Name column joins the first name and the surname with one space.
        Assert.Equal("Anu" + Run + " Rao", row["Name"]);
        // BusFacility stores "No" when the form leaves it unset, and Create_Date is today.
        Assert.Equal(new object[] { "V", "CBSE", "Female", "OBC", "No", "Kiran", "98265", DateTime.Now.ToString("dd-MM-yyyy") },
            new[] { "Class", "Board", "Gender", "Category", "BusFacility", "FName", "MMobileNo", "Create_Date" }.Select(c => row[c]));
    }

    [Fact]
    public void OnlineRegistration_checks_its_fields_in_order()
    {
        string[] messages = { "Please Select Class...!", "Please Enter Board...!", "Please Enter Name...!", "Please Enter Surname...!",
            "Please Enter Date of Birthday...!", "Please Select Gender...!", "Please Select Category...!", "Please Select terms & conditions given above...!" };
        Browser b = new Browser();
        for (int i = 0; i < messages.Length; i++)
            Assert.Equal(messages[i], b.Open("OnlineRegistration.aspx").Post("Button1", Registration(i)).Alert);
    }

    [Fact]
    public void View_onlineregistration_shows_the_sessions_registration_with_print()
    {
        // One Browser keeps the session cookie, so the view page shows the registration this
        // session just made.
        Browser b = new Browser().Open("OnlineRegistration.aspx").Post("Button1", Registration(8)).Open("View_onlineregistration.aspx");
        // lblRegID shows the newest registration's ID.
        Assert.Equal(new Admission_Registration_C().GetAllAdmission_Reg().Tables[0].Rows[0]["ID"].ToString(), b.Text("lblRegID"));
        Assert.Equal("Anu" + Run, b.Text("lblFirstName"));
        Assert.Equal("02-05-2018", b.Text("lblDOB"));
        Assert.Equal("Kiran", b.Text("lblFName"));
        // The print button calls CallPrint on divPrint, with its apostrophes HTML-encoded in the
        // attribute.
        Assert.Contains("onclick=\"CallPrint(&#39;divPrint&#39;)", b.Html);
        Assert.Contains("function CallPrint(id)", b.Html);
        // Button2 posts back, and the page shows the same registration again.
        Assert.Equal("Anu" + Run, b.Post("Button2").Text("lblFirstName"));
    }

    [Fact]
    public void View_onlineregistration_without_a_registration_goes_back_to_the_form()
    {
        // A fresh Browser has no session, so the view page redirects to the form.
        Browser b = new Browser().Open("View_onlineregistration.aspx");
        Assert.EndsWith("/OnlineRegistration.aspx", b.Address.AbsolutePath);
    }

    [Fact]
    public void DownloadTC_shows_a_shown_TC_and_sends_its_file()
    {
        Browser admin = Browser.Admin().Open("Admin/Admin_UploadTC.aspx");
        admin.PostFile("Button1", "tc.png", Browser.Png, "TextBox1", "Sahil", "TextBox2", "R" + Run, "TextBox3", "A" + Run, "CheckBox1", "on");

        Browser b = new Browser().Open("DownloadTC.aspx").PostBack("ctl00$ContentBody$LinkButton1", "", "txtSearch", "A" + Run);
        // The image ID carries the master-page prefix. Its source is a TC_Images file whose name
        // is hex digits and dashes, not the uploaded file name.
        Assert.Matches("<img id=\"ctl00_ContentBody_Image1\" src=\"TC_Images/[0-9a-f-]+\\.png\"", b.Html);
        b.Post("Button1");
        // Button1 answers with the file as an attachment, and the quoted file name keeps the .png
        // extension.
        Assert.Equal("attachment", b.Response.Content.Headers.ContentDisposition.DispositionType);
        Assert.EndsWith(".png", b.Response.Content.Headers.ContentDisposition.FileName.Trim('"'));
        Assert.Equal(Browser.Png, b.Response.Content.ReadAsByteArrayAsync().Result);
    }

    [Fact]
    public void DownloadTC_says_not_found_for_an_unknown_or_hidden_TC()
    {
        Admin_UploadTC_C c = new Admin_UploadTC_C();
        // Inserted hidden ("no") through the data class, with no page involved.
        c.Insert_Upload_TC(c.Upload_TC_MAXID(), "Hidden", "HR" + Run, "HA" + Run, "~/TC_Images/h.png", "no");
        Browser b = new Browser().Open("DownloadTC.aspx");
        // A hidden TC and a number that was never stored give the same message and no image.
        foreach (string number in new[] { "HA" + Run, "NONE" + Run })
        {
            b.PostBack("ctl00$ContentBody$LinkButton1", "", "txtSearch", number);
            Assert.Equal("No TC found for this admission number.", b.Text("lblMsg"));
            Assert.DoesNotContain("Image1", b.Html);
        }
    }

    [Fact]
    public void Login_takes_the_admin_to_Admin_Home_with_the_AdminInfo_cookie()
    {
        Browser b = Browser.Admin();
        Cookie cookie = b.Cookies.GetCookies(Browser.Site)["AdminInfo"];
        // The cookie value is a query string of role and user fields followed by a ticket; only
        // the fixed prefix is compared.
        Assert.StartsWith("Role=Administration&User_ID=1&User_Name=admin&name=Administrator&Ticket=", cookie.Value);
        // The landing page carries links to the other admin pages, such as the news page.
        Assert.Contains("Admin_Latest_News.aspx", b.Html);
    }

    [Fact]
    public void Login_refuses_empty_fields_and_a_wrong_password()
    {
        Browser b = new Browser().Open("login.aspx");
        // Leaving the password out gives the empty-fields message.
        Assert.Equal("Please Enter UserName & Password", b.Post("btnlogin", "TxtUserName", "admin").Alert);
        Assert.Equal("Wrong UserName & Password! Access Denied", b.Post("btnlogin", "TxtUserName", "admin", "TxtPassword", "nope").Alert);
        // Neither refusal sets the admin cookie.
        Assert.Null(b.Cookies.GetCookies(Browser.Site)["AdminInfo"]);
    }
}
