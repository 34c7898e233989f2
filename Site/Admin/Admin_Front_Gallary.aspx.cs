/*
 * Admin page for captioned front gallery photos, each with a category and a show flag. Page_Load
 * checks the admin cookie and, on first load, binds the category list and the grid. Button1_Click
 * adds a photo after checking the caption, its uniqueness and the image. Selecting a row puts its
 * ID in Label1 and swaps Button1 for Button2, whose handler updates that record. Deleting a row
 * removes the record whose ID is in its third cell, then rebinds the grid.
 */
#region using
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
#endregion

public partial class Admin_Admin_Front_Gallary : AdminPageC
{
    Admin_Front_Gallary_C c = new Admin_Front_Gallary_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            HttpCookie aCookie = LoginC.AdminCookie(Request);
            if (aCookie != null)
            {
                // Binding happens on the first load only; view state carries the list items and
                // grid rows through postbacks.
                if (!IsPostBack)
                {
                    DropDownList1.DataSource = c.GetAllProgramme_Category();
                    DropDownList1.DataBind();
                    getdata();
                }
            }
            else
            {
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
            GridView4.DataSource = c.GetFront_Gallary();
            GridView4.DataBind();
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            if (TextBox1.Text.Trim() != "")
            {
                // A true result lets the insert go ahead; false is reported as a caption that
                // already exists.
                if (c.Front_Gallary_exist(TextBox1.Text))
                {
                    if (FileUpload1.HasFile)
                    {
                        // Save writes the file under Front_Gallary with a new GUID name and
                        // returns its "~/" path, or "" for other file types.
                        string imgUrl = ImageUploadC.Save(FileUpload1, "Front_Gallary");
                        if (imgUrl != "")
                        {
                            // The ID comes from Front_GallaryID just before the insert, and the
                            // redirect reloads the page in insert mode.
                            c.insertFront_Gallary(c.Front_GallaryID(), TextBox1.Text, imgUrl, CheckBox1.Checked ? "yes" : "no", DropDownList1.SelectedValue);
                            m.MsgScriptwith("Photo Inserted..!!", "Admin_Front_Gallary.aspx");
                        }
                        else
                        {
                            m.MsgBox("Please choose only .jpg, .png, .gif and .jpeg image types!");
                            FileUpload1.Focus();
                        }
                    }
                    else
                    {
                        m.MsgBox("Please Select Photo..!!");
                        FileUpload1.Focus();
                    }
                }
                else
                {
                    m.MsgBox("Caption Already Exist");
                    TextBox1.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Caption");
                TextBox1.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    protected void GridView4_RowCreated(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The cast expects a link button as the second cell's first control; anything else
                // throws, and the row then gets no confirm prompt.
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
            // The third cell's text is the record ID; the rebind removes the deleted row from
            // view.
            c.DeleteFront_Gallary(GridView4.Rows[e.RowIndex].Cells[2].Text);
            getdata();
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    protected void GridView4_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        try
        {
            // Label1 holds the selected ID for Button2_Click. Only a stored Show of exactly "yes"
            // checks the box.
            Label1.Text = GridView4.Rows[e.NewSelectedIndex].Cells[2].Text;
            DataRow row = c.GetFront_Gallary_by_ID(Label1.Text).Tables[0].Rows[0];
            TextBox1.Text = row["Caption"].ToString();
            CheckBox1.Checked = row["Show"].ToString() == "yes";
            // A Category_ID that is not in the list makes this assignment throw, which leaves the
            // image and buttons unchanged.
            DropDownList1.SelectedValue = row["Category_ID"].ToString();
            Image1.ImageUrl = row["Image"].ToString();
            Image1.Visible = true;
            Button1.Visible = false;
            Button2.Visible = true;
        }
        catch
        {
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        try
        {
            // Only a non-blank caption is required here; the image comes from the stored URL
            // unless a new file replaces it.
            if (TextBox1.Text.Trim() != "")
            {
                string imgUrl = Image1.ImageUrl;
                if (FileUpload1.HasFile)
                {
                    imgUrl = ImageUploadC.Save(FileUpload1, "Front_Gallary");
                }
                // imgUrl is "" only when a new file of another type was posted, and then nothing
                // is updated.
                if (imgUrl != "")
                {
                    c.UpdatedFront_Gallary(Label1.Text, TextBox1.Text, imgUrl, CheckBox1.Checked ? "yes" : "no", DropDownList1.SelectedValue);
                    m.MsgScriptwith("Photo Updated..!!", "Admin_Front_Gallary.aspx");
                }
                else
                {
                    m.MsgBox("Please choose only .jpg, .png, .gif and .jpeg image types!");
                    FileUpload1.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Caption");
                TextBox1.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
}
