/*
 * Checks admin logins against UserInfo, reads single fields of the matched user, and tells whether
 * a tbl_SqrCourse row exists for a registration id. AdminCookie is static and works only from the
 * request's cookie. The instance methods share one SqlConnection and close it before opening, so a
 * connection left open does not make Open throw. Get_AdminAutontication reports whether any user
 * matches a name and password. getNameByUser_NameAndUser_Pass, FetchUserRagistrationNo and
 * FetchUserRoll each read one column of the first match and throw when nothing matches, so they
 * need a successful check first.
 */
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Data;

public class LoginC
{
    SqlConnection con = new SqlConnection(ConnectionC.con());

    /// <summary>
    /// The request's AdminInfo cookie when login made it: its Ticket, encrypted and signed with the
    /// site's machine key, opens and has not expired. Otherwise null, as when there is no cookie.
    /// </summary>
    public static HttpCookie AdminCookie(HttpRequest Request)
    {
        HttpCookie aCookie = Request.Cookies["AdminInfo"];
        try
        {
            // Any exception raised here, such as Decrypt rejecting a missing or empty Ticket
            // value, is swallowed by the empty catch so the method falls through to the null
            // return.
            if (aCookie != null && !FormsAuthentication.Decrypt(aCookie["Ticket"]).Expired)
            {
                return aCookie;
            }
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Returns Name from the first matching row. With no match, Rows[0] throws
    /// IndexOutOfRangeException, so confirm the login with Get_AdminAutontication first.
    /// </summary>
    public string getNameByUser_NameAndUser_Pass(object User_Name, object Password)
    {
        con.Close();
        con.Open();
        string qry = "select Name from UserInfo where User_Name=@User_Name and Password=@Password";
        SqlCommand cmd = new SqlCommand(qry, con);
        cmd.CommandType = CommandType.Text;
        SqlParameter param = new SqlParameter("@User_Name", SqlDbType.VarChar);
        param.Direction = ParameterDirection.Input;
        param.Value = User_Name;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@Password", SqlDbType.VarChar);
        param.Value = Password;
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        con.Close();
        return ds.Tables[0].Rows[0].ItemArray[0].ToString();
    }

    /// <summary>
    /// Only the number of matching rows decides the result: one or more gives true, none gives
    /// false.
    /// </summary>
    public bool Get_AdminAutontication(object User_Name, object Password)
    {
        con.Close();
        con.Open();
        string qry = "SELECT User_ID,User_Name,Password from UserInfo where User_Name=@User_Name and Password=@Password";
        SqlCommand cmd = new SqlCommand(qry, con);
        cmd.CommandType = CommandType.Text;
        SqlParameter param = new SqlParameter("@User_Name", SqlDbType.VarChar);
        param.Direction = ParameterDirection.Input;
        param.Value = User_Name;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@Password", SqlDbType.VarChar);
        param.Value = Password;
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        con.Close();
        if (ds.Tables[0].Rows.Count>0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// User_ID of the first match, returned as text. It throws the same way as
    /// getNameByUser_NameAndUser_Pass when nothing matches.
    /// </summary>
    public string FetchUserRagistrationNo(object User_Name, object Password)
    {
        con.Close();
        con.Open();
        string qry = "select User_ID from UserInfo where User_Name=@User_Name and Password=@Password";
        SqlCommand cmd = new SqlCommand(qry, con);
        cmd.CommandType = CommandType.Text;
        SqlParameter param = new SqlParameter("@User_Name", SqlDbType.VarChar);
        param.Direction = ParameterDirection.Input;
        param.Value = User_Name;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@Password", SqlDbType.VarChar);
        param.Value = Password;
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        con.Close();
        return ds.Tables[0].Rows[0].ItemArray[0].ToString();
    }

    /// <summary>
    /// Role of the first match as text, or an empty string when Role is NULL, because DBNull prints
    /// as empty. It throws when no user matches.
    /// </summary>
    public string FetchUserRoll(object User_Name, object Password)
    {
        con.Close();
        con.Open();
        string qry = "select Role from UserInfo where User_Name=@User_Name and Password=@Password";
        SqlCommand cmd = new SqlCommand(qry, con);
        cmd.CommandType = CommandType.Text;
        SqlParameter param = new SqlParameter("@User_Name", SqlDbType.VarChar);
        param.Direction = ParameterDirection.Input;
        param.Value = User_Name;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@Password", SqlDbType.VarChar);
        param.Value = Password;
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        con.Close();
        return ds.Tables[0].Rows[0].ItemArray[0].ToString();
    }

    /// <summary>
    /// True when any tbl_SqrCourse row has this Reg_id. The value is bound as VarChar exactly as
    /// passed, so a plain null leaves the parameter without a value.
    /// </summary>
    public bool Get_SqrCourse(object Reg_id)
    {
        con.Close();
        con.Open();
        string qry = "SELECT id,Reg_id,Squadrons,Course,Name,Sqr_Type,type from tbl_SqrCourse where Reg_id=@Reg_id";
        SqlCommand cmd = new SqlCommand(qry, con);
        cmd.CommandType = CommandType.Text;
        SqlParameter param = new SqlParameter("@Reg_id", SqlDbType.VarChar);
        param.Direction = ParameterDirection.Input;
        param.Value = Reg_id;
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        con.Close();
        if (ds.Tables[0].Rows.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
