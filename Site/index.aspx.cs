/*
 * Home page. On first load it clears any AdminInfo cookie left in the browser, then binds latest
 * news to Repeater1 and testimonials to Repeater2. Each binding has its own try, so one failing
 * still leaves the other shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;
using System.Data.SqlClient;

public partial class index : System.Web.UI.Page
{
    Admin_Latest_News_C c = new Admin_Latest_News_C();
    Admin_Testimonial_C t = new Admin_Testimonial_C();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.Cookies["AdminInfo"] != null)
            {
                // Sending a fresh, empty AdminInfo cookie that expired yesterday makes the browser
                // delete its copy, which ends an admin login held in that cookie.
                HttpCookie UserInfo = new HttpCookie("AdminInfo");
                UserInfo.Expires = DateTime.Now.AddDays(-1);
                Response.Cookies.Add(UserInfo);
            }
            getdata();
            GetTestimonial();
        }
    }
    public void getdata()
    {
        try
        {
            DataSet ds = c.GetNewsfront();
            Repeater1.DataSource = ds;
            Repeater1.DataBind();
        }
        catch
        {
        }
    }
    public void GetTestimonial()
    {
        try
        {
            DataSet ds = t.GetTestimonialfront();
            Repeater2.DataSource = ds;
            Repeater2.DataBind();
        }
        catch
        {
        }
    }
}
