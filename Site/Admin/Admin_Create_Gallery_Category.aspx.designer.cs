/// <summary>
/// Admin_Admin_Create_Gallery_Category class.
/// </summary>
public partial class Admin_Admin_Create_Gallery_Category {
    /// <summary>
    /// txttitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txttitle;
    
    /// <summary>
    /// CheckBox1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
    
    /// <summary>
    /// FileUpload1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    
    /// <summary>
    /// Image1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Image Image1;
    
    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;
    
    /// <summary>
    /// Label2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label2;
    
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
