/*
 * Drives the admin pages for programmes, gallery photos and transfer certificates through Browser
 * as the logged-in admin, then checks the effect as an anonymous visitor on the public pages. Each
 * CRUD test follows one path: insert through a file-upload post, reopen the page to read the new
 * row's ID from GridView4, select that row by a __doPostBack, post an update, then delete the row
 * and confirm it is gone. Categories are inserted with the data classes, since these pages only
 * pick from them. Browser reposts every field the page holds, so an update post names only the
 * fields it changes.
 */
using System.Data;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The admin pages of programmes, gallery photos and transfer certificates, and the public pages that show them.</summary>
public class NewAdminPagesTests
{
    /// <summary>
    /// Shared run tag that keeps titles and numbers distinct from earlier runs on the same
    /// database.
    /// </summary>
    static readonly string Run = Browser.Run;

    static string Id(Browser b, string cellText)
    {
        // Reads the third cell of the first grid row holding this text, which on these pages is
        // the record's ID. Cells throws when RowOf gives -1.
        return b.Cells(b.RowOf(cellText))[2];
    }

    [Fact]
    public void Admin_Create_Products_adds_shows_updates_and_deletes_a_programme()
    {
        Admin_Create_Programme_Category_C cat = new Admin_Create_Programme_Category_C();
        int sports = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(sports, "Sports " + Run, "yes", "01-01-2026", "~/Activities_Images/s.png");

        Browser b = Browser.Admin().Open("Admin/Admin_Create_Products.aspx");
        // The option value is the category ID, so posting that ID as DropDownList1 selects the
        // category.
        Assert.Contains("<option value=\"" + sports + "\">Sports " + Run + "</option>", b.Html);
        // CheckBox1 "on" stores the programme as shown. The duplicate test leaves the box out,
        // which stores the programme hidden.
        b.PostFile("Button1", "chess.png", Browser.Png, "txttitle", "Chess " + Run, "TextBox2", "Every Monday", "DropDownList1", sports.ToString(),
            "txtPrice", "250", "DropDownList2", "Normal", "CheckBox1", "on");
        Assert.Equal("Programme Inserted..!!", b.Alert);
        // The alert page does not give the new ID, so the grid page is reopened to find the row by
        // its title.
        string id = Id(b.Open("Admin/Admin_Create_Products.aspx"), "Chess " + Run);

        Browser visitor = new Browser().Open("Activities.aspx?id=" + sports);
        // The visitor's category page links the new programme by its ID.
        Assert.Contains("<a href='Activities_Detail.aspx?id=" + id + "'>", visitor.Html);
        visitor.Open("Activities_Detail.aspx?id=" + id);
        Assert.Equal("Chess " + Run, visitor.Text("Label2"));
        Assert.Equal("Sports " + Run, visitor.Text("Label1"));
        // The detail page shows the uploaded file under a relative Programme_Images path. A 200
        // for that path shows the file was written where the site serves it.
        string image = Regex.Match(visitor.Html, "src=\"(Programme_Images/[^\"]*)\"").Groups[1].Value;
        Assert.Equal(System.Net.HttpStatusCode.OK, visitor.Status(image));

        // RowOf(id) matches the ID cell exactly, and its row index is the Select argument.
        b.PostBack("GridView4", "Select$" + b.RowOf(id));
        Assert.Equal("Every Monday", b.Text("TextBox2"));
        Assert.Equal("250", b.Text("txtPrice"));
        // Null for CheckBox1 drops the box from the form, as an unticked box would be, so the
        // update stores Show as "no".
        Assert.Equal("Programme Updated..!!", b.Post("Button2", "txttitle", "Chess Club " + Run, "DropDownList2", "Upcoming", "CheckBox1", null).Alert);
        DataRow row = new Admin_Create_Products_C().GetProgrammeByID(id).Tables[0].Rows[0];
        // No file was sent with the update, so the image stays the uploaded one, stored with a
        // leading "~/".
        Assert.Equal(new object[] { "Chess Club " + Run, "no", "Upcoming", "~/" + image }, new[] { row["Programme_Title"], row["Show"], row["ProductType"], row["Image"] });
        // Once hidden, the detail page still opens, but its title label is empty.
        Assert.Equal("", visitor.Open("Activities_Detail.aspx?id=" + id).Text("Label2"));

        // The receiver b.Open runs before the argument is built, so RowOf reads the freshly opened
        // grid.
        b.Open("Admin/Admin_Create_Products.aspx").PostBack("GridView4", "Delete$" + b.RowOf(id));
        Assert.Equal(-1, b.Open("Admin/Admin_Create_Products.aspx").RowOf(id));
    }

