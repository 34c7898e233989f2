/*
 * Stores and reads the Testimonial table for the admin screens and the public page. TestimonialID
 * supplies the next ID as one more than the current maximum, and insertTestimonial then writes
 * that ID with the name, designation, detail text and Show flag. The admin list returns every row
 * oldest first, while GetTestimonialfront keeps only rows whose Show is 'yes', newest ID first.
 * Each method opens and closes the one connection field.
 */
using System;
using System.Data.SqlClient;
using System.Data;

public class Admin_Testimonial_C
{
    SqlConnection cn = new SqlConnection(ConnectionC.con());
    public int TestimonialID()
    {
        cn.Open();
        // The try/finally closes the connection after either return below, because finally runs
        // once the return value has been computed. An empty table gives 1, and a maximum of 12
        // gives 13.
        try
        {
            String strind = "select max(Tes_ID)from Testimonial";
            SqlDataAdapter ada = new SqlDataAdapter(strind, cn);
            DataSet dsid = new DataSet();
            ada.Fill(dsid);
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
        finally
        {
            cn.Close();
        }
    }
    public void insertTestimonial(object Tes_ID, object Name, object Designation, object Detail, object Show)
    {
        // Closes first so that a connection left open by an earlier failed call on this instance
        // does not make Open throw. The ID is a BigInt parameter; the remaining fields are sent as
        // VarChar.
        cn.Close();
        cn.Open();
        string str = "insert into Testimonial(Tes_ID,Name,Designation,Detail,Show) values(@Tes_ID,@Name,@Designation,@Detail,@Show)";
        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.CommandType = CommandType.Text;
        SqlParameter pm = new SqlParameter("@Tes_ID", SqlDbType.BigInt);
        pm.Direction = ParameterDirection.Input;
        pm.Value = Tes_ID;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@Name", SqlDbType.VarChar);
        pm.Value = Name;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@Designation", SqlDbType.VarChar);
        pm.Value = Designation;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@Detail", SqlDbType.VarChar);
        pm.Value = Detail;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@Show", SqlDbType.VarChar);
        pm.Value = Show;
        cmd.Parameters.Add(pm);
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    public DataSet GetTestimonial()
    {
        cn.Open();
        // All testimonials, hidden ones included, oldest ID first.
        String strget = "SELECT Tes_ID,Name,Designation,Detail,Show from Testimonial order by Tes_ID";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetTestimonial_by_ID(object Tes_ID)
    {
        cn.Open();
        String strget = "SELECT Tes_ID,Name,Designation,Detail,Show from Testimonial where Tes_ID=@Tes_ID";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        // Returns an empty table when no testimonial has this ID.
        adaget.SelectCommand.Parameters.AddWithValue("@Tes_ID", Convert.ToString(Tes_ID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetTestimonialfront()
    {
        cn.Open();
        // Public page: shown testimonials only, newest ID first, with no row limit.
        String strget = "SELECT Tes_ID,Name,Designation,Detail,Show from Testimonial where Show='yes' order by Tes_ID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public void DeleteTestimonial(object Tab_ID)
    {
        cn.Close();
        cn.Open();
        string strdel = "Delete from Testimonial where Tes_ID=@Tes_ID";
        SqlCommand cmddel = new SqlCommand(strdel, cn);
        // The argument named Tab_ID is bound to @Tes_ID, so this removes the rows with that
        // testimonial ID, or none if it is absent.
        cmddel.Parameters.AddWithValue("@Tes_ID", Convert.ToString(Tab_ID));
        cmddel.ExecuteNonQuery();
        cn.Close();
    }

    public void UpdatedTestimonial(object Tes_ID, object Name, object Designation, object Detail, object Show)
    {
        cn.Open();
        try
        {
            // Rewrites every editable column of the row with this ID. A missing ID changes
            // nothing, and the finally closes the connection even when the update throws.
            string str = "Update Testimonial set Name=@Name,Designation=@Designation,Detail=@Detail,Show=@Show where Tes_ID=@Tes_ID";
            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter pm = new SqlParameter("@Tes_ID", SqlDbType.BigInt);
            pm.Direction = ParameterDirection.Input;
            pm.Value = Tes_ID;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Name", SqlDbType.VarChar);
            pm.Value = Name;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Designation", SqlDbType.VarChar);
            pm.Value = Designation;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Detail", SqlDbType.VarChar);
            pm.Value = Detail;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Show", SqlDbType.VarChar);
            pm.Value = Show;
            cmd.Parameters.Add(pm);
            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

}
