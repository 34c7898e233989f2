/// <summary>
/// Event_Gallary class.
/// </summary>
public partial class Event_Gallary {
    /// <summary>
    /// Repeater1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    
    /// <summary>
    /// Label2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label2;
    
    /// <summary>
    /// Repeater3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater3;
}
