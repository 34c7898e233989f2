/*
 * Shows event photo galleries. Repeater1 lists the events, and Repeater3 shows the photos of one
 * event, whose title goes in Label2. The first event is shown on first load, and clicking an event
 * rebinds Repeater3 for that event.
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

public partial class Event_Gallary : System.Web.UI.Page
{
    Admin_Front_Gallary_C gg = new Admin_Front_Gallary_C();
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
            DataSet ds = gg.GetEvent_Gallary();
            Repeater1.DataSource = ds;
            Repeater1.DataBind();
            // Column 0 of the first event is the key for the photo query and column 1 is its
            // title; with no events this row access throws, and the empty catch leaves the photos
            // unbound.
            Label2.Text = ds.Tables[0].Rows[0].ItemArray[1].ToString();
            DataSet ds1 = gg.GetFront_GallaryfrontNew(ds.Tables[0].Rows[0].ItemArray[0].ToString());
            Repeater3.DataSource = ds1;
            Repeater3.DataBind();
        }
        catch
        {
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        try
        {
            // Each item's Label1 text is passed as the event key, and LinkButton1's text becomes
            // the heading.
            Label Label1 = (Label)e.Item.FindControl("Label1");
            LinkButton LinkButton1 = (LinkButton)e.Item.FindControl("LinkButton1");
            Label2.Text = LinkButton1.Text;
            DataSet ds = gg.GetFront_GallaryfrontNew(Label1.Text);
            Repeater3.DataSource = ds;
            Repeater3.DataBind();
        }
        catch
        {
        }
    }
}
