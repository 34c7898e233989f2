/*
 * Reads and writes rows of the Programmes table and reads Programme_Category, serving both an
 * admin listing and a public listing. Every method opens the shared connection, runs one SQL
 * statement through a SqlCommand or SqlDataAdapter, closes the connection and returns a DataSet, a
 * bool or nothing. Admin reads return every programme with Image unchanged, while the public reads
 * keep only rows with Show='yes' and drop the first two characters of Image. New rows take an ID
 * passed in by the caller: Programme_ID computes the highest stored ID plus one, and the two title
 * checks report whether a title is still free within a category.
 */
using System.Data.SqlClient;

public class Admin_Create_Products_C
{
    /// <summary>
    /// A single connection is shared by every method, so each method opens it and closes it before
    /// returning; calls on one instance must not overlap, and an exception before Close leaves it
    /// open for the next call, except in Insert_Programmes and Update_Programmes, which close it in
    /// any case.
    /// </summary>
    SqlConnection cn = new SqlConnection(ConnectionC.con());

    public System.Data.DataSet GetAllProgramme_Category()
    {
        cn.Open();
        // Only categories with Show='yes' come back, sorted by name. SQL SUBSTRING counts from 1,
        // so substring(Image,3,500) drops the first two characters and keeps up to 500 more; for
        // example 'ab/c.jpg' becomes '/c.jpg'.
        string sql = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,substring(Image,3,500) as Image from Programme_Category where Show='yes' order by ProgrammeCateName";
        SqlDataAdapter adp = new SqlDataAdapter(sql, cn);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        return ds;
    }

    /// <summary>
    /// Returns the largest stored Programme_ID plus one, so a stored maximum of 41 yields 42. On an
    /// empty table MAX gives NULL, which the DataSet holds as DBNull; its ToString is empty, so the
    /// method returns 1.
    /// </summary>
    public int Programme_ID()
    {
        cn.Open();
        string sql = "select max(Programme_ID)from Programmes";
        SqlDataAdapter adp = new SqlDataAdapter(sql, cn);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);

