/// <summary>
/// Activities_Detail class.
/// </summary>
public partial class Activities_Detail {
    /// <summary>
    /// Label2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label2;
    
    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;
    
    /// <summary>
    /// Literal1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal Literal1;
    
    /// <summary>
    /// Image1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Image Image1;
}
