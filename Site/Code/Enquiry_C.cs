using System;
using System.Linq;
using System.Web;

/// <summary>
/// Like the gallery class, one connection is shared by all methods, so calls on one instance must
/// not overlap.
/// </summary>
public class Enquiry_C
{
    System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(ConnectionC.con());

    /// <summary>
    /// Returns 1 on an empty table, otherwise the highest ID plus one. For example, 7 gives 8.
    /// int.Parse throws if the maximum is outside the int range.
    /// </summary>
    public int Max_ID()
    {
        cn.Open();
        System.String str5 = "select max(ID)from User_Enquiry";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();
        if (ds5.Tables[0].Rows[0].ItemArray[0].ToString() == "")
        {
            return 1;
        }
        else
        {
            int d5 = int.Parse(ds5.Tables[0].Rows[0].ItemArray[0].ToString());
            d5++;
            return d5;
        }
    }

    /// <summary>
    /// Create_Date is stored as the text the caller passes. ViewDateItem reads it with style 105
    /// (dd-mm-yyyy), so text in another format breaks that filter.
    /// </summary>
    public void Insert_User_Enquiry(Object ID, Object Name, Object Mobile_No, Object Email_Id, Object Create_Date, Object Message)
    {
        cn.Open();
        try
        {
            System.String str5 = @"insert into User_Enquiry(ID,Name,Mobile_No,Email_Id,Create_Date,Message) values(@ID,@Name,@Mobile_No,@Email_Id,@Create_Date,@Message)";

            System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
            cmd5.CommandType = System.Data.CommandType.Text;

            System.Data.SqlClient.SqlParameter par5 = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.BigInt);

            par5.Direction = System.Data.ParameterDirection.Input;
            par5.Value = ID;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar);
            par5.Value = Name;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Mobile_No", System.Data.SqlDbType.VarChar);
            par5.Value = Mobile_No;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Email_Id", System.Data.SqlDbType.VarChar);
            par5.Value = Email_Id;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Create_Date", System.Data.SqlDbType.VarChar);
            par5.Value = Create_Date;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.VarChar);
            par5.Value = Message;
            cmd5.Parameters.Add(par5);

            cmd5.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    public System.Data.DataSet GetAllUser_Enquiry()
    {
        cn.Open();
        // Newest ID first.
        System.String str5 = "SELECT ID,Name,Mobile_No,Email_Id,Create_Date,Message from User_Enquiry order by ID desc";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();

        return ds5;
    }


    /// <summary>
    /// An ID that matches no row deletes nothing and raises no error.
    /// </summary>
    public void DeleteUser_Enquiry(Object ID)
    {
        cn.Close();
        cn.Open();
        System.String str5 = "Delete from User_Enquiry where ID=@ID";

        System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
        cmd5.Parameters.AddWithValue("@ID", Convert.ToString(ID));

        cmd5.ExecuteNonQuery();

        cn.Close();
    }


   
    /// <summary>
    /// Every row's Create_Date and both bounds are converted with style 105, dd-mm-yyyy. BETWEEN
    /// includes both ends. A value that does not parse in that style makes the whole query fail
    /// with a conversion error.
    /// </summary>
    public System.Data.DataSet ViewDateItem(Object fromdate, Object todate)
    {
        cn.Open();
        try
        {
            System.String str5;
            str5 = "Select ID,Name,Mobile_No,Email_Id,Create_Date,Message from User_Enquiry where "
                + " convert(datetime,Create_Date,105) between convert(datetime,@fromdate,105)"
                + " and convert(datetime,@todate,105) order by convert(datetime,Create_Date,105) desc";

            System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
            da5.SelectCommand.Parameters.AddWithValue("@fromdate", Convert.ToString(fromdate));
            da5.SelectCommand.Parameters.AddWithValue("@todate", Convert.ToString(todate));
            System.Data.DataSet ds5 = new System.Data.DataSet();
            da5.Fill(ds5);

            return ds5;
        }
        finally
        {
            cn.Close();
        }
    }
}
