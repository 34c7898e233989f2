using System;
using System.Linq;
using System.Web;


/// <summary>
/// Each instance owns one SqlConnection that all its methods share, so calls on one instance must
/// not overlap. Every method opens the connection and closes it before returning.
/// </summary>
public class Admin_Video_Gallary_C
{
    System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(ConnectionC.con());
    /// <summary>
    /// Returns the next ID as max(ID) + 1, or 1 when the table is empty. For example, a highest ID
    /// of 41 gives 42.
    /// </summary>
    public int Front_GallaryID()
    {
        cn.Open();
        System.String str5 = "select max(ID)from Video_Gallary";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();
        // MAX over no rows still returns one row holding NULL, which is the case this branch
        // detects.
        if (ds5.Tables[0].Rows[0].ItemArray[0].ToString() == "")
        {
            return 1;
        }
        else
        {
            // int.Parse throws if the highest ID is outside the int range.
            int d5 = int.Parse(ds5.Tables[0].Rows[0].ItemArray[0].ToString());
            d5++;
            return d5;
        }
    }
    /// <summary>
    /// Returns true when no row has this caption and false when at least one does, so true means
    /// the caption is free to use.
    /// </summary>
    public bool Front_Gallary_exist(object Caption)
    {

        // Close is a no-op on a closed connection. It lets Open succeed if an earlier call left
        // the connection open.
        cn.Close();
        cn.Open();
        System.String str5 = "select * from Video_Gallary where Caption=@Caption";
        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        da5.SelectCommand.Parameters.AddWithValue("@Caption", Convert.ToString(Caption));
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);
        cn.Close();
        if (ds5.Tables[0].Rows.Count > 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// Parameters are bound by name, so the order of the Add calls does not matter. Pass
    /// DBNull.Value rather than null to store NULL.
    /// </summary>
    public void insertFront_Gallary(Object ID, Object Caption, Object URL, Object Show)
    {
        cn.Close();
        cn.Open();

        System.String str5 = @"insert into Video_Gallary(ID,Caption,URL,Show) values(@ID,@Caption,@URL,@Show)";

        System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
        cmd5.CommandType = System.Data.CommandType.Text;

        System.Data.SqlClient.SqlParameter par5 = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.BigInt);

        par5.Direction = System.Data.ParameterDirection.Input;
        par5.Value = ID;
        cmd5.Parameters.Add(par5);
        par5 = new System.Data.SqlClient.SqlParameter("@Caption", System.Data.SqlDbType.VarChar);
        par5.Value = Caption;
        cmd5.Parameters.Add(par5);
        par5 = new System.Data.SqlClient.SqlParameter("@URL", System.Data.SqlDbType.VarChar);
        par5.Value = URL;
        cmd5.Parameters.Add(par5);
        par5 = new System.Data.SqlClient.SqlParameter("@Show", System.Data.SqlDbType.VarChar);
        par5.Value = Show;
        cmd5.Parameters.Add(par5);

        cmd5.ExecuteNonQuery();

        cn.Close();

    }

    public System.Data.DataSet GetFront_Gallary()
    {
        cn.Open();
        System.String str5 = "SELECT ID,Caption,URL,Show from Video_Gallary order by ID";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();

        return ds5;
    }


    /// <summary>
    /// The ID is sent as text and SQL Server converts it for the comparison. Text that does not
    /// convert to ID's type makes the query fail.
    /// </summary>
    public System.Data.DataSet GetFront_Gallary_by_ID(Object ID)
    {
        cn.Open();
        System.String str5 = "SELECT ID,Caption,URL,Show from Video_Gallary where ID=@ID";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        da5.SelectCommand.Parameters.AddWithValue("@ID", Convert.ToString(ID));
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();

        return ds5;
    }
    /// <summary>
    /// Lists only rows whose Show text equals 'yes' under the column's collation. Show is free text
    /// written by insert and update.
    /// </summary>
    public System.Data.DataSet GetFront_Gallaryfront()
    {
        cn.Open();
        System.String str5 = "SELECT ID,Caption,URL,Show from Video_Gallary where Show='yes'";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();

        return ds5;
    }
    /// <summary>
    /// An ID that matches no row deletes nothing and raises no error.
    /// </summary>
    public void DeleteFront_Gallary(Object ID)
    {
        cn.Close();
        cn.Open();
        System.String str5 = "Delete from Video_Gallary where ID=@ID";

        System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
        cmd5.Parameters.AddWithValue("@ID", Convert.ToString(ID));

        cmd5.ExecuteNonQuery();

        cn.Close();
    }


    /// <summary>
    /// Expects the shared connection to be closed on entry, because Open throws
    /// InvalidOperationException on a connection that is already open. An ID that matches no row
    /// updates nothing.
    /// </summary>
    public void UpdatedFront_Gallary(Object ID, Object Caption, Object URL, Object Show)
    {
        cn.Open();
        try
        {
            System.String str5 = @"Update Video_Gallary set Caption=@Caption,URL=@URL,Show=@Show where ID=@ID";

            System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
            cmd5.CommandType = System.Data.CommandType.Text;

            System.Data.SqlClient.SqlParameter par5 = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.BigInt);

            par5.Direction = System.Data.ParameterDirection.Input;
            par5.Value = ID;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Caption", System.Data.SqlDbType.VarChar);
            par5.Value = Caption;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@URL", System.Data.SqlDbType.VarChar);
            par5.Value = URL;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Show", System.Data.SqlDbType.VarChar);
            par5.Value = Show;
            cmd5.Parameters.Add(par5);
            cmd5.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

}
