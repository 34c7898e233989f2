// Stand-in for the FreeTextBox rich-text editor control, which no registry here serves: a plain
// multi-line text box in the same namespace, with the members that the admin pages use (Text, Focus).
// It edits the HTML as text; it is not the rich-text editor.
namespace FreeTextBoxControls
{
    public class FreeTextBox : System.Web.UI.WebControls.TextBox
    {
        public FreeTextBox()
        {
            TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
        }
    }
}
