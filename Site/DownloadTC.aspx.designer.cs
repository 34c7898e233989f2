/// <summary>
/// DownloadTC class.
/// </summary>
public partial class DownloadTC {
    /// <summary>
    /// txtSearch control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtSearch;
    
    /// <summary>
    /// lblMsg control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblMsg;
    
    /// <summary>
    /// Panel1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel Panel1;
    
    /// <summary>
    /// Image1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Image Image1;
}
