/*
 * Admin sign-in. The entered name and password are checked through LoginC. For the Admin role, an
 * AdminInfo cookie holding the role, id, user name, display name and an encrypted forms ticket is
 * issued, and the user is redirected to the admin home page. Blank fields or wrong credentials get
 * a message through MessageC.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;
using System.Data.SqlClient;

public partial class login : System.Web.UI.Page
{
    LoginC al = new LoginC();
    MessageC m = new MessageC();
    Index_C c = new Index_C();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {

        }
    }
    /// <summary>
    /// Passes a null EventArgs to the click handler, which never reads it.
    /// </summary>
    private void TxtPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar.Equals((char)Keys.Enter))
        {
            btnlogin_Click(btnlogin, null);
            // Call the click event handler of the login button
        }

    }
    protected void btnlogin_Click(object sender, EventArgs e)
    {
        try
        {
            if (TxtUserName.Text != "" && TxtPassword.Text != "")
            {
                Boolean val = al.Get_AdminAutontication(TxtUserName.Text, TxtPassword.Text);
                if (val == true)
                {
                    // After the check succeeds, the credentials are looked up twice more to fetch
                    // the registration number and the role.
                    String UserRagistrationNo = al.FetchUserRagistrationNo(TxtUserName.Text, TxtPassword.Text);
                    String RoleId = al.FetchUserRoll(TxtUserName.Text, TxtPassword.Text);
                    // Any role other than Admin passes the check but gets no cookie, no redirect
                    // and no message.
                    if (RoleId == "Admin")
                    {
                        HttpCookie UserInfo = Request.Cookies["AdminInfo"];
                        if (UserInfo == null) UserInfo = new HttpCookie("AdminInfo");
                        UserInfo["Role"] = "Administration";
                        UserInfo["User_ID"] = UserRagistrationNo;
                        UserInfo["User_Name"] = TxtUserName.Text;
                        UserInfo["name"] = al.getNameByUser_NameAndUser_Pass(TxtUserName.Text, TxtPassword.Text);
                        // The ticket is non-persistent and times out after 1440 minutes, which is
                        // 24 hours and matches the one-day cookie expiry below.
                        UserInfo["Ticket"] = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(TxtUserName.Text, false, 1440));
                        Response.Cookies.Add(UserInfo);
                        // Setting Expires after Add still takes effect, because the collection
                        // holds this same object and the cookie is only written out when the
                        // response headers are sent.
                        UserInfo.Expires = DateTime.Now.AddDays(1);
                        Response.Redirect("~/Admin/Admin_Home.aspx");
                    }
                }
                else
                {
                    m.Msg("Wrong UserName & Password! Access Denied");
                }
            }
            else
            {
                m.Msg("Please Enter UserName & Password");
            }
        }
        catch (Exception ex)
        {
            m.Msg("Login Failed, Please Try Again");
        }
    }
}
