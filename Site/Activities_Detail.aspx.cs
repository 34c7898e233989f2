/*
 * Shows one programme, chosen by the id query value, by copying columns 1 to 4 of the first
 * returned row into two labels, a literal and an image URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Activities_Detail : System.Web.UI.Page
{
    Admin_Create_Products_C h = new Admin_Create_Products_C();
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
            DataSet ds = h.GetProgrammeByID_New(Request.QueryString["id"]);
            // With no row, or on any error, the controls quietly keep their markup values;
            // Literal1 receives column 2 as markup rather than encoded text.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Label2.Text = ds.Tables[0].Rows[0].ItemArray[1].ToString();
                Literal1.Text = ds.Tables[0].Rows[0].ItemArray[2].ToString();
                Label1.Text = ds.Tables[0].Rows[0].ItemArray[3].ToString();
                Image1.ImageUrl = ds.Tables[0].Rows[0].ItemArray[4].ToString();
            }
        }
        catch
        {
        }
    }
}
