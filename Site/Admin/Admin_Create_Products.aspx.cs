/*
 * Admin page for programme records: a grid lists them, a form adds one, and selecting a row loads
 * it into the same form for editing. Page_Load checks the admin cookie and, on first load only,
 * fills the category list and the grid. Button1_Click inserts after checking the title, its
 * uniqueness and the image. Selecting a row puts the record ID in Label1 and swaps Button1 for
 * Button2, whose handler updates the record with that ID. Deleting a row removes the record whose
 * ID is in its third cell, then rebinds the grid.
 */
#region using
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
#endregion

public partial class Admin_Admin_Create_Products : AdminPageC
{
    Admin_Create_Products_C c = new Admin_Create_Products_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            HttpCookie aCookie = LoginC.AdminCookie(Request);
            if (aCookie != null)
            {
                // Binding only on the first load lets view state carry the list items and grid
                // rows through postbacks, so a posted-back choice in DropDownList1 is not reset by
                // a rebind.
                if (!IsPostBack)
                {
                    DropDownList1.DataSource = c.GetAllProgramme_Category();
                    DropDownList1.DataBind();
                    getdata();
                }
            }
            else
            {
                // Without the cookie nothing is bound; the alert is followed by navigation to
                // ../index.aspx.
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
            GridView4.DataSource = c.GetAllProgrammes();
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
            // A title of only spaces counts as empty. A true result from the title check lets the
            // insert go ahead; false is reported as a title that already exists in the chosen
            // category.
            if (txttitle.Text.Trim() != "")
            {
                if (c.ProgrammeTitle_exist(txttitle.Text, DropDownList1.SelectedValue))
                {
                    if (FileUpload1.HasFile)
                    {
                        // Save returns "" for any file that is not jpg, png, gif or jpeg, which
                        // leads to the else branch; otherwise the file is already written to disk
                        // before the insert runs.
                        string imgUrl = ImageUploadC.Save(FileUpload1, "Programme_Images");
                        if (imgUrl != "")
                        {
                            // The new ID comes from Programme_ID just before the insert. The date
                            // is stored as day-month-year text and the checkbox as "yes" or "no".
                            // The redirect reloads the page fresh, so the form returns to insert
                            // mode.
                            c.Insert_Programmes(c.Programme_ID(), txttitle.Text, TextBox2.Text, CheckBox1.Checked ? "yes" : "no", DateTime.Now.ToString("dd-MM-yyyy"), DropDownList1.SelectedValue, txtPrice.Text, imgUrl, DropDownList2.SelectedValue);
                            m.MsgScriptwith("Programme Inserted..!!", "Admin_Create_Products.aspx");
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
                    m.MsgBox("Programme Title Already Exist");
                    txttitle.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Programme Title");
                txttitle.Focus();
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
                // The cast expects the second cell's first control to be a link button; any other
                // control throws, and the empty catch then leaves the row without the confirm
                // prompt.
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
            // The third cell's text is the record ID; rebinding afterwards drops the deleted row
            // from the grid.
            c.DeleteProgrammes(GridView4.Rows[e.RowIndex].Cells[2].Text);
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
            // Label1 keeps this ID across postbacks, and Button2_Click updates the record with
            // that ID.
            Label1.Text = GridView4.Rows[e.NewSelectedIndex].Cells[2].Text;
            DataRow row = c.GetProgrammeByID(Label1.Text).Tables[0].Rows[0];
            txttitle.Text = row["Programme_Title"].ToString();
            TextBox2.Text = row["Programme_Detail"].ToString();
            CheckBox1.Checked = row["Show"].ToString() == "yes";
            // Setting SelectedValue to a value that is not in the list throws; the empty catch
            // then leaves the later fields unfilled.
            DropDownList1.SelectedValue = row["ProgrammeCateID"].ToString();
            txtPrice.Text = row["Price"].ToString();
            DropDownList2.SelectedValue = row["ProductType"].ToString();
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
            if (txttitle.Text.Trim() != "")
            {
                if (c.ProgrammeTitle_existByID(txttitle.Text, Label1.Text, DropDownList1.SelectedValue))
                {
                    // The stored image is kept unless a new file is posted; a new file of another
                    // type makes imgUrl "" and stops the update.
                    string imgUrl = Image1.ImageUrl;
                    if (FileUpload1.HasFile)
                    {
                        imgUrl = ImageUploadC.Save(FileUpload1, "Programme_Images");
                    }
                    if (imgUrl != "")
                    {
                        c.Update_Programmes(Label1.Text, txttitle.Text, TextBox2.Text, CheckBox1.Checked ? "yes" : "no", DropDownList1.SelectedValue, txtPrice.Text, imgUrl, DropDownList2.SelectedValue);
                        m.MsgScriptwith("Programme Updated..!!", "Admin_Create_Products.aspx");
                    }
                    else
                    {
                        m.MsgBox("Please choose only .jpg, .png, .gif and .jpeg image types!");
                        FileUpload1.Focus();
                    }
                }
                else
                {
                    m.MsgBox("Programme Title Already Exist");
                    txttitle.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Programme Title");
                txttitle.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
}
