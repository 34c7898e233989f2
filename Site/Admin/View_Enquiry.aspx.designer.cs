/// <summary>
/// Admin_Admin_View_Enquiry class.
/// </summary>
public partial class Admin_Admin_View_Enquiry {
    /// <summary>
    /// TxtFromDate control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TxtFromDate;
    
    /// <summary>
    /// TxtToDate control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TxtToDate;
    
    /// <summary>
    /// GridView4 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView GridView4;
}
