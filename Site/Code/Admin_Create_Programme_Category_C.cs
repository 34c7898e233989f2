/*
 * Reads and writes Programme_Category rows in SQL Server through one SqlConnection per instance,
 * which each method opens before its query and closes after. Ids are chosen in code:
 * ProgrammeCateID() yields the highest stored id plus one, and Insert_Programme_Category writes
 * whatever id it is handed. The two CategoryTitle checks return true when a name is still free,
 * one for a new category and one that ignores the row being edited. Reads return a DataSet whose
 * first table holds the rows.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Data.SqlClient;
using System.Data;



public class Admin_Create_Programme_Category_C
{
    /// <summary>
    /// Shared by every method of the instance. Methods that do not call cn.Close() first need it
    /// closed on entry, because SqlConnection.Open throws on a connection that is already open.
    /// </summary>
    SqlConnection cn = new SqlConnection(ConnectionC.con());

    /// <summary>
    /// MAX over an empty table gives one row holding NULL, which the DataSet stores as DBNull with
    /// an empty ToString, so the first id is 1. Otherwise, for example, a stored maximum of 7 gives
    /// 8. The maximum is parsed as a 32-bit int, so a value above 2147483647 makes int.Parse throw.
    /// </summary>
    public int ProgrammeCateID()
    {

        cn.Open();
        string qry = "select max(ProgrammeCateID)from Programme_Category";
        SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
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
    /// Parameters are bound exactly as passed. A plain null leaves a parameter without a value and
    /// the command is rejected, so pass DBNull.Value to store NULL. Create_Date is sent as VarChar
    /// text in whatever form the caller gives.
    /// </summary>
    public void Insert_Programme_Category(object ProgrammeCateID,object ProgrammeCateName,object Show,object Create_Date,object image)
    {
        cn.Open();
        try
        {
            string qry = "insert into Programme_Category(ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image) values(@ProgrammeCateID,@ProgrammeCateName,@Show,@Create_Date,@image)";
            SqlCommand cmd = new SqlCommand(qry, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter param = new SqlParameter("@ProgrammeCateID",SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input;
            param.Value = ProgrammeCateID;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@ProgrammeCateName",SqlDbType.VarChar);
            param.Value = ProgrammeCateName;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Show",SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Create_Date",SqlDbType.VarChar);
            param.Value = Create_Date;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@image",SqlDbType.VarChar);
            param.Value = image;
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();
        }
        finally
        {
            // Runs even when ExecuteNonQuery throws, so cn is closed again for the next call on
            // this instance.
            cn.Close();
        }
    }

    public void DeleteProgramme_Category(object ProgrammeCateID)
    {
        // Close on an already closed connection does nothing, so this lets the delete run even if
        // cn is still open.
        cn.Close();
        cn.Open();
        string qry = "Delete from Programme_Category where ProgrammeCateID=@ProgrammeCateID";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@ProgrammeCateID", SqlDbType.VarChar);
        // The id is sent as text. Convert.ToString turns a null id into an empty string.
        param.Value = Convert.ToString(ProgrammeCateID);
        cmd.Parameters.Add(param);
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public DataSet GetAllProgramme_Category()
    {
        cn.Open();
        string qry = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image from Programme_Category order by ProgrammeCateID desc";
        SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
        return ds;
    }

    /// <summary>
    /// Create_Date is left unchanged. An id that matches no row updates nothing and raises no
    /// error.
    /// </summary>
    public void Update_Programme_Category(object ProgrammeCateID,object ProgrammeCateName,object Show,object image)
    {
        cn.Open();
        try
        {
            string qry = "Update Programme_Category set ProgrammeCateName=@ProgrammeCateName,Show=@Show,image=@image where ProgrammeCateID=@ProgrammeCateID";
            SqlCommand cmd = new SqlCommand(qry, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter param = new SqlParameter("@ProgrammeCateID",SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input;
            param.Value = ProgrammeCateID;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@ProgrammeCateName",SqlDbType.VarChar);
            param.Value = ProgrammeCateName;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Show",SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@image",SqlDbType.VarChar);
            param.Value = image;
            cmd.Parameters.Add(param);
       
            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// Returns true when no row has this name and false when one does. For example, with 'Music'
    /// stored, passing 'Music' returns false.
    /// </summary>
    public bool CategoryTitle_exist(object ProgrammeCateName)
    { 
        cn.Close();
        cn.Open();
        string qry = "select * from Programme_Category where ProgrammeCateName=@ProgrammeCateName";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@ProgrammeCateName", SqlDbType.VarChar);
        param.Value = Convert.ToString(ProgrammeCateName);
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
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

    public bool CategoryTitle_existByID(object ProgrammeCateName, object ProgrammeCateID)
    { 
        cn.Close();
        cn.Open();
        // NOT IN with a single value acts as <>, so the row being edited may keep its own name.
        // With rows (3,'Music') and (5,'Art'), ('Music',3) returns true and ('Music',5) returns
        // false.
        string qry = "select * from Programme_Category where ProgrammeCateName=@ProgrammeCateName and ProgrammeCateID not in (@ProgrammeCateID)";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@ProgrammeCateName", SqlDbType.VarChar);
        param.Value = Convert.ToString(ProgrammeCateName);
        cmd.Parameters.Add(param);
        param = new SqlParameter("@ProgrammeCateID", SqlDbType.VarChar);
        param.Value = Convert.ToString(ProgrammeCateID);
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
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
    /// The first table has one row for an existing id and no rows otherwise.
    /// </summary>
    public DataSet GetCategory_ById(object ProgrammeCateID)
    {
        cn.Open();
        string qry = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image from Programme_Category where ProgrammeCateID=@ProgrammeCateID";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@ProgrammeCateID", SqlDbType.VarChar);
        param.Value = Convert.ToString(ProgrammeCateID);
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
        return ds;
    }

    public DataSet GetAllCategory()
    {
        cn.Open();
        // Only categories with Show='yes' that at least one Programmes row refers to. SUBSTRING is
        // 1-based, so starting at 3 drops the image's first two characters and keeps up to 500:
        // 'abcdef' becomes 'cdef'. There is no ORDER BY, so the row order is left to the server.
        string qry = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,substring(Image,3,500) as Image from Programme_Category where Show='yes' and ProgrammeCateID in (select ProgrammeCateID from Programmes) ";
        SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
        return ds;
    }

}
