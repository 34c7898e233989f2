using System;
using System.Linq;
using System.Web;

/// <summary>
/// Reads and writes admission registrations. It shares one connection per instance like the other
/// data classes, so one instance must not serve overlapping calls.
/// </summary>
public class Admission_Registration_C
{
    System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(ConnectionC.con());

    /// <summary>
    /// Returns 1 on an empty table, otherwise the highest ID plus one. For example, 120 gives 121.
    /// int.Parse throws if the maximum is outside the int range.
    /// </summary>
    public int Max_ID()
    {
        cn.Open();
        System.String str5 = "select max(ID)from Admission_Registration";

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
    /// Takes 47 values, one per column. Pass DBNull.Value rather than null for a field that should
    /// be stored as NULL.
    /// </summary>
    public void Insert_Admission_Reg(Object ID, Object FirstName, Object Surname, Object DOB, Object Gender, Object Category, Object Religion, Object AadharNo, Object SamagraID, Object FName, Object FQualification, Object FOccupation, Object FWorkingAddress, Object FCompanyName, Object FDesignation, Object FAnnualIncome, Object FMobileNo, Object FEmail_ID, Object FAadharNo, Object FSamagraID, Object MName, Object MQualification, Object MOccupation, Object MWorkingAddress, Object MCompanyName, Object MDesignation, Object MAnnualIncome, Object MMobileNo, Object MEmail_ID, Object MAadharNo, Object MSamagraID, Object GName, Object GQualification, Object GOccupation, Object GWorkingAddress, Object GCompanyName, Object GAnnualIncome, Object GMobileNo, Object GEmail_ID, Object OName, Object OClass, Object PreviousSchoolName, Object ReasonForChoose, Object BusFacility, Object Create_Date,Object Class,Object Board)
    {
        cn.Open();
        try
        {
            // The column list and the VALUES list are paired by position, while the parameters below
            // are bound by name. Adding a field means adding it at the same position in both lists and
            // adding one parameter with that name.
            System.String str5 = @"insert into Admission_Registration(ID,FirstName,Surname,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board) values(@ID,@FirstName,@Surname,@DOB,@Gender,@Category,@Religion,@AadharNo,@SamagraID,@FName,@FQualification,@FOccupation,@FWorkingAddress,@FCompanyName,@FDesignation,@FAnnualIncome,@FMobileNo,@FEmail_ID,@FAadharNo,@FSamagraID,@MName,@MQualification,@MOccupation,@MWorkingAddress,@MCompanyName,@MDesignation,@MAnnualIncome,@MMobileNo,@MEmail_ID,@MAadharNo,@MSamagraID,@GName,@GQualification,@GOccupation,@GWorkingAddress,@GCompanyName,@GAnnualIncome,@GMobileNo,@GEmail_ID,@OName,@OClass,@PreviousSchoolName,@ReasonForChoose,@BusFacility,@Create_Date,@Class,@Board)";

            System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
            cmd5.CommandType = System.Data.CommandType.Text;

            // Only ID is sent as BigInt. Every other value goes as VarChar, DOB and Create_Date
            // included, so those dates are stored as whatever text the caller passes.
            System.Data.SqlClient.SqlParameter par5 = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.BigInt);

            par5.Direction = System.Data.ParameterDirection.Input;
            par5.Value = ID;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.VarChar);
            par5.Value = FirstName;
            cmd5.Parameters.Add(par5);

            par5 = new System.Data.SqlClient.SqlParameter("@Surname", System.Data.SqlDbType.VarChar);
            par5.Value = Surname;
            cmd5.Parameters.Add(par5);

            // DOB is stored as text, and nothing here checks its format.
            par5 = new System.Data.SqlClient.SqlParameter("@DOB", System.Data.SqlDbType.VarChar);
            par5.Value = DOB;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Gender", System.Data.SqlDbType.VarChar);
            par5.Value = Gender;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Category", System.Data.SqlDbType.VarChar);
            par5.Value = Category;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Religion", System.Data.SqlDbType.VarChar);
            par5.Value = Religion;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@AadharNo", System.Data.SqlDbType.VarChar);
            par5.Value = AadharNo;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@SamagraID", System.Data.SqlDbType.VarChar);
            par5.Value = SamagraID;
            cmd5.Parameters.Add(par5);
            // The F and M groups have the same eleven fields, each ending with AadharNo and SamagraID.
            par5 = new System.Data.SqlClient.SqlParameter("@FName", System.Data.SqlDbType.VarChar);
            par5.Value = FName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FQualification", System.Data.SqlDbType.VarChar);
            par5.Value = FQualification;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FOccupation", System.Data.SqlDbType.VarChar);
            par5.Value = FOccupation;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FWorkingAddress", System.Data.SqlDbType.VarChar);
            par5.Value = FWorkingAddress;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FCompanyName", System.Data.SqlDbType.VarChar);
            par5.Value = FCompanyName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FDesignation", System.Data.SqlDbType.VarChar);
            par5.Value = FDesignation;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FAnnualIncome", System.Data.SqlDbType.VarChar);
            par5.Value = FAnnualIncome;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FMobileNo", System.Data.SqlDbType.VarChar);
            par5.Value = FMobileNo;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FEmail_ID", System.Data.SqlDbType.VarChar);
            par5.Value = FEmail_ID;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FAadharNo", System.Data.SqlDbType.VarChar);
            par5.Value = FAadharNo;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@FSamagraID", System.Data.SqlDbType.VarChar);
            par5.Value = FSamagraID;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MName", System.Data.SqlDbType.VarChar);
            par5.Value = MName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MQualification", System.Data.SqlDbType.VarChar);
            par5.Value = MQualification;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MOccupation", System.Data.SqlDbType.VarChar);
            par5.Value = MOccupation;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MWorkingAddress", System.Data.SqlDbType.VarChar);
            par5.Value = MWorkingAddress;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MCompanyName", System.Data.SqlDbType.VarChar);
            par5.Value = MCompanyName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MDesignation", System.Data.SqlDbType.VarChar);
            par5.Value = MDesignation;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MAnnualIncome", System.Data.SqlDbType.VarChar);
            par5.Value = MAnnualIncome;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MMobileNo", System.Data.SqlDbType.VarChar);
            par5.Value = MMobileNo;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MEmail_ID", System.Data.SqlDbType.VarChar);
            par5.Value = MEmail_ID;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MAadharNo", System.Data.SqlDbType.VarChar);
            par5.Value = MAadharNo;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@MSamagraID", System.Data.SqlDbType.VarChar);
            par5.Value = MSamagraID;
            cmd5.Parameters.Add(par5);
            // The G group has eight fields and stops after GEmail_ID. It has no Designation, AadharNo
            // or SamagraID, which matches the column list.
            par5 = new System.Data.SqlClient.SqlParameter("@GName", System.Data.SqlDbType.VarChar);
            par5.Value = GName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GQualification", System.Data.SqlDbType.VarChar);
            par5.Value = GQualification;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GOccupation", System.Data.SqlDbType.VarChar);
            par5.Value = GOccupation;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GWorkingAddress", System.Data.SqlDbType.VarChar);
            par5.Value = GWorkingAddress;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GCompanyName", System.Data.SqlDbType.VarChar);
            par5.Value = GCompanyName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GAnnualIncome", System.Data.SqlDbType.VarChar);
            par5.Value = GAnnualIncome;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GMobileNo", System.Data.SqlDbType.VarChar);
            par5.Value = GMobileNo;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@GEmail_ID", System.Data.SqlDbType.VarChar);
            par5.Value = GEmail_ID;
            cmd5.Parameters.Add(par5);
            // OName and OClass come right after the G group in both lists. Keep that position if
            // columns are added around them.
            par5 = new System.Data.SqlClient.SqlParameter("@OName", System.Data.SqlDbType.VarChar);
            par5.Value = OName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@OClass", System.Data.SqlDbType.VarChar);
            par5.Value = OClass;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@PreviousSchoolName", System.Data.SqlDbType.VarChar);
            par5.Value = PreviousSchoolName;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@ReasonForChoose", System.Data.SqlDbType.VarChar);
            par5.Value = ReasonForChoose;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@BusFacility", System.Data.SqlDbType.VarChar);
            par5.Value = BusFacility;
            cmd5.Parameters.Add(par5);
            // Create_Date must be dd-mm-yyyy text (SQL Server style 105) for ViewDateItem to filter on
            // it. Any other format makes that query fail.
            par5 = new System.Data.SqlClient.SqlParameter("@Create_Date", System.Data.SqlDbType.VarChar);
            par5.Value = Create_Date;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Class", System.Data.SqlDbType.VarChar);
            par5.Value = Class;
            cmd5.Parameters.Add(par5);
            par5 = new System.Data.SqlClient.SqlParameter("@Board", System.Data.SqlDbType.VarChar);
            par5.Value = Board;
            cmd5.Parameters.Add(par5);
            cmd5.ExecuteNonQuery();
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// Returns FirstName and Surname as separate columns, whereas both list queries return them
    /// joined as Name. Callers that bind by column name depend on that difference.
    /// </summary>
    public System.Data.DataSet GetAdmission_Reg(Object ID)
    {
        cn.Open();
        System.String str5 = "SELECT ID,FirstName,Surname,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board from Admission_Registration where ID=@ID";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        // The ID is sent as text and converted by SQL Server. Text that does not convert to ID's
        // type makes the query fail.
        da5.SelectCommand.Parameters.AddWithValue("@ID", Convert.ToString(ID));
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();

        return ds5;
    }


    /// <summary>
    /// Newest ID first. Returns every column, but FirstName and Surname appear only through Name.
    /// </summary>
    public System.Data.DataSet GetAllAdmission_Reg()
    {
        cn.Open();
        // Under SQL Server's default CONCAT_NULL_YIELDS_NULL setting, a NULL FirstName or Surname
        // makes Name NULL. An empty part instead leaves a leading or trailing space.
        System.String str5 = "SELECT ID,(FirstName+' '+Surname) AS Name,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board from Admission_Registration Order by ID desc";

        System.Data.SqlClient.SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(str5, cn);
        System.Data.DataSet ds5 = new System.Data.DataSet();
        da5.Fill(ds5);

        cn.Close();

        return ds5;
    }
    /// <summary>
    /// Filters the same way as the enquiry version. Create_Date and both bounds are read with style
    /// 105, BETWEEN includes both ends, and one unparseable Create_Date fails the whole query.
    /// </summary>
    public System.Data.DataSet ViewDateItem(Object fromdate, Object todate)
    {
        cn.Open();
        try
        {
            System.String str5;
            // The column list matches GetAllAdmission_Reg, so callers get the same shape from either
            // method.
            str5 = "SELECT ID,(FirstName+' '+Surname) AS Name,DOB,Gender,Category,Religion,AadharNo,SamagraID,FName,FQualification,FOccupation,FWorkingAddress,FCompanyName,FDesignation,FAnnualIncome,FMobileNo,FEmail_ID,FAadharNo,FSamagraID,MName,MQualification,MOccupation,MWorkingAddress,MCompanyName,MDesignation,MAnnualIncome,MMobileNo,MEmail_ID,MAadharNo,MSamagraID,GName,GQualification,GOccupation,GWorkingAddress,GCompanyName,GAnnualIncome,GMobileNo,GEmail_ID,OName,OClass,PreviousSchoolName,ReasonForChoose,BusFacility,Create_Date,Class,Board from Admission_Registration where "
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
    /// <summary>
    /// An ID that matches no row deletes nothing and raises no error.
    /// </summary>
    public void DeleteAdmission_Reg(Object ID)
    {
        cn.Close();
        cn.Open();
        System.String str5 = "Delete from Admission_Registration where ID=@ID";

        System.Data.SqlClient.SqlCommand cmd5 = new System.Data.SqlClient.SqlCommand(str5, cn);
        cmd5.Parameters.AddWithValue("@ID", Convert.ToString(ID));

        cmd5.ExecuteNonQuery();

        cn.Close();
    }
}
