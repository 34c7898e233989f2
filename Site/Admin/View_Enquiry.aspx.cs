/*
 * An admin page for listing, searching and deleting enquiry records in a grid. Each request first
 * checks the admin cookie. The first load puts today's date in both date boxes and shows every
 * record. A delete link asks for confirmation, removes the record whose id is in the row's second
 * cell, and then shows the full list again. The search button shows only the records in the typed
 * date range, or clears the grid and shows a message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;



public partial class Admin_Admin_View_Enquiry : AdminPageC
{
    Admin_Create_Programme_Category_C c = new Admin_Create_Programme_Category_C();
    MessageC m = new MessageC();
    Enquiry_C ee = new Enquiry_C();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            HttpCookie UserInfo = LoginC.AdminCookie(Request);
            if (UserInfo != null)
            {
                if (!IsPostBack)
                {
                    // The dd-MM-yyyy text is the form that Button2_Click later passes on
                    // unchanged, for example "05-03-" followed by the year.
                    TxtFromDate.Text = System.DateTime.Now.Date.ToString("dd-MM-yyyy");
                    TxtToDate.Text = System.DateTime.Now.Date.ToString("dd-MM-yyyy");
                    // Loading the full list only when the page is not a postback stops it from
                    // replacing a search result before the event handlers run.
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
            DataSet ds = ee.GetAllUser_Enquiry();
            GridView4.DataSource = ds;
            GridView4.DataBind();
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
                LinkButton Btndel = (LinkButton)e.Row.Cells[0].Controls[0];
                // If the browser confirm is cancelled, the postback does not happen, so
                // RowDeleting only runs after the user clicks OK.
                Btndel.Attributes.Add("onclick", "return confirm('Are you sure you want to delete this record?');");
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
            // The key comes from the text shown in column 1, so that column must show the record
            // id.
            string id = GridView4.Rows[e.RowIndex].Cells[1].Text;
            ee.DeleteUser_Enquiry(id);
            m.Msg("Message Detele Succesfully...!");
            // This rebinds the unfiltered list, even if the grid was showing a date search.
            getdata();
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        try
        {
            DataSet ds = ee.ViewDateItem(TxtFromDate.Text, TxtToDate.Text);
            if (ds.Tables[0].Rows.Count != 0)
            {
                GridView4.DataSource = ds;
                GridView4.DataBind();
            }
            else
            {
                // Binding null empties the grid, so rows from an earlier search do not stay on
                // screen.
                GridView4.DataSource = null;
                GridView4.DataBind();
                m.MsgBox("Record Not Found...");

            }
        }
        catch (Exception ex)
        {
            m.MsgBox(ex.Message);
        }
    }
}
