/// <summary>
/// Activities class.
/// </summary>
public partial class Activities {
    /// <summary>
    /// Repeater1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    
    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;
    
    /// <summary>
    /// Repeater3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater3;
}
