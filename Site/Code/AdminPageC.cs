using System.Web.UI;

/// <summary>
/// The base of the admin pages that post back: their buttons and grid commands run only for the
/// AdminInfo cookie that login made, so a postback that Page_Load answers with "Time Out" changes nothing.
/// </summary>
public class AdminPageC : Page
{
    protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)
    {
        if (LoginC.AdminCookie(Request) != null)
        {
            base.RaisePostBackEvent(sourceControl, eventArgument);
        }
    }
}
