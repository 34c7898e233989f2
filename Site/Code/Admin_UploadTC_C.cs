/*
 * Stores Upload_TC records, each holding a name, roll number, admission number, image value and
 * Show flag under an id, and looks them up again. One SqlConnection per instance is opened and
 * closed by each method around its query. Upload_TC_MAXID() gives the next id as the highest
 * stored id plus one, and Insert_Upload_TC writes the id it is given. The existence checks test
 * Roll_No and Admission_No for clashes, plain for a new record and ByID for an edit that must skip
 * its own row; each returns true when the value is free. GetUpload_TC_ByAdmission_No is the only
 * read limited to visible records.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Data.SqlClient;
using System.Data;



public class Admin_UploadTC_C
{


    /// <summary>
    /// Shared by all methods of the instance. A method that opens it without closing first needs it
    /// closed on entry, since Open throws on an open connection.
    /// </summary>
    SqlConnection cn = new SqlConnection(ConnectionC.con());

    /// <summary>
    /// An empty table gives a NULL maximum, read as an empty string, so the first id is 1. A
    /// maximum of 12 gives 13. The value is parsed as an int, so anything past 2147483647 throws.
    /// </summary>
    public int Upload_TC_MAXID()
    {

        cn.Open();
        string qry = "select max(ID)from Upload_TC";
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
    /// ID is bound as BigInt and every other value as VarChar. A value that cannot become a bigint
    /// makes the command fail when it runs, and the finally block still closes cn.
    /// </summary>
    public void Insert_Upload_TC(object ID,object Name,object Roll_No,object Admission_No,object Image,object Show)
    {
        cn.Open();
        try
        {
            string qry = "insert into Upload_TC(ID,Name,Roll_No,Admission_No,Image,Show) values(@ID,@Name,@Roll_No,@Admission_No,@Image,@Show)";
            SqlCommand cmd = new SqlCommand(qry, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter param = new SqlParameter("@ID",SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input;
            param.Value = ID;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Name",SqlDbType.VarChar);
            param.Value = Name;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Roll_No",SqlDbType.VarChar);
            param.Value = Roll_No;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Admission_No",SqlDbType.VarChar);
            param.Value = Admission_No;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Image",SqlDbType.VarChar);
            param.Value = Image;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Show",SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// Close first so the delete can open cn even if it is still open. The id is sent as text via
    /// Convert.ToString.
    /// </summary>
    public void DeleteUpload_TC(object ID)
    {
        cn.Close();
        cn.Open();
        string qry = "Delete from Upload_TC where ID=@ID";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar);
        param.Value = Convert.ToString(ID);
        cmd.Parameters.Add(param);
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public DataSet GetUpload_TC()
    {
        cn.Open();
        // Every record, hidden or shown, with the highest id first.
        string qry = "SELECT ID,Name,Roll_No,Admission_No,Image,Show from Upload_TC order by ID desc";
        SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
        return ds;
    }

    /// <summary>
    /// Every column except ID is overwritten, so a caller must pass the current value for any field
    /// it means to keep. An unknown ID updates nothing.
    /// </summary>
    public void Update_Upload_TC(object ID,object Name,object Roll_No,object Admission_No,object Image,object Show)
    {
        cn.Open();
        try
        {
            string qry = "Update Upload_TC set Name=@Name,Roll_No=@Roll_No,Admission_No=@Admission_No,Image=@Image,Show=@Show where ID=@ID";
            SqlCommand cmd = new SqlCommand(qry, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter param = new SqlParameter("@ID",SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input;
            param.Value = ID;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Name",SqlDbType.VarChar);
            param.Value = Name;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Roll_No",SqlDbType.VarChar);
            param.Value = Roll_No;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Admission_No",SqlDbType.VarChar);
            param.Value = Admission_No;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Image",SqlDbType.VarChar);
            param.Value = Image;
            cmd.Parameters.Add(param);
    
            param=new SqlParameter("@Show",SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// True when no record uses this roll number and false when at least one does, hidden records
    /// included.
    /// </summary>
    public bool Roll_No_exist(object Roll_No)
    { cn.Close();
        cn.Open();
        string qry = "select * from Upload_TC where Roll_No=@Roll_No";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@Roll_No", SqlDbType.VarChar);
        param.Value = Convert.ToString(Roll_No);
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
    /// Same rule for admission numbers: true means no record has it yet.
    /// </summary>
    public bool Admission_No_exist(object Admission_No)
    { cn.Close();
        cn.Open();
        string qry = "select * from Upload_TC where Admission_No=@Admission_No";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@Admission_No", SqlDbType.VarChar);
        param.Value = Convert.ToString(Admission_No);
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

    public bool Roll_No_existByID(object Roll_No, object ID)
    { cn.Close();
        cn.Open();
        // NOT IN with one value is the same as ID <> @ID. For record 12 with roll '45', checking
        // ('45', 12) skips that record and returns true unless another record also has '45'.
        string qry = "select * from Upload_TC where Roll_No=@Roll_No and ID not in (@ID)";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@Roll_No", SqlDbType.VarChar);
        param.Value = Convert.ToString(Roll_No);
        cmd.Parameters.Add(param);
        param = new SqlParameter("@ID", SqlDbType.VarChar);
        param.Value = Convert.ToString(ID);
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

    public bool AdmissionNo_existByID(object Admission_No, object ID)
    { cn.Close();
        cn.Open();
        // The same exclusion as Roll_No_existByID, applied to admission numbers, so an edited
        // record may keep its own.
        string qry = "select * from Upload_TC where Admission_No=@Admission_No and ID not in (@ID)";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@Admission_No", SqlDbType.VarChar);
        param.Value = Convert.ToString(Admission_No);
        cmd.Parameters.Add(param);
        param = new SqlParameter("@ID", SqlDbType.VarChar);
        param.Value = Convert.ToString(ID);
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
    /// The first table holds one row for an existing id and none otherwise.
    /// </summary>
    public DataSet GetUpload_TC_ById(object ID)
    {
        cn.Open();
        string qry = "SELECT ID,Name,Roll_No,Admission_No,Image,Show from Upload_TC where ID=@ID";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar);
        param.Value = Convert.ToString(ID);
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
        return ds;
    }

    public DataSet GetUpload_TC_ByAdmission_No(object Admission_No)
    {
        cn.Open();
        // Returns only the trimmed Image, and only for records with Show='yes'. A hidden or
        // unknown admission number yields an empty table, so check Rows.Count before reading
        // Rows[0]. SUBSTRING from position 3 drops two leading characters: 'abcdef' gives 'cdef'.
        string qry = "SELECT substring(Image,3,500) as Image from Upload_TC where Admission_No=@Admission_No and Show='yes'";
        SqlCommand cmd = new SqlCommand(qry, cn);
        SqlParameter param = new SqlParameter("@Admission_No", SqlDbType.VarChar);
        param.Value = Convert.ToString(Admission_No);
        cmd.Parameters.Add(param);
        SqlDataAdapter ad = new SqlDataAdapter(cmd);
        DataSet ds = new DataSet();
        ad.Fill(ds);
        cn.Close();
        return ds;
    }



}