        cn.Close();
        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "")
        {
            return 1;
        }
        else
        {
            // int.Parse throws OverflowException if the stored maximum is above Int32.MaxValue,
            // even though the IDs are bound as BigInt. At exactly Int32.MaxValue, the increment
            // wraps to a negative number in C#'s default unchecked context.
            int id = int.Parse(ds.Tables[0].Rows[0].ItemArray[0].ToString());
            id++;
            return id;
        }
    }

    public void Insert_Programmes(object Programme_ID, object Programme_Title, object Programme_Detail, object Show, object Create_Date, object ProgrammeCateID, object Price, object Image, object ProductType)
    {
        // Open runs before the try, so a failed Open propagates without reaching the finally. Once
        // the connection is open, the finally closes it even if the insert throws, for example
        // when a value cannot be converted to BigInt.
        cn.Open();
        try
        {
            string sql = "insert into Programmes(Programme_ID,Programme_Title,Programme_Detail,Show,Create_Date,ProgrammeCateID,Price,Image,ProductType) values(@Programme_ID,@Programme_Title,@Programme_Detail,@Show,@Create_Date,@ProgrammeCateID,@Price,@Image,@ProductType)";

            // Each value is bound as a typed parameter, not concatenated into the SQL. Both IDs go
            // as BigInt and every other field, Price and Create_Date included, goes as VarChar, so
            // SQL Server converts them wherever the column types differ.
            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.CommandType = System.Data.CommandType.Text;
            SqlParameter param = new SqlParameter("@Programme_ID", System.Data.SqlDbType.BigInt);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = Programme_ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Programme_Title", System.Data.SqlDbType.VarChar);
            param.Value = Programme_Title;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Programme_Detail", System.Data.SqlDbType.VarChar);
            param.Value = Programme_Detail;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Show", System.Data.SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Create_Date", System.Data.SqlDbType.VarChar);
            param.Value = Create_Date;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@ProgrammeCateID", System.Data.SqlDbType.BigInt);
            param.Value = ProgrammeCateID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Price", System.Data.SqlDbType.VarChar);
            param.Value = Price;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Image", System.Data.SqlDbType.VarChar);
            param.Value = Image;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@ProductType", System.Data.SqlDbType.VarChar);
            param.Value = ProductType;
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    public void DeleteProgrammes(object Programme_ID)
    {
        // Close on an already closed SqlConnection does nothing. This call matters only when an
        // earlier method threw and left the shared connection open; without it, Open would throw
        // InvalidOperationException.
        cn.Close();
        cn.Open();
        string sql = "Delete from Programmes where Programme_ID=@Programme_ID";
        SqlCommand cmd = new SqlCommand(sql, cn);
        // The ID is sent as a string and SQL Server converts it for the comparison. An ID that
        // matches no row deletes nothing and raises no error.
        cmd.Parameters.AddWithValue("@Programme_ID", System.Convert.ToString(Programme_ID));
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public System.Data.DataSet GetAllProgrammes()
    {
        cn.Open();
        // The join lists only programmes whose ProgrammeCateID matches a category, hidden ones
        // included, newest ID first. Each row carries the category name in place of its ID, and
        // Image is left unmodified.
        string sql = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,a.Image,a.ProductType from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID order by  a.Programme_ID desc";
        SqlDataAdapter adp = new SqlDataAdapter(sql, cn);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        return ds;
    }

    public System.Data.DataSet GetProgrammeByID(object Programme_ID)
    {
        cn.Open();
        // Returns the stored row with its category ID and full Image, whatever its Show value. The
        // table is empty when no programme has this ID.
        string sql = "SELECT Programme_ID,Programme_Title,Programme_Detail,Show,Create_Date,ProgrammeCateID,Price,Image,ProductType from Programmes where Programme_ID=@Programme_ID";
        SqlCommand cmd = new SqlCommand(sql, cn);
        cmd.CommandType = System.Data.CommandType.Text;
        SqlParameter param = new SqlParameter("@Programme_ID", System.Data.SqlDbType.BigInt);
        param.Direction = System.Data.ParameterDirection.Input;
        param.Value = Programme_ID;
        cmd.Parameters.Add(param);
        SqlDataAdapter adap = new SqlDataAdapter(cmd);
        System.Data.DataSet tbl = new System.Data.DataSet();
        adap.Fill(tbl);
        cn.Close();
        return tbl;
    }

    public void Update_Programmes(object Programme_ID, object Programme_Title, object Programme_Detail, object Show, object ProgrammeCateID, object Price, object Image, object ProductType)
    {
        cn.Open();
        try
        {
            // Programme_ID only selects the row and is never rewritten. Create_Date is absent from
            // the SET list, so the date stored at insert stays. An ID that matches no row updates
            // nothing and raises no error.
            string sql = "Update Programmes set Programme_Title=@Programme_Title,Programme_Detail=@Programme_Detail,Show=@Show,ProgrammeCateID=@ProgrammeCateID,Price=@Price,Image=@Image,ProductType=@ProductType where Programme_ID=@Programme_ID";

            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.CommandType = System.Data.CommandType.Text;
            SqlParameter param = new SqlParameter("@Programme_ID", System.Data.SqlDbType.BigInt);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = Programme_ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Programme_Title", System.Data.SqlDbType.VarChar);
            param.Value = Programme_Title;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Programme_Detail", System.Data.SqlDbType.VarChar);
            param.Value = Programme_Detail;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Show", System.Data.SqlDbType.VarChar);
            param.Value = Show;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@ProgrammeCateID", System.Data.SqlDbType.BigInt);
            param.Value = ProgrammeCateID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Price", System.Data.SqlDbType.VarChar);
            param.Value = Price;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Image", System.Data.SqlDbType.VarChar);
            param.Value = Image;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@ProductType", System.Data.SqlDbType.VarChar);
            param.Value = ProductType;
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    public bool ProgrammeTitle_exist(object Programme_Title, object ProgrammeCateID)
    {
        cn.Close();
        cn.Open();
        string sql = "select * from Programmes where Programme_Title=@Programme_Title and ProgrammeCateID=@ProgrammeCateID";
        SqlCommand cmd = new SqlCommand(sql, cn);
        cmd.Parameters.AddWithValue("@Programme_Title", System.Convert.ToString(Programme_Title));
        cmd.Parameters.AddWithValue("@ProgrammeCateID", System.Convert.ToString(ProgrammeCateID));
        SqlDataAdapter adp = new SqlDataAdapter(cmd);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        // Returns true when no programme in the category has exactly this title, meaning the title
        // is free. Returns false when at least one row matches.
        if (ds.Tables[0].Rows.Count > 0)
        { return false; }
        else
        { return true; }
    }
    public bool ProgrammeTitle_existByID(object Programme_Title, object Programme_ID, object ProgrammeCateID)
    {
        cn.Close();
        cn.Open();
        // With a single value, not in acts as <> and leaves out the programme being edited. That
        // programme can therefore keep its own title, while a clash with any other programme in
        // the same category still returns false.
        string sql = "select * from Programmes where Programme_Title=@Programme_Title and Programme_ID not in (@Programme_ID) and ProgrammeCateID=@ProgrammeCateID";
        SqlCommand cmd = new SqlCommand(sql, cn);
        cmd.Parameters.AddWithValue("@Programme_Title", System.Convert.ToString(Programme_Title));
        cmd.Parameters.AddWithValue("@Programme_ID", System.Convert.ToString(Programme_ID));
        cmd.Parameters.AddWithValue("@ProgrammeCateID", System.Convert.ToString(ProgrammeCateID));
        SqlDataAdapter adp = new SqlDataAdapter(cmd);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        if (ds.Tables[0].Rows.Count > 0)
        { return false; }
        else
        { return true; }
    }

    public System.Data.DataSet GetProgrammesByCategory(object ProgrammeCateID)
    {
        cn.Open();
        // Unlike the front-show variant, this returns rows whatever their Show value, leaves Image
        // whole and does not select ProductType.
        string sql = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,a.Image from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProgrammeCateID=@ProgrammeCateID order by  a.Programme_ID desc";
        SqlCommand cmd = new SqlCommand(sql, cn);
        cmd.Parameters.AddWithValue("@ProgrammeCateID", System.Convert.ToString(ProgrammeCateID));
        SqlDataAdapter adp = new SqlDataAdapter(cmd);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        return ds;
    }

    public System.Data.DataSet GetProgrammesAll()
    {
        cn.Open();
        // top 24, combined with the descending order, keeps the 24 visible programmes with the
        // highest IDs across all categories.
        string sql = "SELECT top 24 a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.Show='yes' order by a.Programme_ID desc";
        SqlDataAdapter adp = new SqlDataAdapter(sql, cn);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        return ds;
    }

    public System.Data.DataSet GetProgrammesByCategoryForFrontShow(object ProgrammeCateID)
    {
        cn.Open();
        // Lists only the visible programmes of the given category, with Image trimmed by two
        // characters as in GetAllProgramme_Category. An unknown category yields an empty table.
        string sql = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProgrammeCateID=@ProgrammeCateID and a.Show='yes' order by a.Programme_ID desc";
        SqlCommand cmd = new SqlCommand(sql, cn);
        cmd.Parameters.AddWithValue("@ProgrammeCateID", System.Convert.ToString(ProgrammeCateID));
        SqlDataAdapter adp = new SqlDataAdapter(cmd);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        return ds;
    }
    public System.Data.DataSet GetProgrammesByCategoryForFrontShow()
    {
        cn.Open();
        // Same query as the category overload, but across every category and limited to the five
        // visible programmes with the highest IDs.
        string sql = "SELECT top 5 a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.Show='yes' order by a.Programme_ID desc";
        SqlDataAdapter adp = new SqlDataAdapter(sql, cn);
        System.Data.DataSet ds = new System.Data.DataSet();
        adp.Fill(ds);
        cn.Close();
        return ds;
    }

    public System.Data.DataSet GetProgrammeByID_New(object Programme_ID)
    {
        cn.Open();
        // Returns an empty table both for an unknown ID and for a programme whose Show is not
        // 'yes', so the result alone cannot tell the two cases apart.
        string sql = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,b.ProgrammeCateName,substring(a.Image,3,500) as Image from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.Show='yes' and Programme_ID=@Programme_ID";
        SqlCommand cmd = new SqlCommand(sql, cn);
        cmd.CommandType = System.Data.CommandType.Text;
        SqlParameter param = new SqlParameter("@Programme_ID", System.Data.SqlDbType.BigInt);
        param.Direction = System.Data.ParameterDirection.Input;
        param.Value = Programme_ID;
        cmd.Parameters.Add(param);
        SqlDataAdapter adap = new SqlDataAdapter(cmd);
        System.Data.DataSet tbl = new System.Data.DataSet();
        adap.Fill(tbl);
        cn.Close();
        return tbl;
    }


}
