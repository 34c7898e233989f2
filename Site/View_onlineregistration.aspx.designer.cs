/// <summary>
/// View_onlineregistration class.
/// </summary>
public partial class View_onlineregistration {
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// lblMsg control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMsg;
    
    /// <summary>
    /// Button2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button Button2;
    
    /// <summary>
    /// lblClass control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblClass;
    
    /// <summary>
    /// lblBoard control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblBoard;
    
    /// <summary>
    /// lblFirstName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFirstName;
    
    /// <summary>
    /// lblRegID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblRegID;
    
    /// <summary>
    /// lblSurname control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblSurname;
    
    /// <summary>
    /// lblDOB control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblDOB;
    
    /// <summary>
    /// lblGender control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGender;
    
    /// <summary>
    /// lblCategory control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblCategory;
    
    /// <summary>
    /// lblReligion control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblReligion;
    
    /// <summary>
    /// lblAadharNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblAadharNo;
    
    /// <summary>
    /// lblSamagraID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblSamagraID;
    
    /// <summary>
    /// lblFName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFName;
    
    /// <summary>
    /// lblFQualification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFQualification;
    
    /// <summary>
    /// lblFOccupation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFOccupation;
    
    /// <summary>
    /// lblFWorkingAddress control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFWorkingAddress;
    
    /// <summary>
    /// lblFCompanyName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFCompanyName;
    
    /// <summary>
    /// lblFDesignation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFDesignation;
    
    /// <summary>
    /// lblFAnnualIncome control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFAnnualIncome;
    
    /// <summary>
    /// lblFMobileNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFMobileNo;
    
    /// <summary>
    /// lblFEmail_ID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFEmail_ID;
    
    /// <summary>
    /// lblFAadharNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFAadharNo;
    
    /// <summary>
    /// lblFSamagraID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblFSamagraID;
    
    /// <summary>
    /// lblMName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMName;
    
    /// <summary>
    /// lblMQualification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMQualification;
    
    /// <summary>
    /// lblMOccupation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMOccupation;
    
    /// <summary>
    /// lblMWorkingAddress control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMWorkingAddress;
    
    /// <summary>
    /// lblMCompanyName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMCompanyName;
    
    /// <summary>
    /// lblMDesignation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMDesignation;
    
    /// <summary>
    /// lblMAnnualIncome control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMAnnualIncome;
    
    /// <summary>
    /// lblMMobileNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMMobileNo;
    
    /// <summary>
    /// lblMEmail_ID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMEmail_ID;
    
    /// <summary>
    /// lblMAadharNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMAadharNo;
    
    /// <summary>
    /// lblMSamagraID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMSamagraID;
    
    /// <summary>
    /// lblGName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGName;
    
    /// <summary>
    /// lblGQualification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGQualification;
    
    /// <summary>
    /// lblGOccupation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGOccupation;
    
    /// <summary>
    /// lblGWorkingAddress control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGWorkingAddress;
    
    /// <summary>
    /// lblGCompanyName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGCompanyName;
    
    /// <summary>
    /// lblGAnnualIncome control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGAnnualIncome;
    
    /// <summary>
    /// lblGMobileNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGMobileNo;
    
    /// <summary>
    /// lblGEmail_ID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblGEmail_ID;
    
    /// <summary>
    /// lblOName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblOName;
    
    /// <summary>
    /// lblOClass control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblOClass;
    
    /// <summary>
    /// lblPreviousSchoolName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblPreviousSchoolName;
    
    /// <summary>
    /// lblReasonForChoose control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblReasonForChoose;
    
    /// <summary>
    /// lblBusFacility control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblBusFacility;
    
    /// <summary>
    /// Panel1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel Panel1;
}
