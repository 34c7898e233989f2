/// <summary>
/// Video_Gallary class.
/// </summary>
public partial class Video_Gallary {
    /// <summary>
    /// Repeater1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}
