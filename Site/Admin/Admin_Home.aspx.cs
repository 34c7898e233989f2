/*
 * Admin start page that only checks for the admin cookie and, if it is missing, alerts "Time Out"
 * and moves to ../index.aspx.
 */
using System;
using System.Web;

public partial class Admin_Admin_Home : System.Web.UI.Page
{
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            HttpCookie aCookie = LoginC.AdminCookie(Request);
            if (aCookie == null)
            {
                m.MsgScriptwith("Time Out", "../index.aspx");
            }
        }
        catch
        {
        }
    }
}
