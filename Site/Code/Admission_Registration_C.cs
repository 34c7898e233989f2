/*
 * Keeps admission registration records in the Admission_Registration table. Each row holds an
 * applicant's own details, the F-, M-, G- and O-prefixed column groups, school and transport
 * choices, and a Create_Date sent as text. Max_ID supplies the next ID, and Insert_Admission_Reg
 * writes a whole record in one statement. The read methods return DataSets for one ID, for all
 * rows with the newest ID first, or for a Create_Date range parsed on the server in dd-mm-yyyy
 * form. Every method opens the instance's single SqlConnection, runs one statement and closes it
 * again.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;

public class Admission_Registration_C
{
    /// <summary>
    /// This one connection serves every method of the instance, and each method opens and closes it
    /// around its own statement.
    /// </summary>
    SqlConnection cn = new SqlConnection(ConnectionC.con());

    /// <summary>
    /// Returns one above the current largest ID, for example 42 when the largest is 41. An empty
    /// table gives NULL, which becomes an empty string, so the result is then 1.
    /// </summary>
    public int Max_ID()
    {
        cn.Open();
        string str = "select max(ID)from Admission_Registration";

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
    /// Writes one full registration row from 47 values. The caller supplies the ID, for instance
    /// from Max_ID. Only ID is typed BigInt; every other value, DOB and Create_Date included, goes
    /// as VarChar text exactly as passed.
    /// </summary>
    public void Insert_Admission_Reg(Object ID, Object FirstName, Object Surname, Object DOB, Object Gender, Object Category, Object Religion, Object AadharNo, Object SamagraID, Object FName, Object FQualification, Object FOccupation, Object FWorkingAddress, Object FCompanyName, Object FDesignation, Object FAnnualIncome, Object FMobileNo, Object FEmail_ID, Object FAadharNo, Object FSamagraID, Object MName, Object MQualification, Object MOccupation, Object MWorkingAddress, Object MCompanyName, Object MDesignation, Object MAnnualIncome, Object MMobileNo, Object MEmail_ID, Object MAadharNo, Object MSamagraID, Object GName, Object GQualification, Object GOccupation, Object GWorkingAddress, Object GCompanyName, Object GAnnualIncome, Object GMobileNo, Object GEmail_ID, Object OName, Object OClass, Object PreviousSchoolName, Object ReasonForChoose, Object BusFacility, Object Create_Date,Object Class,Object Board)
    {
        cn.Open();
        // Open sits outside the try, so a failed Open never reaches the finally. Once it is open,
        // the finally closes the connection even if the insert throws.
        try
        {
            // The column list, the VALUES placeholders and the parameters added below must stay in
            // step. Adding a column means adding its name, its placeholder, a parameter and a
            // method argument.
            string str = @"insert into Admission_Registration(ID,FirstName,Surname,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board) values(@ID,@FirstName,@Surname,@DOB,@Gender,@Category,@Religion,@AadharNo,@SamagraID,@FName,@FQualification,@FOccupation,@FWorkingAddress,@FCompanyName,@FDesignation,@FAnnualIncome,@FMobileNo,@FEmail_ID,@FAadharNo,@FSamagraID,@MName,@MQualification,@MOccupation,@MWorkingAddress,@MCompanyName,@MDesignation,@MAnnualIncome,@MMobileNo,@MEmail_ID,@MAadharNo,@MSamagraID,@GName,@GQualification,@GOccupation,@GWorkingAddress,@GCompanyName,@GAnnualIncome,@GMobileNo,@GEmail_ID,@OName,@OClass,@PreviousSchoolName,@ReasonForChoose,@BusFacility,@Create_Date,@Class,@Board)";

            SqlCommand cmd = new SqlCommand(str, cn);
            cmd.CommandType = CommandType.Text;

            // Each parameter is matched to its placeholder by name, so the order of the Add calls
            // does not matter. An empty field should be passed as DBNull.Value, because SqlClient
            // treats a C# null Value as a parameter that was not supplied, and the command then
            // fails.
            SqlParameter param = new SqlParameter("@ID", SqlDbType.BigInt);

            param.Direction = ParameterDirection.Input;
            param.Value = ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FirstName", SqlDbType.VarChar);
            param.Value = FirstName;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@Surname", SqlDbType.VarChar);
            param.Value = Surname;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@DOB", SqlDbType.VarChar);
            param.Value = DOB;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Gender", SqlDbType.VarChar);
            param.Value = Gender;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Category", SqlDbType.VarChar);
            param.Value = Category;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Religion", SqlDbType.VarChar);
            param.Value = Religion;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@AadharNo", SqlDbType.VarChar);
            param.Value = AadharNo;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@SamagraID", SqlDbType.VarChar);
            param.Value = SamagraID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FName", SqlDbType.VarChar);
            param.Value = FName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FQualification", SqlDbType.VarChar);
            param.Value = FQualification;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FOccupation", SqlDbType.VarChar);
            param.Value = FOccupation;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FWorkingAddress", SqlDbType.VarChar);
            param.Value = FWorkingAddress;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FCompanyName", SqlDbType.VarChar);
            param.Value = FCompanyName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FDesignation", SqlDbType.VarChar);
            param.Value = FDesignation;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FAnnualIncome", SqlDbType.VarChar);
            param.Value = FAnnualIncome;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FMobileNo", SqlDbType.VarChar);
            param.Value = FMobileNo;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FEmail_ID", SqlDbType.VarChar);
            param.Value = FEmail_ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FAadharNo", SqlDbType.VarChar);
            param.Value = FAadharNo;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@FSamagraID", SqlDbType.VarChar);
            param.Value = FSamagraID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MName", SqlDbType.VarChar);
            param.Value = MName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MQualification", SqlDbType.VarChar);
            param.Value = MQualification;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MOccupation", SqlDbType.VarChar);
            param.Value = MOccupation;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MWorkingAddress", SqlDbType.VarChar);
            param.Value = MWorkingAddress;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MCompanyName", SqlDbType.VarChar);
            param.Value = MCompanyName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MDesignation", SqlDbType.VarChar);
            param.Value = MDesignation;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MAnnualIncome", SqlDbType.VarChar);
            param.Value = MAnnualIncome;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MMobileNo", SqlDbType.VarChar);
            param.Value = MMobileNo;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MEmail_ID", SqlDbType.VarChar);
            param.Value = MEmail_ID;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MAadharNo", SqlDbType.VarChar);
            param.Value = MAadharNo;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@MSamagraID", SqlDbType.VarChar);
            param.Value = MSamagraID;
            cmd.Parameters.Add(param);
            // The G group has no Designation, AadharNo or SamagraID, matching the column list
            // above.
            param = new SqlParameter("@GName", SqlDbType.VarChar);
            param.Value = GName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GQualification", SqlDbType.VarChar);
            param.Value = GQualification;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GOccupation", SqlDbType.VarChar);
            param.Value = GOccupation;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GWorkingAddress", SqlDbType.VarChar);
            param.Value = GWorkingAddress;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GCompanyName", SqlDbType.VarChar);
            param.Value = GCompanyName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GAnnualIncome", SqlDbType.VarChar);
            param.Value = GAnnualIncome;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GMobileNo", SqlDbType.VarChar);
            param.Value = GMobileNo;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@GEmail_ID", SqlDbType.VarChar);
            param.Value = GEmail_ID;
            cmd.Parameters.Add(param);
            // The O group carries only a name and a class.
            param = new SqlParameter("@OName", SqlDbType.VarChar);
            param.Value = OName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@OClass", SqlDbType.VarChar);
            param.Value = OClass;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@PreviousSchoolName", SqlDbType.VarChar);
            param.Value = PreviousSchoolName;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@ReasonForChoose", SqlDbType.VarChar);
            param.Value = ReasonForChoose;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@BusFacility", SqlDbType.VarChar);
            param.Value = BusFacility;
            cmd.Parameters.Add(param);
            // ViewDateItem later parses this text with style 105, so it must be in dd-mm-yyyy form
            // for range searches to work.
            param = new SqlParameter("@Create_Date", SqlDbType.VarChar);
            param.Value = Create_Date;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Class", SqlDbType.VarChar);
            param.Value = Class;
            cmd.Parameters.Add(param);
            param = new SqlParameter("@Board", SqlDbType.VarChar);
            param.Value = Board;
            cmd.Parameters.Add(param);
            cmd.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// Returns all 47 columns for one ID, or a table with zero rows when nothing matches. The ID is
    /// bound as a string, and SQL Server converts it to compare it with the ID column.
    /// </summary>
    public DataSet GetAdmission_Reg(Object ID)
    {
        cn.Open();
        string str = "SELECT ID,FirstName,Surname,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board from Admission_Registration where ID=@ID";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        da.SelectCommand.Parameters.AddWithValue("@ID", Convert.ToString(ID));
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();

        return ds;
    }


    /// <summary>
    /// Returns every row with the newest ID first, with FirstName and Surname merged into a single
    /// Name column; for example, 'A' and 'B' give 'A B'. Under SQL Server's default NULL
    /// concatenation, a NULL in either part makes Name NULL.
    /// </summary>
    public DataSet GetAllAdmission_Reg()
    {
        cn.Open();
        string str = "SELECT ID,(FirstName+' '+Surname) AS Name,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board from Admission_Registration Order by ID desc";

        SqlDataAdapter da = new SqlDataAdapter(str, cn);
        DataSet ds = new DataSet();
        da.Fill(ds);

        cn.Close();

        return ds;
    }
    /// <summary>
    /// Returns rows whose Create_Date falls between the two bounds, inclusive. Stored dates and
    /// both bounds are parsed with style 105 (dd-mm-yyyy) and compared as datetime, which gives
    /// date order rather than text order; compared as text, they would sort by day first. Parsed
    /// values carry midnight as their time, so a row dated on todate is included. Any Create_Date
    /// or bound not in that form makes the conversion, and so the whole query, raise an error.
    /// </summary>
    public DataSet ViewDateItem(Object fromdate, Object todate)
    {
        cn.Open();
        try
        {
            string str = "SELECT ID,(FirstName+' '+Surname) AS Name,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board from Admission_Registration where "
                + " convert(datetime,Create_Date,105) between convert(datetime,@fromdate,105)"
                + " and convert(datetime,@todate,105) order by convert(datetime,Create_Date,105) desc";

            SqlDataAdapter da = new SqlDataAdapter(str, cn);
            da.SelectCommand.Parameters.AddWithValue("@fromdate", Convert.ToString(fromdate));
            da.SelectCommand.Parameters.AddWithValue("@todate", Convert.ToString(todate));
            DataSet ds = new DataSet();
            da.Fill(ds);

            // Returning inside the try still runs the finally, so the connection closes after Fill
            // and before the caller receives the DataSet.
            return ds;
        }
        finally
        {
            cn.Close();
        }
    }
    public void DeleteAdmission_Reg(Object ID)
    {
        // Closing before Open keeps Open from throwing if the connection was left open, since
        // Close on a closed connection has no effect.
        cn.Close();
        cn.Open();
        // Removes every row with this ID; an unknown ID deletes nothing and raises no error.
        string str = "Delete from Admission_Registration where ID=@ID";

        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.Parameters.AddWithValue("@ID", Convert.ToString(ID));

        cmd.ExecuteNonQuery();

        cn.Close();
    }
}