    [Fact]
    public void Admin_Front_Gallary_adds_shows_updates_and_deletes_a_photo()
    {
        Admin_Create_Gallery_Category_C cat = new Admin_Create_Gallery_Category_C();
        int fair = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(fair, "Science Fair " + Run, "yes", "01-01-2026", "~/Front_Gallary/f.png");

        Browser b = Browser.Admin().Open("Admin/Admin_Front_Gallary.aspx");
        // Same upload path as programmes: caption, category ID, and the shown box ticked.
        b.PostFile("Button1", "robot.png", Browser.Png, "TextBox1", "Robot " + Run, "DropDownList1", fair.ToString(), "CheckBox1", "on");
        Assert.Equal("Photo Inserted..!!", b.Alert);
        string id = Id(b.Open("Admin/Admin_Front_Gallary.aspx"), "Robot " + Run);
        // Cell 4 of the photo grid holds the category name, not its ID.
        Assert.Equal("Science Fair " + Run, b.Cells(b.RowOf(id))[4]);

        Browser visitor = new Browser().Open("Event_Gallary.aspx");
        // Event_Gallary opens on the newest category, here the one just made, because tests run
        // one at a time.
        Assert.Equal("Science Fair " + Run, visitor.Text("Label2"));
        // Matching the path together with this caption's alt makes sure the image taken is this
        // photo's.
        string image = Regex.Match(visitor.Html, "<img src='(Front_Gallary/[^']*)' alt='Robot " + Run + "'").Groups[1].Value;
        Assert.Equal(System.Net.HttpStatusCode.OK, visitor.Status(image));

        b.PostBack("GridView4", "Select$" + b.RowOf(id));
        Assert.Equal("Robot " + Run, b.Text("TextBox1"));
        // Only the caption is sent. Category, shown box and image come back from the reposted
        // form.
        Assert.Equal("Photo Updated..!!", b.Post("Button2", "TextBox1", "Rover " + Run).Alert);
        Assert.Contains("alt='Rover " + Run + "'", visitor.Open("Event_Gallary.aspx").Html);

        // Delete by the row index read from the reopened grid, then check that the caption is gone
        // from the public page.
        b.Open("Admin/Admin_Front_Gallary.aspx").PostBack("GridView4", "Delete$" + b.RowOf(id));
        Assert.DoesNotContain("Rover " + Run, visitor.Open("Event_Gallary.aspx").Html);
    }

    [Fact]
    public void Admin_UploadTC_adds_a_TC_that_DownloadTC_finds_and_updates_and_deletes_it()
    {
        Browser b = Browser.Admin().Open("Admin/Admin_UploadTC.aspx");
        b.PostFile("Button1", "tc.png", Browser.Png, "TextBox1", "Om", "TextBox2", "TR" + Run, "TextBox3", "TA" + Run, "CheckBox1", "on");
        Assert.Equal("TC Uploaded..!!", b.Alert);
        string id = Id(b.Open("Admin/Admin_UploadTC.aspx"), "TA" + Run);

        // The search link sits inside the master page, so its full control name is posted as the
        // event target, with txtSearch holding the admission number.
        Browser visitor = new Browser().Open("DownloadTC.aspx").PostBack("ctl00$ContentBody$LinkButton1", "", "txtSearch", "TA" + Run);
        // Button1 on the result page answers with the file itself, byte for byte the uploaded PNG.
        Assert.Equal(Browser.Png, visitor.Post("Button1").Response.Content.ReadAsByteArrayAsync().Result);

        b.PostBack("GridView4", "Select$" + b.RowOf(id));
        Assert.Equal("TR" + Run, b.Text("TextBox2"));
        // Changing only the admission number checks that the search follows the new value.
        Assert.Equal("TC Updated..!!", b.Post("Button2", "TextBox3", "TB" + Run).Alert);
        visitor.Open("DownloadTC.aspx").PostBack("ctl00$ContentBody$LinkButton1", "", "txtSearch", "TB" + Run);
        Assert.Contains("TC_Images/", visitor.Html);

        b.Open("Admin/Admin_UploadTC.aspx").PostBack("GridView4", "Delete$" + b.RowOf(id));
        visitor.Open("DownloadTC.aspx").PostBack("ctl00$ContentBody$LinkButton1", "", "txtSearch", "TB" + Run);
        // After the delete, the same number gives the not-found message.
        Assert.Equal("No TC found for this admission number.", visitor.Text("lblMsg"));
    }

