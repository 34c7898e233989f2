/*
 * Admin page for gallery categories, each with a title, a yes/no visibility flag and a cover
 * picture saved under ~/Front_Gallary. The admin cookie decides whether the grid is bound on first
 * load. Choosing a grid row fills the form, stores the record id in Label1 and its picture URL in
 * Label2, and shows Button2 in place of Button1, so inserts and updates share the same inputs.
 * Uploads pass through GetScaledPicture and GetResizedImage so that none is stored wider than 600
 * pixels.
 */
#region using
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Drawing;
using System.Data.SqlClient;
#endregion

public partial class Admin_Admin_Create_Gallery_Category : AdminPageC
{
    Admin_Create_Gallery_Category_C c = new Admin_Create_Gallery_Category_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {

        try
        {
            HttpCookie aCookie = LoginC.AdminCookie(Request);
            if (aCookie != null)
            {
                // Binding happens once; later postbacks rely on the grid's view state until a
                // delete triggers getdata again.
                if (!IsPostBack)
                {
                    getdata();
                }
            }
            else
            {
                // Without the admin cookie the grid stays empty and MsgScriptwith receives the
                // time-out text with the index page.
                m.MsgScriptwith("Time Out", "../index.aspx");
            }
        }
        catch
        {
        }
    }

    public void getdata()
    {
        try
        {
            DataSet ds = c.GetAllProgramme_Category();
            GridView4.DataSource = ds;
            GridView4.DataBind();
        }
        catch (Exception ex)
        {
            // Load or bind errors become a message box.
            m.MsgBox(ex.Message);
        }
    }
    /// <summary>
    /// Set to "yes" or "no" from CheckBox1 just before each save; it holds no value between
    /// requests.
    /// </summary>
    private string visible1;
    /// <summary>
    /// Adds a gallery category after three checks in turn: non-empty trimmed title, a true result
    /// from CategoryTitle_exist, and an uploaded file with an allowed extension.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            if (txttitle.Text.Trim() != "")
            {
                bool Check_Exit = c.CategoryTitle_exist(txttitle.Text);
                // The insert goes ahead only when this is true; false shows "Category Title
                // Already Exist".
                if (Check_Exit)
                {
                    if (CheckBox1.Checked)
                    {
                        visible1 = "yes";
                    }
                    else if (!CheckBox1.Checked)
                    {
                        visible1 = "no";
                    }
                    string imgUrl = "";
                    // Insert happens only inside this branch; with no file the user is asked for a
                    // photo instead.
                    if (FileUpload1.HasFile)
                    {
                        // Lower-cased extension without its dot: "cover.PNG" becomes "png"; a file
                        // with no extension yields "" and is refused.
                        string extension = System.IO.Path.GetExtension(FileUpload1.FileName).TrimStart(".".ToCharArray()).ToLower();
                        if (extension == "jpg" || extension == "png" || extension == "gif" || extension == "jpeg")
                        {
                            // An upload that cannot be decoded as an image throws here and is
                            // shown through the outer catch.
                            System.Drawing.Bitmap picture = new Bitmap(FileUpload1.FileContent);
                            int maxWidth = 600;
                            // Height 0 means no height limit: a 900x600 image becomes 600x400, and
                            // images up to 600 pixels wide are returned unchanged.
                            int maxHeight = 0;
                            System.Drawing.Bitmap resized = GetScaledPicture(picture, maxWidth, maxHeight);
                            // A GUID file name keeps each stored picture unique; the app-relative
                            // URL goes into the database and MapPath gives the disk location.
                            imgUrl = "~/Front_Gallary/" + Guid.NewGuid().ToString() + "." + extension;
                            string Imgpath = Server.MapPath(imgUrl);
                            // The save uses the original image's RawFormat, read while both
                            // bitmaps are still alive.
                            resized.Save(Imgpath, picture.RawFormat);
                            resized.Dispose();
                            picture.Dispose();
                        }
                        else
                        {
                            // Refused type: alert the user and return before anything is saved.
                            Page.ClientScript.RegisterClientScriptBlock(typeof(Page), "Alert", "alert('Please choose only .jpg, .png and .gif image types!')", true);
                            FileUpload1.Focus();
                            return;
                        }
                        // A new id comes from ProgrammeCateID, and the creation date is stored as
                        // dd-MM-yyyy text.
                        c.Insert_Programme_Category(c.ProgrammeCateID(), txttitle.Text, visible1, DateTime.Now.ToString("dd-MM-yyyy"), imgUrl);
                        m.MsgScriptwith("Category Inserted..!!", "Admin_Create_Gallery_Category.aspx");
                    }
                    else
                    {
                        m.MsgBox("Please Select Photo For Upload..!!");
                        FileUpload1.Focus();
                    }
                }
                else
                {
                    m.MsgBox("Category Title Already Exist");
                    txttitle.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Category Title");
                txttitle.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    /// <summary>
    /// Attaches a confirm prompt to the second cell's link in data rows only; answering Cancel
    /// returns false and stops the delete postback. A missing or different control there throws and
    /// is silently caught.
    /// </summary>
    protected void GridView4_RowCreated(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lb = (LinkButton)e.Row.Cells[1].Controls[0];
                lb.Attributes.Add("onclick", "return confirm('Are you sure you want to delete this record?');");
            }
        }
        catch
        {
        }
    }
    protected void GridView4_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        try
        {
            // The id comes from the third cell's text of the row being deleted.
            string x = GridView4.Rows[e.RowIndex].Cells[2].Text;
            c.DeleteProgramme_Category(x);
            // Rebinding drops the deleted row from the grid.
            getdata();
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    /// <summary>
    /// Switches the form into edit mode for the chosen row; errors such as an empty lookup result
    /// fall into the empty catch.
    /// </summary>
    protected void GridView4_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        try
        {
            Label1.Text = GridView4.Rows[e.NewSelectedIndex].Cells[2].Text;
            DataSet ds = c.GetCategory_ById(Label1.Text);
            // Positional columns: 1 title, 2 yes/no flag, 4 picture URL.
            txttitle.Text = ds.Tables[0].Rows[0].ItemArray[1].ToString();
            string st = ds.Tables[0].Rows[0].ItemArray[2].ToString();
            // Only "yes" ticks the box; any other stored value leaves it clear.
            if (st == "yes")
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }
            Image1.ImageUrl = ds.Tables[0].Rows[0].ItemArray[4].ToString();
            // The old picture URL is kept in Label2 so the update can delete that file after
            // saving a new one.
            Label2.Text = ds.Tables[0].Rows[0].ItemArray[4].ToString();
            Image1.Visible = true;
            Button1.Visible = false;
            Button2.Visible = true;
        }
        catch
        {
        }
    }
    /// <summary>
    /// Updates the selected gallery category; the duplicate check also passes Label1's id, and a
    /// new photo is optional.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        try
        {
            if (txttitle.Text.Trim() != "")
            {
                bool Check_Exit = c.CategoryTitle_existByID(txttitle.Text, Label1.Text);
                // Only a true result allows the update.
                if (Check_Exit)
                {
                    if (CheckBox1.Checked)
                    {
                        visible1 = "yes";
                    }
                    else if (!CheckBox1.Checked)
                    {
                        visible1 = "no";
                    }
                    string imgUrl = "";
                    if (FileUpload1.HasFile)
                    {
                        string extension = System.IO.Path.GetExtension(FileUpload1.FileName).TrimStart(".".ToCharArray()).ToLower();
                        if (extension == "jpg" || extension == "png" || extension == "gif" || extension == "jpeg")
                        {
                            System.Drawing.Bitmap picture = new Bitmap(FileUpload1.FileContent);
                            int maxWidth = 600;
                            int maxHeight = 0;
                            System.Drawing.Bitmap resized = GetScaledPicture(picture, maxWidth, maxHeight);
                            imgUrl = "~/Front_Gallary/" + Guid.NewGuid().ToString() + "." + extension;
                            string Imgpath = Server.MapPath(imgUrl);
                            resized.Save(Imgpath, picture.RawFormat);
                            resized.Dispose();
                            picture.Dispose();

                            // The previous picture is deleted only after the replacement is
                            // written, using the URL captured at selection.
                            string Img_Delpath = Label2.Text;
                            string FDpath = Server.MapPath(Img_Delpath);
                            FileInfo img = new FileInfo(FDpath);
                            if (img.Exists)
                            {
                                img.Delete();
                            }
                        }
                        else
                        {
                            Page.ClientScript.RegisterClientScriptBlock(typeof(Page), "Alert", "alert('Please choose only .jpg, .png and .gif image types!')", true);
                            FileUpload1.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // No new upload: keep the picture URL already shown in Image1.
                        imgUrl = Image1.ImageUrl;
                    }
                    c.Update_Programme_Category(Label1.Text, txttitle.Text, visible1, imgUrl);

                    m.MsgScriptwith("Category Updated..!!", "Admin_Create_Gallery_Category.aspx");

                }
                else
                {
                    m.MsgBox("Category Title Already Exist");
                    txttitle.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Category Title");
                txttitle.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }

    /// <summary>
    /// Returns a bitmap that fits inside the limits with the aspect ratio kept, or the source
    /// itself when nothing needs shrinking; a limit of 0 leaves that side unbounded.
    /// </summary>
    protected Bitmap GetScaledPicture(Bitmap source, int maxWidth, int maxHeight)
    {
        int scaledWidth;
        int scaledHeight;
        // Float division: 900x600 gives 1.5.
        float aspectRatio = (float)source.Width / source.Height;
        // Both limits set: a landscape image is fitted to width first, a portrait one to height
        // first, and the other side is clamped if it still overflows; for 600x400 limits, 800x800
        // (ratio 1) gives 400x400.
        if (maxHeight > 0 && maxWidth > 0)
        {
            if (source.Width < maxWidth && source.Height < maxHeight)
            {
                return source;
            }
            else if (aspectRatio > 1)
            {
                // With 600x400 limits, ratio 1.2 first gives 600x500; the height check below then
                // clamps it to 480x400.
                scaledWidth = maxWidth;
                scaledHeight = (int)(scaledWidth / aspectRatio);
                if (scaledHeight > maxHeight)
                {
                    scaledHeight = maxHeight;
                    scaledWidth = (int)(scaledHeight * aspectRatio);
                }
            }
            else
            {
                scaledHeight = maxHeight;
                scaledWidth = (int)(scaledHeight * aspectRatio);
                if (scaledWidth > maxWidth)
                {
                    scaledWidth = maxWidth;
                    scaledHeight = (int)(scaledWidth / aspectRatio);
                }
            }
        }
        else if (maxHeight == 0 && source.Width > maxWidth)
        {
            // Width-only case used by both handlers: the height follows the ratio and is truncated
            // by the cast.
            scaledWidth = maxWidth;
            scaledHeight = (int)(scaledWidth / aspectRatio);
        }
        else if (maxWidth == 0 && source.Height > maxHeight)
        {
            scaledHeight = maxHeight;
            scaledWidth = (int)(scaledHeight * aspectRatio);
        }
        else
        {
            // The bounded side already fits, so the caller receives the same bitmap object it
            // passed in.
            return source;
        }
        return GetResizedImage(source, scaledWidth, scaledHeight);
    }

    /// <summary>
    /// Creates a bitmap of the requested size and draws the source into it with high-quality
    /// interpolation, smoothing, pixel offset and compositing; the Graphics object is disposed
    /// here, and the caller must dispose the result.
    /// </summary>
    protected Bitmap GetResizedImage(Bitmap source, int width, int height)
    {
        Bitmap resized = new Bitmap(width, height);
        Graphics graphic = Graphics.FromImage(resized);
        graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        graphic.DrawImage(source, 0, 0, width, height);
        graphic.Dispose();
        return resized;
    }

}
