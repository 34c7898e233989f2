/// <summary>
/// MasterPage class.
/// </summary>
public partial class MasterPage {
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// ContentHead control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentHead;
    
    /// <summary>
    /// ContentBody control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentBody;
    
    /// <summary>
    /// ContentFooter control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentFooter;
}
