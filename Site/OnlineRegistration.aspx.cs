/*
 * Handles submission of an online registration form. The button handler checks the required inputs
 * one at a time in a fixed order. At the first missing input it shows a message and moves focus to
 * that control. When every check passes, it builds a registration number, inserts the full form as
 * one record, keeps the number in session state and shows a success message naming the view page.
 * Any exception along that path ends in a single generic failure message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class OnlineRegistration : System.Web.UI.Page
{
    Admission_Registration_C ee = new Admission_Registration_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
        }
    }
    /// <summary>
    /// The checks run in this order: class, board, first name, surname, date of birth, gender,
    /// category, agreement. Only the first failure is reported, so a form missing both surname and
    /// gender shows only the surname message.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // Each dropdown is tested by SelectedIndex, so index 0 counts as "nothing chosen"
            // whatever its text is.
            if (ddlClass.SelectedIndex != 0)
            {
                // Text fields are trimmed before the empty test, so input made only of spaces is
                // rejected.
                if (txtBoard.Text.Trim() != "")
                {
                    if (txtFirstName.Text.Trim() != "")
                    {
                        if (txtSurname.Text.Trim() != "")
                        {
                            if (txtDOB.Text.Trim() != "")
                            {
                                if (ddlGender.SelectedIndex != 0)
                                {
                                    if (ddlCategory.SelectedIndex != 0)
                                    {
                                        // This is the only check that does not set focus when it
                                        // fails.
                                        if (CBoxAgree.Checked)
                                        {
                                            // The bus option is stored as the text "Yes" or "No",
                                            // not as a boolean.
                                            string busfacili = "No";
                                            if (CBoxBusFacility.Checked)
                                            {
                                                busfacili = "Yes";
                                            }
                                            // The number is fetched once and the same string goes
                                            // to both the insert and the session, so both refer to
                                            // one record.
                                            string Adm_Regno = ee.Max_ID().ToString();
                                            // Only first name and board are trimmed. Other fields
                                            // go in as typed, and optional ones may be empty
                                            // strings. The registration date comes from the server
                                            // clock as day-month-year text with two-digit day and
                                            // month.
                                            ee.Insert_Admission_Reg(Adm_Regno, txtFirstName.Text.Trim(), txtSurname.Text, txtDOB.Text, ddlGender.SelectedValue, ddlCategory.SelectedValue, txtReligion.Text, txtAadharNo.Text, txtSamagraID.Text, txtFName.Text, txtFQualification.Text, txtFOccupation.Text, txtFWorkingAddress.Text, txtFCompanyName.Text, txtFDesignation.Text, txtFAnnualIncome.Text, txtFMobileNo.Text, txtFEmail_ID.Text, txtFAadharNo.Text, txtFSamagraID.Text, txtMName.Text, txtMQualification.Text, txtMOccupation.Text, txtMWorkingAddress.Text, txtMCompanyName.Text, txtMDesignation.Text, txtMAnnualIncome.Text, txtMMobileNo.Text, txtMEmail_ID.Text, txtMAadharNo.Text, txtMSamagraID.Text, txtGName.Text, txtGQualification.Text, txtGOccupation.Text, txtGWorkingAddress.Text, txtGCompanyName.Text, txtGAnnualIncome.Text, txtGMobileNo.Text, txtGEmail_ID.Text, txtOName.Text, txtOClass.Text, txtPreviousSchoolName.Text, txtReasonForChoose.Text, busfacili, DateTime.Now.ToString("dd-MM-yyyy"), ddlClass.SelectedValue, txtBoard.Text.Trim());
                                            // This runs only after the insert returns, so a failed
                                            // insert leaves any earlier RegID in session
                                            // unchanged.
                                            Session["RegID"] = Adm_Regno;
                                            m.MsgScriptwith1("Online Registration Succesfully...!", "View_onlineregistration.aspx");
                                        }
                                        else
                                        {
                                            m.MsgBox1("Please Select terms & conditions given above...!");
                                        }
                                    }
                                    else
                                    {
                                        m.MsgBox1("Please Select Category...!");
                                        ddlCategory.Focus();
                                    }
                                }
                                else
                                {
                                    m.MsgBox1("Please Select Gender...!");
                                    ddlGender.Focus();
                                }
                            }
                            else
                            {
                                m.MsgBox1("Please Enter Date of Birthday...!");
                                txtDOB.Focus();
                            }
                        }
                        else
                        {
                            m.MsgBox1("Please Enter Surname...!");
                            txtSurname.Focus();
                        }
                    }
                    else
                    {
                        m.MsgBox1("Please Enter Name...!");
                        txtFirstName.Focus();
                    }
                }
                else
                {
                    m.MsgBox1("Please Enter Board...!");
                    txtBoard.Focus();
                }
            }
            else
            {
                m.MsgBox1("Please Select Class...!");
                ddlClass.Focus();
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the number lookup, the insert or the session write all land here.
            // The user sees only this message, and nothing from the exception is shown.
            m.MsgBox1("Registration Not Saved, Please Try Again...!");
        }
    }
}
