/*
 * Binds the video gallery list to Repeater1 once, on the first request; later postbacks rely on
 * view state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Video_Gallary : System.Web.UI.Page
{
    Admin_Video_Gallary_C c = new Admin_Video_Gallary_C();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                getdata();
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
            // Any failure in the query or the binding is swallowed, which leaves the repeater
            // empty with no message.
            DataSet ds = c.GetFront_Gallaryfront();
            Repeater1.DataSource = ds;
            Repeater1.DataBind();
        }
        catch
        {
        }
    }
}
