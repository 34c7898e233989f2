/*
 * Reads and writes rows of the Video_Gallary table, whose columns are ID, Caption, URL and Show,
 * over one SqlConnection owned by each instance. Every method opens that connection, runs one
 * statement and closes it before returning, so no connection stays open between calls. A new row
 * takes its ID from Front_GallaryID, which is one above the current largest, and only rows whose
 * Show equals 'yes' come back from GetFront_Gallaryfront.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;


public class Admin_Video_Gallary_C
{
    /// <summary>
    /// All methods of this instance share this connection, built from the string that
    /// ConnectionC.con() returns; each call opens and closes it rather than keeping it open.
    /// </summary>
    SqlConnection cn = new SqlConnection(ConnectionC.con());
    /// <summary>
    /// Returns the largest ID plus one, meant as the ID for the next insert; for example, a largest
    /// ID of 7 gives 8.
    /// </summary>
    public int Front_GallaryID()
    {
        cn.Open();
        string str = "select max(ID)from Video_Gallary";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();
        // MAX over an empty table yields NULL, which arrives as DBNull and turns into an empty
        // string, so the first row gets ID 1.
        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "")
        {
            return 1;
        }
        else
        {
            int id = int.Parse(ds.Tables[0].Rows[0].ItemArray[0].ToString());
            id++;
            return id;
        }
    }
    /// <summary>
    /// Returns true when no row has exactly this caption and false when at least one does, so true
    /// means the caption is still free.
    /// </summary>
    public bool Front_Gallary_exist(object Caption)
    {

        // Closing first lets Open succeed even if an earlier call left the connection open: Open
        // throws on an open connection, while Close on a closed one does nothing.
        cn.Close();
        cn.Open();
        string str = "select * from Video_Gallary where Caption=@Caption";
        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        da.SelectCommand.Parameters.AddWithValue("@Caption", Convert.ToString(Caption));
        DataSet ds = new DataSet();
        da.Fill(ds);
        cn.Close();
        if (ds.Tables[0].Rows.Count > 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// ID is sent as BigInt and the other three values as VarChar. Text commands match parameters
    /// by name, so the order they are added in does not matter.
    /// </summary>
    public void insertFront_Gallary(Object ID, Object Caption, Object URL, Object Show)
    {
        cn.Close();
        cn.Open();

        string str = @"insert into Video_Gallary(ID,Caption,URL,Show) values(@ID,@Caption,@URL,@Show)";

        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.CommandType = CommandType.Text;

        SqlParameter param = new SqlParameter("@ID", SqlDbType.BigInt);

        param.Direction = ParameterDirection.Input;
        param.Value = ID;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@Caption", SqlDbType.VarChar);
        param.Value = Caption;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@URL", SqlDbType.VarChar);
        param.Value = URL;
        cmd.Parameters.Add(param);
        param = new SqlParameter("@Show", SqlDbType.VarChar);
        param.Value = Show;
        cmd.Parameters.Add(param);

        cmd.ExecuteNonQuery();

        cn.Close();

    }

    public DataSet GetFront_Gallary()
    {
        cn.Open();
        string str = "SELECT ID,Caption,URL,Show from Video_Gallary order by ID";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();

        return ds;
    }


    public DataSet GetFront_Gallary_by_ID(Object ID)
    {
        cn.Open();
        string str = "SELECT ID,Caption,URL,Show from Video_Gallary where ID=@ID";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        da.SelectCommand.Parameters.AddWithValue("@ID", Convert.ToString(ID));
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();

        return ds;
    }
    public DataSet GetFront_Gallaryfront()
    {
        cn.Open();
        // The match on 'yes' is exact, and with no ORDER BY the rows come back in whatever order
        // the server returns them.
        string str = "SELECT ID,Caption,URL,Show from Video_Gallary where Show='yes'";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();

        return ds;
    }
    public void DeleteFront_Gallary(Object ID)
    {
        cn.Close();
        cn.Open();
        string str = "Delete from Video_Gallary where ID=@ID";

        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.Parameters.AddWithValue("@ID", Convert.ToString(ID));

        cmd.ExecuteNonQuery();

        cn.Close();
    }


    /// <summary>
    /// Overwrites Caption, URL and Show for this ID; an ID that matches no row changes nothing and
    /// raises no error.
    /// </summary>
    public void UpdatedFront_Gallary(Object ID, Object Caption, Object URL, Object Show)
    {
        cn.Open();
        try
        {
            string str = @"Update Video_Gallary set Caption=@Caption,URL=@URL,Show=@Show where ID=@ID";

            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;

            SqlParameter param = new SqlParameter("@ID", SqlDbType.BigInt);

            param.Direction = ParameterDirection.Input;
            param.Value = ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Caption", SqlDbType.VarChar);
            param.Value = Caption;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@URL", SqlDbType.VarChar);
            param.Value = URL;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Show", SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);
            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

}
