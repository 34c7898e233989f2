using System.Web;
using System.Web.UI;

/// <summary>
/// Messages for the page being answered: each shows its text in an alert when the page loads in the
/// browser; MsgScriptwith and MsgScriptwith1 then go to the given address.
/// </summary>
public class MessageC
{
    public void Msg(string msg)
    {
        Script("alert(" + Quote(msg) + ");");
    }

    public void MsgBox(string msg)
    {
        Msg(msg);
    }

    public void MsgBox1(string msg)
    {
        Msg(msg);
    }

    public void MsgScriptwith(string msg, string url)
    {
        Script("alert(" + Quote(msg) + ");window.location.href=" + Quote(url) + ";");
    }

    public void MsgScriptwith1(string msg, string url)
    {
        MsgScriptwith(msg, url);
    }

    static string Quote(string text)
    {
        return "'" + HttpUtility.JavaScriptStringEncode(text) + "'";
    }

    static void Script(string script)
    {
        Page page = (Page)HttpContext.Current.Handler;
        page.ClientScript.RegisterStartupScript(typeof(MessageC), "MessageC", script, true);
    }
}
