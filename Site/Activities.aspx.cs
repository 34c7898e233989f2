/*
 * Lists programmes on the public site. The category list is bound on every first load. The
 * programme list then shows either the single category named by the id query value or every
 * programme. Both loaders bind Repeater3, so whichever one runs decides what it shows. Failures
 * show a message box through MessageC.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Activities : System.Web.UI.Page
{
    Admin_Create_Products_C gg = new Admin_Create_Products_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {

            // Binding only on the first request lets the repeaters keep their items through view
            // state on postbacks.
            if (!IsPostBack)
            {
                getCategorydata();
                if (Request.QueryString["id"] != null)
                {
                    getdata();
                }

                else
                {
                    GetProgrammesInfoAll();
                }


            }
        }
        catch
        {
        }
    }
    public void getCategorydata()
    {
        try
        {
            DataSet ds = gg.GetAllProgramme_Category();
            Repeater1.DataSource = ds;
            Repeater1.DataBind();
        }
        catch
        {
            m.MsgBox("Programmes Could Not Be Shown, Please Try Again...!");
        }
    }
    public void getdata()
    {
        try
        {
            DataSet ds = gg.GetProgrammesByCategoryForFrontShow(Request.QueryString["id"]);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Label1 takes column 5 of the first returned row as the heading; with no rows it
                // keeps its markup text.
                Label1.Text = ds.Tables[0].Rows[0].ItemArray[5].ToString();
                Repeater3.DataSource = ds;
                Repeater3.DataBind();

            }
            else
            {
                // Binding a null source leaves Repeater3 with no items when the result is empty.
                Repeater3.DataSource = null;
                Repeater3.DataBind();
            }
        }
        catch
        {
            m.MsgBox("Programmes Could Not Be Shown, Please Try Again...!");
        }
    }
    public void GetProgrammesInfoAll()
    {
        try
        {
            DataSet ds = gg.GetProgrammesAll();
            if (ds.Tables[0].Rows.Count > 0)
            {
                Repeater3.DataSource = ds;
                Repeater3.DataBind();
            }
            else
            {
                Repeater3.DataSource = null;
                Repeater3.DataBind();
            }
        }
        catch
        {
            m.MsgBox("Programmes Could Not Be Shown, Please Try Again...!");
        }
    }
}
