/*
 * Runs the fixed read queries behind the public product and gallery pages, and each one returns a
 * filled DataSet whose first table holds the rows. Every method uses the one SqlConnection field
 * in the same way: it closes the connection in case an earlier call left it open, opens it, fills
 * through a SqlDataAdapter and closes it again, so calls on one instance must not overlap. The
 * product queries join Programmes to Programme_Category on the category ID and keep only rows
 * whose Show is 'yes'.
 */
using System;
using System.Data.SqlClient;
using System.Data;

public class Index_C
{
    /// <summary>
    /// Built from the configured connection string when the instance is created, and shared by
    /// every method below.
    /// </summary>
    SqlConnection cn = new SqlConnection(ConnectionC.con());

    public DataSet GetAllUpcommingProducts()
    {
        // Closing an already closed connection does nothing, so this only matters when a previous
        // call on this instance failed before reaching its own Close.
        cn.Close();
        cn.Open();
        // newid() gives each row a fresh random key, so top 12 returns a different random twelve
        // of the shown 'Upcoming' products on each call. SQL SUBSTRING counts from 1, so starting
        // at 3 drops the first two characters of Image and keeps up to 500: 'abpic.jpg' becomes
        // 'pic.jpg'.
        string strget = "SELECT top 12 a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image,a.ProductType,a.ProgrammeCateID from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProductType='Upcoming' and a.Show='yes' order by newid()";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        // Fill opens and then closes a connection only when it finds it closed; here it is already
        // open, so it stays open until the Close below.
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllNormalProducts()
    {
        cn.Close();
        cn.Open();
        // Same query as the upcoming list, but for 'Normal' products, again a random twelve per
        // call.
        string strget = "SELECT top 12 a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image,a.ProductType,a.ProgrammeCateID from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProductType='Normal' and a.Show='yes' order by newid()";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllGallaryCat()
    {
        cn.Close();
        cn.Open();
        // Reads Gallery_Category rather than Programme_Category, with shown rows only and the
        // highest ID first.
        String strget = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image from Gallery_Category where Show='yes' order by ProgrammeCateID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllGallaryByCatId()
    {
        cn.Close();
        cn.Open();
        // Takes 30 random rows from all of Front_Gallary; no category filter and no Show filter is
        // applied.
        string strget = "SELECT top 30 Gallary_ID,Caption,substring(Image,3,500) as Image,Show,Category_ID from Front_Gallary order by newid()";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllProductCategoryInfo()
    {
        cn.Close();
        cn.Open();
        // Same shape as the gallery category query, but over Programme_Category.
        String strget = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image from Programme_Category where Show='yes' order by ProgrammeCateID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllProductsByCatId(object ProgrammeCateID)
    {
        cn.Close();
        cn.Open();
        // Lists the shown 'Normal' products of one category, highest product ID first, with no row
        // limit.
        string strget = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image,a.ProductType,a.ProgrammeCateID from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProgrammeCateID=@ProgrammeCateID and a.ProductType='Normal' and a.Show='yes' order by a.Programme_ID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        // The ID is sent as text through Convert.ToString, which turns a null argument into an
        // empty string.
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateID", Convert.ToString(ProgrammeCateID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllProductsByCatId(object ProgrammeCateID, object Programme_ID)
    {
        cn.Close();
        cn.Open();
        // Fetches one product by category and product ID. Unlike the list queries, ProductType is
        // not filtered, so an 'Upcoming' item is found too. An empty table means no shown product
        // matches both IDs.
        string strget = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image,a.ProductType,a.ProgrammeCateID from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProgrammeCateID=@ProgrammeCateID and a.Show='yes' and a.Programme_ID=@Programme_ID";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateID", Convert.ToString(ProgrammeCateID));
        adaget.SelectCommand.Parameters.AddWithValue("@Programme_ID", Convert.ToString(Programme_ID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
    public DataSet GetAllRelatedProductsByCatId(object ProgrammeCateID,object Programme_ID)
    {
        cn.Close();
        cn.Open();
        // With a single parameter, not in (@Programme_ID) excludes only the product being viewed.
        // The result is the other shown 'Normal' products of the same category.
        string strget = "SELECT a.Programme_ID,a.Programme_Title,a.Programme_Detail,a.Show,a.Create_Date,b.ProgrammeCateName,a.Price,substring(a.Image,3,500) as Image,a.ProductType,a.ProgrammeCateID from Programmes a, Programme_Category b where a.ProgrammeCateID=b.ProgrammeCateID and a.ProgrammeCateID=@ProgrammeCateID and a.Programme_ID not in (@Programme_ID) and a.ProductType='Normal' and a.Show='yes' order by a.Programme_ID desc";
        SqlDataAdapter adaget = new SqlDataAdapter(strget, cn);
        adaget.SelectCommand.Parameters.AddWithValue("@ProgrammeCateID", Convert.ToString(ProgrammeCateID));
        adaget.SelectCommand.Parameters.AddWithValue("@Programme_ID", Convert.ToString(Programme_ID));
        DataSet dsget = new DataSet();
        adaget.Fill(dsget);
        cn.Close();
        return dsget;
    }
}