    [Fact]
    public void New_admin_pages_refuse_duplicates()
    {
        Admin_Create_Programme_Category_C cat = new Admin_Create_Programme_Category_C();
        int music = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(music, "Music " + Run, "yes", "01-01-2026", "~/Activities_Images/m.png");
        Browser b = Browser.Admin().Open("Admin/Admin_Create_Products.aspx");
        // No CheckBox1 is posted, so these programmes are stored hidden; the duplicate check
        // covers them anyway.
        string[] choir = { "txttitle", "Choir " + Run, "DropDownList1", music.ToString() };
        b.PostFile("Button1", "a.png", Browser.Png, choir);
        b.PostFile("Button1", "b.png", Browser.Png, "txttitle", "Band " + Run, "DropDownList1", music.ToString());
        // Reopening gives a fresh form before the first title is posted again, and that insert is
        // refused.
        Assert.Equal("Programme Title Already Exist", b.Open("Admin/Admin_Create_Products.aspx").PostFile("Button1", "c.png", Browser.Png, choir).Alert);
        b.Open("Admin/Admin_Create_Products.aspx").PostBack("GridView4", "Select$" + b.RowOf("Band " + Run));
        // Renaming the selected row to a title already held by another row is refused.
        Assert.Equal("Programme Title Already Exist", b.Post("Button2", "txttitle", "Choir " + Run).Alert);
        // Saving the row under its own title passes, so the update check leaves out the row being
        // edited.
        Assert.Equal("Programme Updated..!!", b.Post("Button2", "txttitle", "Band " + Run).Alert);

        Admin_Create_Gallery_Category_C gallery = new Admin_Create_Gallery_Category_C();
        int prizes = gallery.ProgrammeCateID();
        gallery.Insert_Programme_Category(prizes, "Prizes " + Run, "yes", "01-01-2026", "~/Front_Gallary/p.png");
        string[] prize = { "TextBox1", "Prize " + Run, "DropDownList1", prizes.ToString() };
        Assert.Equal("Photo Inserted..!!", b.Open("Admin/Admin_Front_Gallary.aspx").PostFile("Button1", "a.png", Browser.Png, prize).Alert);
        // The same caption posted a second time, even in the same category, is refused.
        Assert.Equal("Caption Already Exist", b.Open("Admin/Admin_Front_Gallary.aspx").PostFile("Button1", "a.png", Browser.Png, prize).Alert);

        b.Open("Admin/Admin_UploadTC.aspx").PostFile("Button1", "a.png", Browser.Png, "TextBox1", "A", "TextBox2", "DR1" + Run, "TextBox3", "DA1" + Run);
        b.PostFile("Button1", "b.png", Browser.Png, "TextBox1", "B", "TextBox2", "DR2" + Run, "TextBox3", "DA2" + Run);
        // Fresh form after the two inserts. The two refused posts below each set all three text
        // boxes themselves.
        b.Open("Admin/Admin_UploadTC.aspx");
        // Roll number and admission number are checked separately, each with its own message.
        Assert.Equal("Roll No Already Exist", b.PostFile("Button1", "c.png", Browser.Png, "TextBox1", "C", "TextBox2", "DR1" + Run, "TextBox3", "DA3" + Run).Alert);
        Assert.Equal("Admission No Already Exist", b.PostFile("Button1", "c.png", Browser.Png, "TextBox1", "C", "TextBox2", "DR3" + Run, "TextBox3", "DA1" + Run).Alert);
        b.Open("Admin/Admin_UploadTC.aspx").PostBack("GridView4", "Select$" + b.RowOf("DA2" + Run));
        // Only the roll number changes here, so the admission number is still this row's own.
        Assert.Equal("Roll No Already Exist", b.Post("Button2", "TextBox2", "DR1" + Run).Alert);
        // The refused post's page kept the clashing roll number, so this post sets the row's own
        // roll number back while trying a taken admission number.
        Assert.Equal("Admission No Already Exist", b.Post("Button2", "TextBox2", "DR2" + Run, "TextBox3", "DA1" + Run).Alert);
        // The roll number carries over from the last post, and the admission number goes back to
        // the row's own, so nothing clashes.
        Assert.Equal("TC Updated..!!", b.Post("Button2", "TextBox3", "DA2" + Run).Alert);
    }
}
