/*
 * Admin page for gallery entries with two text fields and a yes/no visibility flag, listed in
 * GridView4. The admin cookie decides whether the grid is bound on first load. Picking a row loads
 * its values, keeps its id in Label1 and shows Button2 in place of Button1, so the same inputs
 * serve insert and update. Both save handlers send the text fields to the data layer as entered,
 * with no emptiness checks.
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
using System.Data.SqlClient;
#endregion


public partial class Admin_Admin_Video_Gallary : AdminPageC
{
    Admin_Video_Gallary_C c = new Admin_Video_Gallary_C();
    MessageC m = new MessageC();



    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {



            HttpCookie aCookie = LoginC.AdminCookie(Request);
            if (aCookie != null)
            {
                if (!IsPostBack)
                {
                    // Bind once; postbacks reuse view state, and a delete triggers getdata again.
                    getdata();
                }
            }
            else
            {
                // No admin cookie: the grid stays unbound and MsgScriptwith gets the time-out text
                // and the index page.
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
            DataSet ds = c.GetFront_Gallary();
            GridView4.DataSource = ds;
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
            if (CheckBox1.Checked)
            {
                visible1 = "yes";
            }
            else if (!CheckBox1.Checked)
            {
                visible1 = "no";
            }
            // Front_GallaryID supplies the new id; TextBox1 and TextBox2 go in that order,
            // followed by the flag.
            c.insertFront_Gallary(c.Front_GallaryID(), TextBox1.Text, TextBox2.Text, visible1);

            m.MsgScriptwith("Gallary Inserted..!!", "Admin_Video_Gallary.aspx");
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    /// <summary>
    /// Set to "yes" or "no" from CheckBox1 just before each save.
    /// </summary>
    private string visible1;
    protected void GridView4_RowCreated(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Adds a confirm prompt to the second cell's link in data rows; cancelling it
                // stops the delete postback.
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

            // The entry's id is the third cell's text of the row being deleted.
            string x = GridView4.Rows[e.RowIndex].Cells[2].Text;


            c.DeleteFront_Gallary(x);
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
            Label1.Text = GridView4.Rows[e.NewSelectedIndex].Cells[2].Text;

            // Column order differs from the news page: 1 fills TextBox1, 2 fills TextBox2, and 3
            // is the yes/no flag, where only "yes" ticks the box.
            DataSet ds = c.GetFront_Gallary_by_ID(Label1.Text);
            TextBox1.Text = ds.Tables[0].Rows[0].ItemArray[1].ToString();
            string n = ds.Tables[0].Rows[0].ItemArray[3].ToString();
            if (n == "yes")
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }
            TextBox2.Text = ds.Tables[0].Rows[0].ItemArray[2].ToString();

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
            if (CheckBox1.Checked)
            {
                visible1 = "yes";
            }
            else if (!CheckBox1.Checked)
            {
                visible1 = "no";
            }


            // Uses the id that Label1 has kept since the row was selected.
            c.UpdatedFront_Gallary(Label1.Text, TextBox1.Text, TextBox2.Text, visible1);

            m.MsgScriptwith("Gallary Updated..!!", "Admin_Video_Gallary.aspx");


        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    
}
