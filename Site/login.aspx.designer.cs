/// <summary>
/// login class.
/// </summary>
public partial class login {
    /// <summary>
    /// TxtUserName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TxtUserName;
    
    /// <summary>
    /// TxtPassword control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TxtPassword;
    
    /// <summary>
    /// btnlogin control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnlogin;
}
