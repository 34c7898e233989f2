/*
 * Manages Front_Gallary picture rows and reads the Gallery_Category table they point to, using one
 * SqlConnection per instance that each method opens and closes around its query. Front_GallaryID()
 * gives the next id as the highest stored id plus one, for insertFront_Gallary to write.
 * Front_Gallary_exist returns true while a caption is still unused. A picture's Category_ID is
 * matched against Gallery_Category.ProgrammeCateID in the joined reads. GetFront_GallaryfrontNew,
 * GetFront_Gallaryfront, GetAllProgramme_Category and GetEvent_Gallary keep only rows with
 * Show='yes' and return the image with its first two characters cut off.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Data.SqlClient;
using System.Data;


public class Admin_Front_Gallary_C
{
     /// <summary>
     /// One connection serves every method. Any method that does not close it first must find it
     /// closed, since Open throws on an open connection.
     /// </summary>
     SqlConnection cn = new SqlConnection(ConnectionC.con());

     /// <summary>
     /// An empty table yields a NULL maximum, which is read back as an empty string and gives 1. A
     /// maximum of 41 gives 42. A maximum beyond the int range makes int.Parse throw.
     /// </summary>
     public int Front_GallaryID()
     {

         cn.Open();
         string qry = "select max(Gallary_ID)from Front_Gallary";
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
     /// True means no row has this caption yet. Unlike the other checks, the caption is bound as
     /// passed, without Convert.ToString, so a plain null leaves the parameter without a value.
     /// </summary>
     public bool Front_Gallary_exist(object Caption)
     {
         cn.Close();
         cn.Open();
         string qry = "select * from Front_Gallary where Caption=@Caption";
         SqlCommand cmd = new SqlCommand(qry, cn);
         cmd.CommandType = CommandType.Text;
         SqlParameter param = new SqlParameter("@Caption", SqlDbType.VarChar);
         param.Direction = ParameterDirection.Input;
         param.Value = Caption;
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

     public void insertFront_Gallary(object Gallary_ID,object Caption,object Image,object Show, object Category_ID)
     {
         // Closing before opening lets the insert proceed even if cn is still open.
         cn.Close(); 
        cn.Open();
         string qry = "insert into Front_Gallary(Gallary_ID,Caption,Image,Show,Category_ID) values(@Gallary_ID,@Caption,@Image,@Show,@Category_ID)";
         SqlCommand cmd = new SqlCommand(qry, cn);
         cmd.CommandType = CommandType.Text;
         SqlParameter param = new SqlParameter("@Gallary_ID", SqlDbType.BigInt);
         param.Direction = ParameterDirection.Input;
         param.Value = Gallary_ID;
         cmd.Parameters.Add(param);

         param = new SqlParameter("@Caption", SqlDbType.VarChar);
         param.Value = Caption;
         cmd.Parameters.Add(param);

         param = new SqlParameter("@Image", SqlDbType.VarChar);
         param.Value = Image;
         cmd.Parameters.Add(param);

         param = new SqlParameter("@Show", SqlDbType.VarChar);
         param.Value = Show;
         cmd.Parameters.Add(param);

         // Category_ID needs to match a Gallery_Category ProgrammeCateID, or the joined reads
         // below will not return this picture.
         param = new SqlParameter("@Category_ID", SqlDbType.BigInt);
         param.Value = Category_ID;
         cmd.Parameters.Add(param);

         cmd.ExecuteNonQuery();
         cn.Close();
     }

     public DataSet GetFront_Gallary()
     {
         cn.Open();
         // The comma join is an inner join, so a picture whose Category_ID has no Gallery_Category
         // row is left out. Rows come sorted by category name, with the name in place of the raw
         // Category_ID.
         string qry = "SELECT g.Gallary_ID,g.Caption,g.Image,g.Show,c.ProgrammeCateName from Front_Gallary g,Gallery_Category c where g.Category_ID=c.ProgrammeCateID order by c.ProgrammeCateName";
         SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
         DataSet ds = new DataSet();
         ad.Fill(ds);
         cn.Close();
         return ds;
     }

     public DataSet GetFront_Gallary_by_ID(object Gallary_ID)
     {
         cn.Open();
         // Returns the stored Category_ID rather than the joined category name, and the image
         // untrimmed. The first table is empty for an unknown id.
         string qry = "SELECT Gallary_ID,Caption,Image,Show,Category_ID from Front_Gallary where Gallary_ID=@Gallary_ID";
         SqlCommand cmd = new SqlCommand(qry, cn);
         cmd.CommandType = CommandType.Text;
         SqlParameter param = new SqlParameter("@Gallary_ID", SqlDbType.BigInt);
         param.Direction = ParameterDirection.Input;
         param.Value = Gallary_ID;
         cmd.Parameters.Add(param);
         SqlDataAdapter ad = new SqlDataAdapter(cmd);
         DataSet ds = new DataSet();
         ad.Fill(ds);
         cn.Close();
         return ds;
     }

     public DataSet GetFront_GallaryfrontNew(object Category_ID)
     {
         cn.Open();
         // Visible pictures of one category. SUBSTRING(g.Image,3,500) is 1-based and skips two
         // characters, so 'abcdef' comes back as 'cdef'. The category id is bound as text.
         string qry = "SELECT g.Gallary_ID,g.Caption,g.Show,substring(g.Image,3,500) as Image,c.ProgrammeCateName from Front_Gallary g,Gallery_Category c where g.Show='yes' and g.Category_ID=c.ProgrammeCateID and g.Category_ID=@Category_ID order by c.ProgrammeCateName";
         SqlCommand cmd = new SqlCommand(qry, cn);
         SqlParameter param = new SqlParameter("@Category_ID", SqlDbType.VarChar);
         param.Value = Convert.ToString(Category_ID);
         cmd.Parameters.Add(param);
         SqlDataAdapter ad = new SqlDataAdapter(cmd);
         DataSet ds = new DataSet();
         ad.Fill(ds);
         cn.Close();
         return ds;
     }

     public DataSet GetFront_Gallaryfront()
     {
         cn.Open();
         // Returns Image unchanged and its trimmed copy as imgg, with the highest Gallary_ID
         // first.
         string qry = "SELECT Gallary_ID,Caption,Image,Show,substring(Image,3,500) as imgg from Front_Gallary where Show='yes' order by Gallary_ID desc";
         SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
         DataSet ds = new DataSet();
         ad.Fill(ds);
         cn.Close();
         return ds;
     }

     /// <summary>
     /// Deleting an id that has no row changes nothing and raises no error.
     /// </summary>
     public void DeleteFront_Gallary(object Gallary_ID)
     {cn.Close();
         cn.Open();
         string qry = "Delete from Front_Gallary where Gallary_ID=@Gallary_ID";
         SqlCommand cmd = new SqlCommand(qry, cn);
         cmd.CommandType=CommandType.Text;
         SqlParameter param = new SqlParameter("@Gallary_ID", SqlDbType.BigInt);
         param.Direction = ParameterDirection.Input;
         param.Value = Gallary_ID;
         cmd.Parameters.Add(param);
         cmd.ExecuteNonQuery();
         cn.Close();
     }

     /// <summary>
     /// Overwrites caption, image, Show and Category_ID together, so a caller must pass the current
     /// value of any field it means to keep.
     /// </summary>
     public void UpdatedFront_Gallary(object Gallary_ID,object Caption,object Image,object Show, object Category_ID)
     {
         cn.Open();
         try
         {
             string qry = "Update Front_Gallary set Caption=@Caption,Image=@Image,Show=@Show,Category_ID=@Category_ID where Gallary_ID=@Gallary_ID";
             SqlCommand cmd = new SqlCommand(qry, cn);
             cmd.CommandType = CommandType.Text;
             SqlParameter param = new SqlParameter("@Gallary_ID", SqlDbType.BigInt);
             param.Direction = ParameterDirection.Input;
             param.Value = Gallary_ID;
             cmd.Parameters.Add(param);

             param = new SqlParameter("@Caption", SqlDbType.VarChar);
             param.Value = Caption;
             cmd.Parameters.Add(param);

             param = new SqlParameter("@Image", SqlDbType.VarChar);
             param.Value = Image;
             cmd.Parameters.Add(param);

             param = new SqlParameter("@Show", SqlDbType.VarChar);
             param.Value = Show;
             cmd.Parameters.Add(param);

             param = new SqlParameter("@Category_ID", SqlDbType.BigInt);
             param.Value = Category_ID;
             cmd.Parameters.Add(param);

             cmd.ExecuteNonQuery();
         }
         finally
         {
             // Closes cn even when the update throws, leaving the instance usable for the next
             // call.
             cn.Close();
         }
     }

     public DataSet GetProgrammesByCategory(object ProgrammeCateID)
     {
         cn.Open();
         // Unlike GetFront_GallaryfrontNew, this ignores Show and returns the untrimmed Image for
         // every picture in the category.
         string qry = "SELECT g.Gallary_ID,g.Caption,g.Image,g.Show,c.ProgrammeCateName from Front_Gallary g,Gallery_Category c where g.Category_ID=c.ProgrammeCateID  and c.ProgrammeCateID=@ProgrammeCateID order by c.ProgrammeCateName";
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

     public DataSet GetAllProgramme_Category()
     {
         cn.Open();
         // Reads Gallery_Category, keeping only visible categories, sorted by name, with the image
         // trimmed by two leading characters.
         string qry = "SELECT ProgrammeCateID,ProgrammeCateName,substring(Image,3,500) as Image,Show,Create_Date from Gallery_Category where Show='yes' order by ProgrammeCateName";
         SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
         DataSet ds = new DataSet();
         ad.Fill(ds);
         cn.Close();
         return ds;
     }

     public DataSet GetEvent_Gallary()
     {
         cn.Open();
         // The same visible Gallery_Category rows as above, but with the highest id first and both
         // the stored image and its trimmed copy imgg.
         string qry = "SELECT ProgrammeCateID,ProgrammeCateName,Show,Create_Date,image,substring(image,3,500) as imgg from Gallery_Category where Show='yes' order by ProgrammeCateID desc";
         SqlDataAdapter ad = new SqlDataAdapter(qry, cn);
         DataSet ds = new DataSet();
         ad.Fill(ds);
         cn.Close();
         return ds;
     }


}
