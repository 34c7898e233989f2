/*
 * Tests the site's administration pages end to end by driving Browser sessions through login,
 * posts, grid postbacks and public pages. CategoryCycle and TextCycle share one add, list, select,
 * update and delete sequence, and the per-page tests pass them field names, alert texts and the
 * public page that must show the row. Each test adds its own rows with titles that end in Run,
 * finds them by that text through RowOf, and mostly deletes them again. View_Enquiry and
 * View_OnlineRegistration tests also insert rows directly through the data classes to get dates
 * other than today.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The administration pages, logged in through login.aspx.</summary>
public class AdminTests
{
    /// <summary>
    /// Appended to every title and name the tests create, so RowOf and the duplicate-title check
    /// only meet rows made by this run.
    /// </summary>
    static readonly string Run = Browser.Run;
    /// <summary>
    /// The delete button's onclick as it appears in the rendered cell, with each apostrophe
    /// HTML-encoded as &amp;#39;.
    /// </summary>
    const string Confirm = "return confirm(&#39;Are you sure you want to delete this record?&#39;);";

    /// <summary>
    /// Gives the first src attribute in the cell's HTML, or an empty string when the cell has none,
    /// because a failed Match yields an empty group value.
    /// </summary>
    static string Photo(string cell)
    {
        return Regex.Match(cell, "src=\"([^\"]*)\"").Groups[1].Value;
    }

    /// <summary>Add with a photo, list, select, update keeping and then replacing the photo, delete.</summary>
    static void CategoryCycle(string page, string publicPage)
    {
        string title = page + " " + Run;
        Browser b = Browser.Admin().Open("Admin/" + page).PostFile("Button1", "first.png", Browser.Png, "txttitle", title, "CheckBox1", "on");
        Assert.Equal("Category Inserted..!!", b.Alert);
        Assert.Equal(page, b.GoesTo);

        string[] cells = b.Open("Admin/" + page).Cells(b.RowOf(title));
        Assert.Contains(Confirm, cells[1]);
        string photo = Photo(cells[6]);
        Assert.Equal(HttpStatusCode.OK, b.Status(photo));
        Assert.Contains(photo.Substring(3), new Browser().Open(publicPage).Html);

        b.PostBack("GridView4", "Select$" + b.RowOf(title));
        Assert.Equal(title, b.Text("txttitle"));
        // Button2 posted without a file must keep the old photo path, which the next line checks
        // against the path read after the add.
        Assert.Equal("Category Updated..!!", b.Post("Button2", "txttitle", title + " B").Alert);
        Assert.Equal(photo, Photo(b.Open("Admin/" + page).Cells(b.RowOf(title + " B"))[6]));

        // Replacing the photo must give a new path, serve it, and make the old file answer 404, so
        // the old image is removed from disk, not just unlinked.
        b.PostBack("GridView4", "Select$" + b.RowOf(title + " B")).PostFile("Button2", "second.png", Browser.Png);
        string replaced = Photo(b.Open("Admin/" + page).Cells(b.RowOf(title + " B"))[6]);
        Assert.NotEqual(photo, replaced);
        Assert.Equal(HttpStatusCode.OK, b.Status(replaced));
        Assert.Equal(HttpStatusCode.NotFound, b.Status(photo));

        // Deletion is checked both in the postback response and in a fresh load of the page.
        b.PostBack("GridView4", "Delete$" + b.RowOf(title + " B"));
        Assert.Equal(-1, b.RowOf(title + " B"));
        Assert.Equal(-1, b.Open("Admin/" + page).RowOf(title + " B"));
    }

    /// <summary>Add, list (and on the public page), select, update, delete for a page of text fields.</summary>
    static void TextCycle(string page, string added, string updated, string publicPage, string[] fields, string[] changes)
    {
        string name = fields[1];
        Browser b = Browser.Admin().Open("Admin/" + page).Post("Button1", fields.Concat(new[] { "CheckBox1", "on" }).ToArray());
        Assert.Equal(added, b.Alert);
        Assert.Contains(Confirm, b.Open("Admin/" + page).Cells(b.RowOf(name))[1]);
        Assert.Contains(name, new Browser().Open(publicPage).Html);

        b.PostBack("GridView4", "Select$" + b.RowOf(name));
        for (int i = 0; i < fields.Length; i += 2)
            Assert.Equal(fields[i + 1], b.Text(fields[i]));
        Assert.Equal(updated, b.Post("Button2", changes).Alert);
        // The old name must be gone, so the update changed the row in place rather than adding a
        // second one.
        Assert.Equal(-1, b.Open("Admin/" + page).RowOf(name));
        int row = b.RowOf(changes[1]);
        Assert.Equal("no", b.Cells(row).Last());
        Assert.DoesNotContain(changes[1], new Browser().Open(publicPage).Html);

        b.PostBack("GridView4", "Delete$" + row);
        Assert.Equal(-1, b.Open("Admin/" + page).RowOf(changes[1]));
    }

    [Fact]
    public void Admin_Home_links_every_admin_page()
    {
        string html = Browser.Admin().Html;
        foreach (string page in new[] { "Admin_Activities_Category", "Admin_Create_Products", "Admin_Create_Gallery_Category", "Admin_Front_Gallary", "Admin_Latest_News",
            "Admin_Testimonial", "Admin_Video_Gallary", "Admin_UploadTC", "View_Enquiry", "View_OnlineRegistration" })
            Assert.Contains("href=\"" + page + ".aspx\"", html);
    }

    [Fact]
    public void Admin_pages_without_the_AdminInfo_cookie_answer_Time_Out()
    {
        Browser b = new Browser();
        foreach (string page in new[] { "Admin_Home", "Admin_Activities_Category", "Admin_Create_Products", "Admin_Create_Gallery_Category", "Admin_Front_Gallary",
            "Admin_Latest_News", "Admin_Testimonial", "Admin_Video_Gallary", "Admin_UploadTC", "View_Enquiry", "View_OnlineRegistration" })
        {
            b.Open("Admin/" + page + ".aspx");
            Assert.Equal("Time Out", b.Alert);
            Assert.Equal("../index.aspx", b.GoesTo);
            Assert.Equal(-1, b.RowOf("1"));
        }
        // A cookie of that name that login did not make.
        b.Cookies.Add(new Cookie("AdminInfo", "Role=Administration&User_ID=1&User_Name=admin", "/", Browser.Site.Host));
        Assert.Equal("Time Out", b.Open("Admin/View_Enquiry.aspx").Alert);
    }

    [Fact]
    public void A_form_posted_after_the_AdminInfo_cookie_expired_changes_nothing()
    {
        Browser b = Browser.Admin().Open("Admin/Admin_Latest_News.aspx");
        b.Cookies.GetCookies(Browser.Site)["AdminInfo"].Expired = true;
        Assert.Equal("Time Out", b.Post("Button1", "TextBox1", "Late news " + Run).Alert);
        Assert.Equal(-1, Browser.Admin().Open("Admin/Admin_Latest_News.aspx").RowOf("Late news " + Run));
    }

    [Fact]
    public void Admin_Activities_Category_adds_selects_updates_and_deletes()
    {
        CategoryCycle("Admin_Activities_Category.aspx", "Activities.aspx");
    }

    [Fact]
    public void Admin_Create_Gallery_Category_adds_selects_updates_and_deletes()
    {
        CategoryCycle("Admin_Create_Gallery_Category.aspx", "Event_Gallary.aspx");
    }

    [Fact]
    public void Category_pages_refuse_a_duplicate_title_a_missing_photo_and_other_file_types()
    {
        foreach (string page in new[] { "Admin_Activities_Category.aspx", "Admin_Create_Gallery_Category.aspx" })
        {
            Browser b = Browser.Admin().Open("Admin/" + page);
            b.PostFile("Button1", "a.png", Browser.Png, "txttitle", "Twice " + page + Run);
            Assert.Equal("Category Title Already Exist", b.Open("Admin/" + page).PostFile("Button1", "b.png", Browser.Png, "txttitle", "Twice " + page + Run).Alert);
            Assert.StartsWith("Please Select Photo", b.Post("Button1", "txttitle", "No photo " + Run).Alert);
            Assert.Equal("Please choose only .jpg, .png and .gif image types!", b.PostFile("Button1", "notes.txt", Browser.Png, "txttitle", "Text file " + Run).Alert);
            Assert.Equal("Please Enter Category Title", b.Post("Button1", "txttitle", " ").Alert);
            Assert.Equal(-1, b.Open("Admin/" + page).RowOf("Text file " + Run));
        }
    }

    [Fact]
    public void Admin_Latest_News_adds_selects_updates_and_deletes()
    {
        TextCycle("Admin_Latest_News.aspx", "News Inserted..!!", "News Updated..!!", "index.aspx",
            new[] { "TextBox1", "Results out " + Run, "FreeTextBox1", "<p>See the <b>board</b></p>" },
            new[] { "TextBox1", "Results delayed " + Run, "CheckBox1", null });
    }

    [Fact]
    public void Admin_Testimonial_adds_selects_updates_and_deletes()
    {
        TextCycle("Admin_Testimonial.aspx", "Testimonial Inserted..!!", "Testimonial Updated..!!", "index.aspx",
            new[] { "TextBox1", "Mr. Das " + Run, "TextBox2", "Alumnus", "FreeTextBox1", "<p>Great teachers</p>" },
            new[] { "TextBox1", "Mr. S. Das " + Run, "CheckBox1", null });
    }

    [Fact]
    public void Admin_Testimonial_asks_for_name_designation_and_detail()
    {
        Browser b = Browser.Admin().Open("Admin/Admin_Testimonial.aspx");
        Assert.Equal("Please Enter Name ", b.Post("Button1", "TextBox2", "Parent", "FreeTextBox1", "Good").Alert);
        Assert.Equal("Please Enter Designation", b.Post("Button1", "TextBox1", "Mr. Roy", "TextBox2", " ").Alert);
        Assert.Equal("Please Enter Detail", b.Post("Button1", "TextBox1", "Mr. Roy", "TextBox2", "Parent", "FreeTextBox1", " ").Alert);
    }

    [Fact]
    public void Admin_Video_Gallary_adds_selects_updates_and_deletes()
    {
        TextCycle("Admin_Video_Gallary.aspx", "Gallary Inserted..!!", "Gallary Updated..!!", "VideoGallary.aspx",
            new[] { "TextBox1", "Sports meet " + Run, "TextBox2", "http://videos.example/meet" },
            new[] { "TextBox1", "Sports meet 2026 " + Run, "CheckBox1", null });
    }

    [Fact]
    public void View_Enquiry_lists_filters_by_date_and_deletes()
    {
        Enquiry_C c = new Enquiry_C();
        c.Insert_User_Enquiry(c.Max_ID(), "Old " + Run, "1", "old@example.com", "10-01-2020", "Then");
        new Browser().Open("Contact_Us.aspx").Post("Button1", "TextBox1", "New " + Run, "TextBox2", "2", "TextBox3", "new@example.com");

        Browser b = Browser.Admin().Open("Admin/View_Enquiry.aspx");
        // The from-date box opens filled with today's date in dd-MM-yyyy form.
        Assert.Equal(DateTime.Now.ToString("dd-MM-yyyy"), b.Text("TxtFromDate"));
        Assert.NotEqual(-1, b.RowOf("Old " + Run));
        Assert.Contains(Confirm, b.Cells(b.RowOf("New " + Run))[0]);

        b.Post("Button2", "TxtFromDate", "01-01-2020", "TxtToDate", "31-01-2020");
        Assert.NotEqual(-1, b.RowOf("Old " + Run));
        Assert.Equal(-1, b.RowOf("New " + Run));
        Assert.Contains("Conversion failed", b.Post("Button2", "TxtFromDate", "2020-01-01").Alert);

        b.PostBack("GridView4", "Delete$" + b.RowOf("Old " + Run));
        // The expected text is the page's exact alert, spelling included.
        Assert.Equal("Message Detele Succesfully...!", b.Alert);
        Assert.Equal(-1, b.RowOf("Old " + Run));
        Assert.NotEqual(-1, b.RowOf("New " + Run));
    }

    [Fact]
    public void View_OnlineRegistration_lists_filters_by_date_and_deletes()
    {
        new Browser().Open("OnlineRegistration.aspx").Post("Button1", "ddlClass", "II", "txtBoard", "State", "txtFirstName", "Ira", "txtSurname", "Sen" + Run,
            "txtDOB", "01-01-2019", "ddlGender", "Female", "ddlCategory", "General", "CBoxAgree", "on");
        string today = DateTime.Now.ToString("dd-MM-yyyy");

        Browser b = Browser.Admin().Open("Admin/View_OnlineRegistration.aspx");
        Assert.Contains(Confirm, b.Cells(b.RowOf("Ira Sen" + Run))[0]);
        Assert.NotEqual(-1, b.Post("Button2", "TxtFromDate", today, "TxtToDate", today).RowOf("Ira Sen" + Run));
        Assert.Contains("Conversion failed", b.Post("Button2", "TxtFromDate", "2020-01-01").Alert);

        // Newest first by date, not by the dd-MM-yyyy text.
        Admission_Registration_C r = new Admission_Registration_C();
        r.Insert_Admission_Reg(r.Max_ID(), "Om", "Sen" + Run, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "No", "25-12-2019", "I", "State");
        // ViewDateItem passes its dates to the server unchanged, so a yyyy-MM-dd value fails there
        // and surfaces as SqlException.
        Assert.Throws<SqlException>(() => r.ViewDateItem("2019-12-01", today));
        var names = r.ViewDateItem("01-12-2019", today).Tables[0].Rows.Cast<DataRow>().Select(row => row["Name"].ToString()).ToList();
        Assert.True(names.IndexOf("Ira Sen" + Run) < names.IndexOf("Om Sen" + Run));

        b.PostBack("GridView4", "Delete$" + b.RowOf("Ira Sen" + Run));
        Assert.Equal(-1, b.RowOf("Ira Sen" + Run));
        Assert.Equal(-1, b.Open("Admin/View_OnlineRegistration.aspx").RowOf("Ira Sen" + Run));
        // Removes the directly inserted row so that it does not stay in the database after this
        // test.
        b.PostBack("GridView4", "Delete$" + b.RowOf("Om Sen" + Run));
    }

    [Fact]
    public void View_pages_say_Record_Not_Found_for_a_range_with_no_rows()
    {
        foreach (string page in new[] { "View_Enquiry.aspx", "View_OnlineRegistration.aspx" })
        {
            Browser b = Browser.Admin().Open("Admin/" + page).Post("Button2", "TxtFromDate", "01-01-1990", "TxtToDate", "31-12-1990");
            Assert.Equal("Record Not Found...", b.Alert);
            Assert.DoesNotContain("<td>", b.Html);
        }
    }
}
