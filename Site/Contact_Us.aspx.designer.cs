/// <summary>
/// Contact_Us class.
/// </summary>
public partial class Contact_Us {
    /// <summary>
    /// TextBox1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    
    /// <summary>
    /// TextBox2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    
    /// <summary>
    /// TextBox3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TextBox3;
    
    /// <summary>
    /// TextBox4 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TextBox4;
}
