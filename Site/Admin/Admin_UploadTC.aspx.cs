/*
 * Admin page for TC records, each holding a name, a roll number, an admission number, an image and
 * a show flag. Page_Load checks the admin cookie and binds the grid on first load. Button1_Click
 * inserts only when all three text fields are filled, both numbers are unique and a valid image is
 * given. Selecting a row loads it, stores its ID in Label1 and swaps Button1 for Button2, whose
 * handler updates the record with that ID. Deleting a row removes the record by the ID in its
 * third cell.
 */
#region using
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
#endregion

public partial class Admin_Admin_UploadTC : AdminPageC
{
    Admin_UploadTC_C c = new Admin_UploadTC_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            HttpCookie aCookie = LoginC.AdminCookie(Request);
            if (aCookie != null)
            {
                // Binding only on the first load lets view state keep the grid rows through
                // postbacks.
                if (!IsPostBack)
                {
                    getdata();
                }
            }
            else
            {
                // Without the cookie the grid is not bound; the alert is followed by navigation to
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
            GridView4.DataSource = c.GetUpload_TC();
            GridView4.DataBind();
        }
        catch (Exception ex)
        {
            // MsgBox registers its alert under one fixed script key, so if a request registers
            // more than one message, only the first is shown.
            m.MsgBox(ex.Message);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // The name, roll number and admission number must each be non-blank after trimming;
            // one blank field fails the check and puts focus on TextBox1.
            if (TextBox1.Text.Trim() != "" && TextBox2.Text.Trim() != "" && TextBox3.Text.Trim() != "")
            {
                // The roll number is checked before the admission number, so when both clash only
                // the roll number message shows. A true result from either check lets the insert
                // go on.
                if (c.Roll_No_exist(TextBox2.Text))
                {
                    if (c.Admission_No_exist(TextBox3.Text))
                    {
                        if (FileUpload1.HasFile)
                        {
                            // Save returns a "~/TC_Images/" path under a new GUID name, or "" when
                            // the file is not jpg, png, gif or jpeg.
                            string imgUrl = ImageUploadC.Save(FileUpload1, "TC_Images");
                            if (imgUrl != "")
                            {
                                // The ID from Upload_TC_MAXID is read just before the insert; the
                                // redirect reloads the page in insert mode.
                                c.Insert_Upload_TC(c.Upload_TC_MAXID(), TextBox1.Text, TextBox2.Text, TextBox3.Text, imgUrl, CheckBox1.Checked ? "yes" : "no");
                                m.MsgScriptwith("TC Uploaded..!!", "Admin_UploadTC.aspx");
                            }
                            else
                            {
                                m.MsgBox("Please choose only .jpg, .png, .gif and .jpeg image types!");
                                FileUpload1.Focus();
                            }
                        }
                        else
                        {
                            m.MsgBox("Please Select TC Image..!!");
                            FileUpload1.Focus();
                        }
                    }
                    else
                    {
                        m.MsgBox("Admission No Already Exist");
                        TextBox3.Focus();
                    }
                }
                else
                {
                    m.MsgBox("Roll No Already Exist");
                    TextBox2.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Name, Roll No and Admission No");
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
            // The third cell's text is the record ID; rebinding removes the deleted row from the
            // grid.
            c.DeleteUpload_TC(GridView4.Rows[e.RowIndex].Cells[2].Text);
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
            // Label1 keeps this ID across postbacks for Button2_Click; only a stored Show of
            // exactly "yes" checks the box.
            Label1.Text = GridView4.Rows[e.NewSelectedIndex].Cells[2].Text;
            DataRow row = c.GetUpload_TC_ById(Label1.Text).Tables[0].Rows[0];
            TextBox1.Text = row["Name"].ToString();
            TextBox2.Text = row["Roll_No"].ToString();
            TextBox3.Text = row["Admission_No"].ToString();
            CheckBox1.Checked = row["Show"].ToString() == "yes";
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
            if (TextBox1.Text.Trim() != "" && TextBox2.Text.Trim() != "" && TextBox3.Text.Trim() != "")
            {
                // Both checks also get the selected ID from Label1, and they run in the same order
                // as on insert.
                if (c.Roll_No_existByID(TextBox2.Text, Label1.Text))
                {
                    if (c.AdmissionNo_existByID(TextBox3.Text, Label1.Text))
                    {
                        // The stored image is kept unless a new file is posted; a new file of
                        // another type makes imgUrl "" and stops the update.
                        string imgUrl = Image1.ImageUrl;
                        if (FileUpload1.HasFile)
                        {
                            imgUrl = ImageUploadC.Save(FileUpload1, "TC_Images");
                        }
                        if (imgUrl != "")
                        {
                            c.Update_Upload_TC(Label1.Text, TextBox1.Text, TextBox2.Text, TextBox3.Text, imgUrl, CheckBox1.Checked ? "yes" : "no");
                            m.MsgScriptwith("TC Updated..!!", "Admin_UploadTC.aspx");
                        }
                        else
                        {
                            m.MsgBox("Please choose only .jpg, .png, .gif and .jpeg image types!");
                            FileUpload1.Focus();
                        }
                    }
                    else
                    {
                        m.MsgBox("Admission No Already Exist");
                        TextBox3.Focus();
                    }
                }
                else
                {
                    m.MsgBox("Roll No Already Exist");
                    TextBox2.Focus();
                }
            }
            else
            {
                m.MsgBox("Please Enter Name, Roll No and Admission No");
                TextBox1.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
}
