/// <summary>
/// OnlineRegistration class.
/// </summary>
public partial class OnlineRegistration {
    /// <summary>
    /// ddlClass control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlClass;
    
    /// <summary>
    /// txtBoard control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtBoard;
    
    /// <summary>
    /// txtFirstName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFirstName;
    
    /// <summary>
    /// txtSurname control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtSurname;
    
    /// <summary>
    /// txtDOB control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtDOB;
    
    /// <summary>
    /// ddlGender control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlGender;
    
    /// <summary>
    /// ddlCategory control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
    
    /// <summary>
    /// txtReligion control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtReligion;
    
    /// <summary>
    /// txtAadharNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtAadharNo;
    
    /// <summary>
    /// txtSamagraID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtSamagraID;
    
    /// <summary>
    /// txtFName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFName;
    
    /// <summary>
    /// txtFQualification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFQualification;
    
    /// <summary>
    /// txtFOccupation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFOccupation;
    
    /// <summary>
    /// txtFWorkingAddress control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFWorkingAddress;
    
    /// <summary>
    /// txtFCompanyName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFCompanyName;
    
    /// <summary>
    /// txtFDesignation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFDesignation;
    
    /// <summary>
    /// txtFAnnualIncome control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFAnnualIncome;
    
    /// <summary>
    /// txtFMobileNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFMobileNo;
    
    /// <summary>
    /// txtFEmail_ID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFEmail_ID;
    
    /// <summary>
    /// txtFAadharNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFAadharNo;
    
    /// <summary>
    /// txtFSamagraID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtFSamagraID;
    
    /// <summary>
    /// txtMName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMName;
    
    /// <summary>
    /// txtMQualification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMQualification;
    
    /// <summary>
    /// txtMOccupation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMOccupation;
    
    /// <summary>
    /// txtMWorkingAddress control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMWorkingAddress;
    
    /// <summary>
    /// txtMCompanyName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMCompanyName;
    
    /// <summary>
    /// txtMDesignation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMDesignation;
    
    /// <summary>
    /// txtMAnnualIncome control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMAnnualIncome;
    
    /// <summary>
    /// txtMMobileNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMMobileNo;
    
    /// <summary>
    /// txtMEmail_ID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMEmail_ID;
    
    /// <summary>
    /// txtMAadharNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMAadharNo;
    
    /// <summary>
    /// txtMSamagraID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtMSamagraID;
    
    /// <summary>
    /// txtGName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGName;
    
    /// <summary>
    /// txtGQualification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGQualification;
    
    /// <summary>
    /// txtGOccupation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGOccupation;
    
    /// <summary>
    /// txtGWorkingAddress control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGWorkingAddress;
    
    /// <summary>
    /// txtGCompanyName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGCompanyName;
    
    /// <summary>
    /// txtGAnnualIncome control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGAnnualIncome;
    
    /// <summary>
    /// txtGMobileNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGMobileNo;
    
    /// <summary>
    /// txtGEmail_ID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtGEmail_ID;
    
    /// <summary>
    /// txtOName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtOName;
    
    /// <summary>
    /// txtOClass control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtOClass;
    
    /// <summary>
    /// txtPreviousSchoolName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtPreviousSchoolName;
    
    /// <summary>
    /// txtReasonForChoose control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtReasonForChoose;
    
    /// <summary>
    /// CBoxBusFacility control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox CBoxBusFacility;
    
    /// <summary>
    /// CBoxAgree control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox CBoxAgree;
}
