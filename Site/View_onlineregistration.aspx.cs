/*
 * Shows a read-only summary of one online registration, keyed by the registration id kept in
 * session state. Page_Load sends the user back to the registration form when that id is missing.
 * Otherwise, on the first request only, it copies the id into lblRegID and calls GetStudentInfo,
 * which reads the id back from that label rather than from the session. GetStudentInfo fetches the
 * record through r and fills the labels inside Panel1, grouped by the F, M, G and O column
 * prefixes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public partial class View_onlineregistration : System.Web.UI.Page
{
    /// <summary>
    /// Data access object; GetAdmission_Reg returns a DataSet whose first table is expected to hold
    /// the registration row.
    /// </summary>
    Admission_Registration_C r = new Admission_Registration_C();
    /// <summary>
    /// Used only to show the failure message from GetStudentInfo.
    /// </summary>
    MessageC m = new MessageC();
    System.Globalization.CultureInfo cult = new System.Globalization.CultureInfo("gu-IN", true);
    
    /// <summary>
    /// The empty catch swallows any error here, so the page still renders, with whatever the labels
    /// held, and shows no message.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Session["RegID"] != null)
            {
                // Added on every request, postbacks included, so Button2 always calls the
                // client-side CallPrint with 'divPrint' when clicked.
                Button2.Attributes.Add("onClick", "CallPrint('divPrint')");
                
                // Loading only on the first request avoids a database call per postback; later
                // requests keep whatever text the labels carry over.
                if (!IsPostBack)
                {
                    // GetStudentInfo reads the id from this label, so it must be set before that
                    // call.
                    lblRegID.Text = Session["RegID"].ToString();                    
                    GetStudentInfo();
                }
            }
            else
            {
                // With no id in session there is nothing to look up, so the user goes back to
                // OnlineRegistration.aspx.
                Response.Redirect("OnlineRegistration.aspx");
            }
        }
        catch (Exception)
        {
        }
    }

    
    /// <summary>
    /// Looks up the registration whose id is in lblRegID and copies one named column into each
    /// label; a blank id redirects instead of querying.
    /// </summary>
    protected void GetStudentInfo()
    {
        try
        {
            // Student Info

            if (lblRegID.Text.Trim() != "")
            {
                // The id is passed untrimmed; Trim is used only for the emptiness check above.
                DataSet ds = r.GetAdmission_Reg(lblRegID.Text);
                // An empty result hides the panel instead of showing empty fields. Any exception,
                // such as a missing column name, leaves the labels filled so far and Panel1 as it
                // was, and shows a message.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // Only row 0 of table 0 is read, and any further rows are ignored. A database
                    // null shows as an empty label, because DBNull's ToString returns an empty
                    // string.
                    lblFirstName.Text = ds.Tables[0].Rows[0]["FirstName"].ToString();
                    lblSurname.Text = ds.Tables[0].Rows[0]["Surname"].ToString();
                    lblDOB.Text = ds.Tables[0].Rows[0]["DOB"].ToString();
                    lblGender.Text = ds.Tables[0].Rows[0]["Gender"].ToString();
                    lblCategory.Text = ds.Tables[0].Rows[0]["Category"].ToString();
                    lblReligion.Text = ds.Tables[0].Rows[0]["Religion"].ToString();
                    lblAadharNo.Text = ds.Tables[0].Rows[0]["AadharNo"].ToString();
                    lblSamagraID.Text = ds.Tables[0].Rows[0]["SamagraID"].ToString();

                    lblFName.Text = ds.Tables[0].Rows[0]["FName"].ToString();
                    lblFQualification.Text = ds.Tables[0].Rows[0]["FQualification"].ToString();
                    lblFOccupation.Text = ds.Tables[0].Rows[0]["FOccupation"].ToString();
                    lblFWorkingAddress.Text = ds.Tables[0].Rows[0]["FWorkingAddress"].ToString();
                    lblFCompanyName.Text = ds.Tables[0].Rows[0]["FCompanyName"].ToString();
                    lblFDesignation.Text = ds.Tables[0].Rows[0]["FDesignation"].ToString();
                    lblFAnnualIncome.Text = ds.Tables[0].Rows[0]["FAnnualIncome"].ToString();
                    lblFMobileNo.Text = ds.Tables[0].Rows[0]["FMobileNo"].ToString();
                    lblFEmail_ID.Text = ds.Tables[0].Rows[0]["FEmail_ID"].ToString();
                    lblFAadharNo.Text = ds.Tables[0].Rows[0]["FAadharNo"].ToString();
                    lblFSamagraID.Text = ds.Tables[0].Rows[0]["FSamagraID"].ToString();

                    lblMName.Text = ds.Tables[0].Rows[0]["MName"].ToString();
                    lblMQualification.Text = ds.Tables[0].Rows[0]["MQualification"].ToString();
                    lblMOccupation.Text = ds.Tables[0].Rows[0]["MOccupation"].ToString();
                    lblMWorkingAddress.Text = ds.Tables[0].Rows[0]["MWorkingAddress"].ToString();
                    lblMCompanyName.Text = ds.Tables[0].Rows[0]["MCompanyName"].ToString();
                    lblMDesignation.Text = ds.Tables[0].Rows[0]["MDesignation"].ToString();
                    lblMAnnualIncome.Text = ds.Tables[0].Rows[0]["MAnnualIncome"].ToString();
                    lblMMobileNo.Text = ds.Tables[0].Rows[0]["MMobileNo"].ToString();
                    lblMEmail_ID.Text = ds.Tables[0].Rows[0]["MEmail_ID"].ToString();
                    lblMAadharNo.Text = ds.Tables[0].Rows[0]["MAadharNo"].ToString();
                    lblMSamagraID.Text = ds.Tables[0].Rows[0]["MSamagraID"].ToString();

                    // The G block reads eight columns; there is no GDesignation, GAadharNo or
                    // GSamagraID label to fill.
                    lblGName.Text = ds.Tables[0].Rows[0]["GName"].ToString();
                    lblGQualification.Text = ds.Tables[0].Rows[0]["GQualification"].ToString();
                    lblGOccupation.Text = ds.Tables[0].Rows[0]["GOccupation"].ToString();
                    lblGWorkingAddress.Text = ds.Tables[0].Rows[0]["GWorkingAddress"].ToString();
                    lblGCompanyName.Text = ds.Tables[0].Rows[0]["GCompanyName"].ToString();
                    lblGAnnualIncome.Text = ds.Tables[0].Rows[0]["GAnnualIncome"].ToString();
                    lblGMobileNo.Text = ds.Tables[0].Rows[0]["GMobileNo"].ToString();
                    lblGEmail_ID.Text = ds.Tables[0].Rows[0]["GEmail_ID"].ToString();

                    lblOName.Text = ds.Tables[0].Rows[0]["OName"].ToString();
                    lblOClass.Text = ds.Tables[0].Rows[0]["OClass"].ToString();
                    lblPreviousSchoolName.Text = ds.Tables[0].Rows[0]["PreviousSchoolName"].ToString();
                    lblReasonForChoose.Text = ds.Tables[0].Rows[0]["ReasonForChoose"].ToString();
                    lblBusFacility.Text = ds.Tables[0].Rows[0]["BusFacility"].ToString();
                    lblClass.Text = ds.Tables[0].Rows[0]["Class"].ToString();
                    lblBoard.Text = ds.Tables[0].Rows[0]["Board"].ToString();

                    // Visible is set on both branches, so the panel's state never rests on its
                    // markup default.
                    Panel1.Visible = true;
                }
                else
                {
                    Panel1.Visible = false;
                }
            }
            else
            {
                // Reached when the label text is blank after trimming; for example, a session
                // value of "  " gives "" here.
                Response.Redirect("OnlineRegistration.aspx");
            }
        }
        catch (Exception)
        {
            // This message covers database errors as well as column lookups; it is the only sign
            // of failure on this path.
            m.Msg("Registration Could Not Be Shown, Please Try Again...!");
        }
    }
}
