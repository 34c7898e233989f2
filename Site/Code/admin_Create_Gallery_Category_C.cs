/*
 * Maintains the Gallery_Category table for the admin side: it hands out the next category ID,
 * inserts, updates, deletes and lists rows, and checks whether a name is free. The insert takes
 * its ID from the caller, so a new row needs an ID from ProgrammeCateID first. Both name checks
 * return true when the name is unused. All methods share one connection field and open and close
 * it on each call.
 */
using System;
using System.Data.SqlClient;
using System.Data;

public class Admin_Create_Gallery_Category_C
{
    SqlConnection cn = new SqlConnection(ConnectionC.con());
    /// <summary>
    /// Computes max plus one. max() over an empty table yields NULL, which reaches the DataSet as
    /// DBNull and prints as an empty string, so the first ID is 1; with a maximum of 7 the result
    /// is 8. int.Parse throws if the maximum is beyond the int range. This method opens without
    /// closing first, so it throws if the shared connection is already open.
    /// </summary>
    public int ProgrammeCateID()
    {
        cn.Open();
        String strind = "select max(ProgrammeCateID)from Gallery_Category";
        SqlDataAdapter ada = new SqlDataAdapter(strind, cn);
        DataSet dsid = new DataSet();
        ada.Fill(dsid);
        cn.Close();
        int id;
        if (dsid.Tables[0].Rows[0].ItemArray[0].ToString() == "")
        {
            return 1;
        }
        else
        {
            id = int.Parse(dsid.Tables[0].Rows[0].ItemArray[0].ToString());
            id = id + 1;
            return id;
        }
    }
    /// <summary>
    /// Writes a row with exactly the values given. The ID parameter is typed BigInt, so its value
    /// must convert to a 64-bit integer; the other four columns are sent as VarChar.
    /// </summary>
    public void Insert_Programme_Category(object ProgrammeCateID, object ProgrammeCateName, object Show, object Create_Date, object image)
    {
        cn.Open();
        try
        {
            string str = "insert into Gallery_Category(ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image) values(@ProgrammeCateID,@ProgrammeCateName,@Show,@Create_Date,@image)";
            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter pm = new SqlParameter("@ProgrammeCateID", SqlDbType.BigInt);
            pm.Direction = ParameterDirection.Input;
            pm.Value = ProgrammeCateID;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@ProgrammeCateName", SqlDbType.VarChar);
            pm.Value = ProgrammeCateName;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Show", SqlDbType.VarChar);
            pm.Value = Show;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Create_Date", SqlDbType.VarChar);
            pm.Value = Create_Date;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@image", SqlDbType.VarChar);
            pm.Value = image;
            cmd.Parameters.Add(pm);
            cmd.ExecuteNonQuery();
        }
        finally
        {
            // Runs even when ExecuteNonQuery throws, for example on a duplicate ID, so the shared
            // connection always comes back closed from this method.
            cn.Close();
        }
    }
    public void DeleteProgramme_Category(object ProgrammeCateID)
    {
        cn.Close();
        cn.Open();
        string strdel = "Delete from Gallery_Category where ProgrammeCateID=@ProgrammeCateID";
        SqlCommand cmddel = new SqlCommand(strdel, cn);
        // Deletes every row with this ID; if none exists, nothing changes and no error is raised.
        cmddel.Parameters.AddWithValue("@ProgrammeCateID", Convert.ToString(ProgrammeCateID));
        cmddel.ExecuteNonQuery();
        cn.Close();
    }
    public DataSet GetAllProgramme_Category()
    {
        cn.Open();
        // Unlike the public category query, this admin list includes hidden categories, highest ID
        // first.
        String strget = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image from Gallery_Category order by ProgrammeCateID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public void Update_Programme_Category(object ProgrammeCateID, object ProgrammeCateName, object Show,object image)
    {
        cn.Open();
        try
        {
            // Create_Date is left untouched; only the name, Show and image change. An ID that
            // matches no row updates nothing and raises no error.
            string str = "Update Gallery_Category set ProgrammeCateName=@ProgrammeCateName,Show=@Show,image=@image where ProgrammeCateID=@ProgrammeCateID";
            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter pm = new SqlParameter("@ProgrammeCateID", SqlDbType.BigInt);
            pm.Direction = ParameterDirection.Input;
            pm.Value = ProgrammeCateID;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@ProgrammeCateName", SqlDbType.VarChar);
            pm.Value = ProgrammeCateName;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Show", SqlDbType.VarChar);
            pm.Value = Show;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@image", SqlDbType.VarChar);
            pm.Value = image;
            cmd.Parameters.Add(pm);
            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }
    public bool CategoryTitle_exist(object ProgrammeCateName)
    {
        cn.Close();
        cn.Open();
        string strget = "select * from Gallery_Category where ProgrammeCateName=@ProgrammeCateName";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateName", Convert.ToString(ProgrammeCateName));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        // Returns false when any category already has this exact name, and true when the name is
        // free, so true means it may be used. For example, with 'Events' stored, passing 'Events'
        // gives false.
        if (dsget.Tables[0].Rows.Count > 0)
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
        // The ID exclusion lets a category keep its own name while it is edited. For category 4
        // named 'Events', checking 'Events' with ID 4 returns true, but with ID 5 it returns
        // false.
        string strget = "select * from Gallery_Category where ProgrammeCateName=@ProgrammeCateName and ProgrammeCateID not in (@ProgrammeCateID)";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateName", Convert.ToString(ProgrammeCateName));
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateID", Convert.ToString(ProgrammeCateID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        if (dsget.Tables[0].Rows.Count > 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    public DataSet GetCategory_ById(object ProgrammeCateID)
    {
        // Opens without closing first. Returns an empty table when no category has this ID.
        cn.Open();
        String strget = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image from Gallery_Category where ProgrammeCateID=@ProgrammeCateID";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateID", Convert.ToString(ProgrammeCateID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }

}
