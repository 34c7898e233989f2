/*
 * Records and lists enquiry rows in the User_Enquiry table (ID, Name, Mobile_No, Email_Id,
 * Create_Date, Message) over one SqlConnection per instance, which each method opens and closes
 * itself. Max_ID supplies the ID that Insert_User_Enquiry expects. The full listing runs newest ID
 * first, while ViewDateItem filters and sorts on Create_Date read as dd-mm-yyyy text.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;

public class Enquiry_C
{
    SqlConnection cn = new SqlConnection(ConnectionC.con());

    /// <summary>
    /// Largest ID plus one, or 1 when the table is empty, because MAX then returns NULL and that
    /// prints as an empty string; for example, 9 gives 10.
    /// </summary>
    public int Max_ID()
    {
        cn.Open();
        string str = "select max(ID)from User_Enquiry";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        DataSet ds = new DataSet();
        da.Fill(ds);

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
    /// ID is sent as BigInt and the other five values as VarChar. Create_Date must be dd-mm-yyyy
    /// text for ViewDateItem to find the row, and an empty field needs DBNull.Value rather than
    /// null.
    /// </summary>
    public void Insert_User_Enquiry(Object ID, Object Name, Object Mobile_No, Object Email_Id, Object Create_Date, Object Message)
    {
        cn.Open();
        try
        {
            string str = @"insert into User_Enquiry(ID,Name,Mobile_No,Email_Id,Create_Date,Message) values(@ID,@Name,@Mobile_No,@Email_Id,@Create_Date,@Message)";

            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;

            SqlParameter param = new SqlParameter("@ID", SqlDbType.BigInt);

            param.Direction = ParameterDirection.Input;
            param.Value = ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Name", SqlDbType.VarChar);
            param.Value = Name;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Mobile_No", SqlDbType.VarChar);
            param.Value = Mobile_No;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Email_Id", SqlDbType.VarChar);
            param.Value = Email_Id;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Create_Date", SqlDbType.VarChar);
            param.Value = Create_Date;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Message", SqlDbType.VarChar);
            param.Value = Message;
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();
        }
        finally
        {
            // Runs whether or not ExecuteNonQuery throws, so a failed insert still releases the
            // connection.
            cn.Close();
        }
    }

    public DataSet GetAllUser_Enquiry()
    {
        cn.Open();
        string str = "SELECT ID,Name,Mobile_No,Email_Id,Create_Date,Message from User_Enquiry order by ID desc";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();

        return ds;
    }


    public void DeleteUser_Enquiry(Object ID)
    {
        // Close first, so that Open does not throw on a connection an earlier call left open.
        cn.Close();
        cn.Open();
        string str = "Delete from User_Enquiry where ID=@ID";

        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.Parameters.AddWithValue("@ID", Convert.ToString(ID));

        cmd.ExecuteNonQuery();

        cn.Close();
    }


   
    /// <summary>
    /// Both bounds and every stored Create_Date are parsed with style 105, and the range is
    /// inclusive. A value in any other form makes the query raise an error. Results are sorted by
    /// parsed date, newest first, not by ID.
    /// </summary>
    public DataSet ViewDateItem(Object fromdate, Object todate)
    {
        cn.Open();
        try
        {
            string str = "Select ID,Name,Mobile_No,Email_Id,Create_Date,Message from User_Enquiry where "
                + " convert(datetime,Create_Date,105) between convert(datetime,@fromdate,105)"
                + " and convert(datetime,@todate,105) order by convert(datetime,Create_Date,105) desc";

            SqlDataAdapter da = new SqlDataAdapter(str, cn);
            da.SelectCommand.Parameters.AddWithValue("@fromdate", Convert.ToString(fromdate));
            da.SelectCommand.Parameters.AddWithValue("@todate", Convert.ToString(todate));
            DataSet ds = new DataSet();
            da.Fill(ds);

            return ds;
        }
        finally
        {
            cn.Close();
        }
    }
}
