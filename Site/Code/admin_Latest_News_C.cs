/*
 * Reads and writes the Latest_News table for the admin screens and the public news list. New IDs
 * come from NewsID, which returns one more than the current maximum, and are passed to insertNews.
 * News_Name_exist returns true when a headline is unused. The list queries leave out News_Detail,
 * which only GetNews_by_ID returns, and the front-page queries keep rows whose Show is 'yes',
 * newest ID first.
 */
using System;
using System.Data.SqlClient;
using System.Data;

public class Admin_Latest_News_C
{
    SqlConnection cn = new SqlConnection(ConnectionC.con());
    /// <summary>
    /// max(News_ID) is NULL on an empty table and reads back as an empty string, which gives 1. A
    /// maximum of 41 gives 42. int.Parse throws if the stored maximum is beyond the int range.
    /// </summary>
    public int NewsID()
    {
        cn.Open();
        String strind = "select max(News_ID)from Latest_News";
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
    /// True means no existing news row has exactly this News text; false means the text is already
    /// taken.
    /// </summary>
    public bool News_Name_exist(object News)
    {
        cn.Close();
        cn.Open();
        string strget = "select * from Latest_News where News=@News";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@News", Convert.ToString(News));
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
    public void insertNews(object News_ID, object News, object Show, object News_Detail)
    {
        // Closing first stops a connection left open by an earlier failed call from making Open
        // throw. There is no finally here, so an insert that throws leaves the connection open
        // until the next method that closes before opening.
        cn.Close();
        cn.Open();
        string str = "insert into Latest_News(News_ID,News,Show,News_Detail) values(@News_ID,@News,@Show,@News_Detail)";
        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.CommandType = CommandType.Text;
        SqlParameter pm = new SqlParameter("@News_ID", SqlDbType.BigInt);
        pm.Direction = ParameterDirection.Input;
        pm.Value = News_ID;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@News", SqlDbType.VarChar);
        pm.Value = News;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@Show", SqlDbType.VarChar);
        pm.Value = Show;
        cmd.Parameters.Add(pm);
        pm = new SqlParameter("@News_Detail", SqlDbType.VarChar);
        pm.Value = News_Detail;
        cmd.Parameters.Add(pm);
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    public DataSet GetNews()
    {
        cn.Open();
        // Admin list of all rows, hidden ones included, oldest ID first and without News_Detail.
        String strget = "SELECT News_ID,News,Show from Latest_News order by News_ID";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetNews_by_ID(object News_ID)
    {
        cn.Open();
        // The only query here that returns News_Detail. An empty table means no row has this ID.
        String strget = "SELECT News_ID,News,Show,News_Detail from Latest_News where News_ID=@News_ID";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@News_ID", Convert.ToString(News_ID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetNewsfront()
    {
        cn.Open();
        // Front page: at most 20 shown items, highest ID first. GetNewsfrontAll below runs the
        // same query without the limit.
        String strget = "SELECT top 20 News_ID,News,Show from Latest_News where Show='yes' order by News_ID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetNewsfrontAll()
    {
        cn.Open();
        String strget = "SELECT News_ID,News,Show from Latest_News where Show='yes' order by News_ID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public void DeleteNews(object News_ID)
    {
        cn.Close();
        cn.Open();
        string strdel = "Delete from Latest_News where News_ID=@News_ID";
        SqlCommand cmddel = new SqlCommand(strdel, cn);
        // Removes the row with this ID; if none matches, nothing happens.
        cmddel.Parameters.AddWithValue("@News_ID", Convert.ToString(News_ID));
        cmddel.ExecuteNonQuery();
        cn.Close();
    }

    public void UpdatedNew(object News_ID, object News, object Show, object News_Detail)
    {
        cn.Open();
        try
        {
            // Overwrites the text, Show flag and detail of the row with this ID. The finally
            // closes the connection even when the update throws.
            string str = "Update Latest_News set News=@News,Show=@Show,News_Detail=@News_Detail where News_ID=@News_ID";
            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;
            SqlParameter pm = new SqlParameter("@News_ID", SqlDbType.BigInt);
            pm.Direction = ParameterDirection.Input;
            pm.Value = News_ID;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@News", SqlDbType.VarChar);
            pm.Value = News;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@Show", SqlDbType.VarChar);
            pm.Value = Show;
            cmd.Parameters.Add(pm);
            pm = new SqlParameter("@News_Detail", SqlDbType.VarChar);
            pm.Value = News_Detail;
            cmd.Parameters.Add(pm);
            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }
}
