/*
 * Calls the site's data classes directly, with no browser, and checks what their queries return:
 * ID numbering, row order, filters on the shown flag, column types, date ranges, caps on row
 * counts, and image paths with their leading "~/" removed. Each test inserts its own rows and
 * suffixes their names with the shared run tag, so it can pick them out from rows left by earlier
 * runs. The enquiry test first empties the enquiry table, so it relies on the assembly running
 * tests one at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

/// <summary>The site's own data classes against the database stand-in.</summary>
public class DataTests
{
    /// <summary>
    /// Reads one column of the first table as strings, in the order the query returned the rows, so
    /// comparing arrays also checks the ordering.
    /// </summary>
    static string[] Column(DataSet ds, string column)
    {
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
    }

    /// <summary>
    /// Same tag as Browser.Run, so every test class in one run shares a single suffix.
    /// </summary>
    static readonly string Run = Browser.Run;

    [Fact]
    public void Enquiry_C_numbers_stores_lists_and_filters_enquiries_by_date()
    {
        // Deletes every enquiry so the numbering below starts from an empty table.
        Enquiry_C c = new Enquiry_C();
        foreach (string id in Column(c.GetAllUser_Enquiry(), "ID"))
            c.DeleteUser_Enquiry(id);
        // On an empty table Max_ID gives 1. It is one more than the highest ID, so each insert
        // below passes the next free number, and after three inserts it reads 4.
        Assert.Equal(1, c.Max_ID());
        c.Insert_User_Enquiry(c.Max_ID(), "Asha", "98260", "asha@example.com", "28-02-2026", "Fees?");
        // Passing DBNull for the message checks that a missing message is stored and read back as
        // DBNull.
        c.Insert_User_Enquiry(c.Max_ID(), "Ravi", "98261", "ravi@example.com", "15-03-2026", DBNull.Value);
        c.Insert_User_Enquiry(c.Max_ID(), "Meena", "98262", "meena@example.com", "01-04-2026", "Bus?");
        Assert.Equal(4, c.Max_ID());

        DataSet all = c.GetAllUser_Enquiry();
        // Enquiries come back newest first (IDs 3, 2, 1), and the ID column is typed long, not
        // int.
        Assert.Equal(new[] { "3", "2", "1" }, Column(all, "ID"));
        Assert.Equal(typeof(long), all.Tables[0].Columns["ID"].DataType);
        // Row 1 is ID 2, the enquiry inserted without a message.
        Assert.Equal(DBNull.Value, all.Tables[0].Rows[1]["Message"]);

        // Dates are day-month-year strings. The range holds the second and third enquiries but not
        // the first, the end day itself is included, an unpadded end day still parses, and the
        // result is newest first.
        Assert.Equal(new[] { "Meena", "Ravi" }, Column(c.ViewDateItem("01-03-2026", "1-4-2026"), "Name"));
        // A range after the last enquiry gives an empty table, not null.
        Assert.Empty(Column(c.ViewDateItem("02-04-2026", "30-04-2026"), "Name"));
        // A year-first start is passed through to SQL, where the conversion fails with
        // SqlException.
        Assert.Throws<SqlException>(() => c.ViewDateItem("2026-03-01", "31-03-2026"));
        // The date queries only read, so all three rows remain.
        Assert.Equal(3, c.GetAllUser_Enquiry().Tables[0].Rows.Count);
    }

    [Fact]
    public void Index_C_selects_shown_programmes_by_type_and_category()
    {
        Admin_Create_Programme_Category_C cat = new Admin_Create_Programme_Category_C();
        int music = cat.ProgrammeCateID();
        // The "yes" or "no" argument is the shown flag. The hidden category lets later asserts
        // check which category lists leave it out.
        cat.Insert_Programme_Category(music, "Index Music" + Run, "yes", "01-01-2026", "~/Activities_Images/m.png");
        int hidden = cat.ProgrammeCateID();
        cat.Insert_Programme_Category(hidden, "Index Hidden" + Run, "no", "01-01-2026", "~/Activities_Images/h.png");
        Admin_Create_Products_C p = new Admin_Create_Products_C();
        int normal = p.Programme_ID();
        p.Insert_Programmes(normal, "Index Choir" + Run, "Sing", "yes", "01-01-2026", music, "100", "~/Programme_Images/c.png", "Normal");
        int other = p.Programme_ID();
        p.Insert_Programmes(other, "Index Band" + Run, "Play", "yes", "01-01-2026", music, "200", "~/Programme_Images/b.png", "Normal");
        int upcoming = p.Programme_ID();
        // The "Upcoming" type keeps this programme out of the Normal lists.
        p.Insert_Programmes(upcoming, "Index Concert" + Run, "Soon", "yes", "01-01-2026", music, "300", "~/Programme_Images/u.png", "Upcoming");
        // The hidden programme checks that the front-page lists filter on Show.
        p.Insert_Programmes(p.Programme_ID(), "Index Secret" + Run, "Hidden", "no", "01-01-2026", music, "400", "~/Programme_Images/s.png", "Normal");

        Index_C c = new Index_C();
        // Per category, only shown Normal programmes are listed, so the Upcoming and the hidden
        // one are left out.
        Assert.Equal(new[] { "Index Band" + Run, "Index Choir" + Run }, Column(c.GetAllProductsByCatId(music), "Programme_Title"));
        // Related programmes are the same list minus the programme whose ID is passed.
        Assert.Equal(new[] { "Index Band" + Run }, Column(c.GetAllRelatedProductsByCatId(music, normal), "Programme_Title"));
        // The two-argument overload picks one programme by category and ID, whatever its type, and
        // returns Image without the leading "~/".
        Assert.Equal(new[] { "Programme_Images/u.png" }, Column(c.GetAllProductsByCatId(music, upcoming), "Image"));
        // Both the category and the ID must match; asking for a programme under another category
        // gives no row.
        Assert.Empty(Column(c.GetAllProductsByCatId(hidden, normal), "Image"));
        Assert.Contains("Index Concert" + Run, Column(c.GetAllUpcommingProducts(), "Programme_Title"));
        Assert.DoesNotContain("Index Concert" + Run, Column(c.GetAllNormalProducts(), "Programme_Title"));
        Assert.DoesNotContain("Index Secret" + Run, Column(c.GetAllNormalProducts(), "Programme_Title"));
        // GetAllNormalProducts returns at most 12 rows, however many the table holds.
        Assert.True(c.GetAllNormalProducts().Tables[0].Rows.Count <= 12);
        Assert.Contains("Index Music" + Run, Column(c.GetAllProductCategoryInfo(), "ProgrammeCateName"));
        // Category info lists only shown categories.
        Assert.DoesNotContain("Index Hidden" + Run, Column(c.GetAllProductCategoryInfo(), "ProgrammeCateName"));
        Assert.Contains("Index Music" + Run, Column(cat.GetAllCategory(), "ProgrammeCateName"));
    }

    [Fact]
    public void Data_layer_calls_that_no_page_makes_answer()
    {
        LoginC login = new LoginC();
        // Get_SqrCourse is true only once a row with that Reg_id exists. No page writes this
        // table, so the row goes in by plain SQL.
        Assert.False(login.Get_SqrCourse("R-77" + Run));
        using (SqlConnection cn = new SqlConnection(ConnectionC.con()))
        {
            cn.Open();
            SqlCommand cmd = new SqlCommand("insert into tbl_SqrCourse(id,Reg_id,Squadrons,Course,Name,Sqr_Type,type) values(@id,@Reg_id,'A','B','C','D','E')", cn);
            // Ticks as the id keeps it distinct between runs.
            cmd.Parameters.AddWithValue("@id", DateTime.Now.Ticks);
            cmd.Parameters.AddWithValue("@Reg_id", "R-77" + Run);
            Assert.Equal(1, cmd.ExecuteNonQuery());
        }
        Assert.True(login.Get_SqrCourse("R-77" + Run));

        Admin_Latest_News_C news = new Admin_Latest_News_C();
        // News_Name_exist returns true while the name is free and false once it is stored.
        Assert.True(news.News_Name_exist("Data News" + Run));
        // Adds 21 shown items, one more than the front-page cap checked below.
        for (int i = 0; i < 21; i++)
            news.insertNews(news.NewsID(), "Data News " + Run + i, "yes", "");
        // This item is hidden, yet News_Name_exist still reports its name as taken, so the check
        // ignores the shown flag.
        news.insertNews(news.NewsID(), "Data News" + Run, "no", "");
        Assert.False(news.News_Name_exist("Data News" + Run));
        // GetNewsfront stops at 20 rows although 21 shown items were added.
        Assert.Equal(20, news.GetNewsfront().Tables[0].Rows.Count);
        // GetNewsfrontAll still holds the first of the 21, so it is not capped that way, and it
        // leaves out the hidden item.
        Assert.Contains("Data News " + Run + 0, Column(news.GetNewsfrontAll(), "News"));
        Assert.DoesNotContain("Data News" + Run, Column(news.GetNewsfrontAll(), "News"));

        Admin_Video_Gallary_C video = new Admin_Video_Gallary_C();
        // Front_Gallary_exist follows the same sense: true while the title is free.
        Assert.True(video.Front_Gallary_exist("Data Video" + Run));
        video.insertFront_Gallary(video.Front_GallaryID(), "Data Video" + Run, "http://videos.example/1", "yes");
        Assert.False(video.Front_Gallary_exist("Data Video" + Run));

        Admin_Create_Gallery_Category_C category = new Admin_Create_Gallery_Category_C();
        int trip = category.ProgrammeCateID();
        category.Insert_Programme_Category(trip, "Data Trip" + Run, "yes", "01-01-2026", "~/Front_Gallary/t.png");
        // A category made through Admin_Create_Gallery_Category_C is what Index_C's gallery
        // category list reads.
        Assert.Contains("Data Trip" + Run, Column(new Index_C().GetAllGallaryCat(), "ProgrammeCateName"));
        Admin_Front_Gallary_C gallery = new Admin_Front_Gallary_C();
        gallery.insertFront_Gallary(gallery.Front_GallaryID(), "Data Photo", "~/Front_Gallary/d.png", "yes", trip);
        // Row 0 of the front gallery list is the photo just inserted, and its imgg column drops
        // the "~/".
        DataRow photo = gallery.GetFront_Gallaryfront().Tables[0].Rows[0];
        Assert.Equal("Front_Gallary/d.png", photo["imgg"]);
        Assert.Contains("Front_Gallary/d.png", Column(new Index_C().GetAllGallaryByCatId(), "Image"));
    }
}
