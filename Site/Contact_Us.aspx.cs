/*
 * Records a visitor enquiry. On submit, name, contact number and email must be non-blank.
 * Enquiry_C then stores the row under a new id, and MessageC shows a confirmation that points back
 * to this page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Contact_Us : System.Web.UI.Page
{
    Enquiry_C ee = new Enquiry_C();
    MessageC m = new MessageC();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // Checks run in the order name, contact number, email; the first blank field gets the
            // message and the focus, while TextBox4 may be left empty.
            if (TextBox1.Text.Trim() != "")
            {
                if (TextBox2.Text.Trim() != "")
                {
                    if (TextBox3.Text.Trim() != "")
                    {
                        // The id comes from Max_ID just before the insert, and the date is stored
                        // as text with a two-digit day, two-digit month and four-digit year,
                        // separated by dashes.
                        ee.Insert_User_Enquiry(ee.Max_ID(), TextBox1.Text, TextBox2.Text, TextBox3.Text, DateTime.Now.ToString("dd-MM-yyyy"), TextBox4.Text);
                        m.MsgScriptwith1("Enquiry Sent Succesfully...!", "Contact_Us.aspx");
                    }
                    else
                    {
                        m.MsgBox1("Please Enter Email-Id...!");
                        TextBox3.Focus();
                    }
                }
                else
                {
                    m.MsgBox1("Please Enter Contact-No...!");
                    TextBox2.Focus();
                }
            }
            else
            {
                m.MsgBox1("Please Enter Name...!");
                TextBox1.Focus();
            }
        }
        catch (Exception ex)
        {
            m.MsgBox1("Enquiry Not Sent, Please Try Again...!");
        }
    }
}
