/// <summary>
/// Admin_Admin_Latest_News class.
/// </summary>
public partial class Admin_Admin_Latest_News {
    /// <summary>
    /// TextBox1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    
    /// <summary>
    /// CheckBox1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
    
    /// <summary>
    /// FreeTextBox1 control.
    /// </summary>
    protected global::FreeTextBoxControls.FreeTextBox FreeTextBox1;
    
    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;
    
    /// <summary>
    /// Button1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button Button1;
    
    /// <summary>
    /// Button2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button Button2;
    
    /// <summary>
    /// GridView4 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView GridView4;
}
