/// <summary>
/// index class.
/// </summary>
public partial class index {
    /// <summary>
    /// Repeater1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    
    /// <summary>
    /// Repeater2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater2;
}
