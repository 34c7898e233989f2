/*
 * Lets a visitor find a TC image by admission number and then download it. The search stores the
 * image's virtual path in Image1.ImageUrl and shows Panel1. The download button later reads that
 * same URL back, so it only works after a search has found a record.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Net;
public partial class DownloadTC : System.Web.UI.Page
{
    Admin_UploadTC_C c = new Admin_UploadTC_C();
    MessageC m = new MessageC();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {

        }
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        try
        {
            // Only column 0 of the first matching row is used, as the image path; no match hides
            // the panel and shows lblMsg instead.
            DataSet ds = c.GetUpload_TC_ByAdmission_No(txtSearch.Text.Trim());
            if(ds.Tables[0].Rows.Count>0)
            {
                Image1.ImageUrl = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                lblMsg.Visible = false;
                Panel1.Visible = true;
            }
            else
            {
                lblMsg.Visible = true;
                Panel1.Visible = false;
            }
        }
        catch
        {
            m.MsgBox("TC Search Failed, Please Try Again...!");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // ImageUrl carries over the postback through view state, so it stays empty until a
            // search has succeeded.
            if(Image1.ImageUrl!="")
            {
                WebClient webClient = new WebClient();

                System.Web.HttpResponse response = System.Web.HttpContext.Current.Response;
                response.Clear();
                response.ClearContent();
                response.ClearHeaders();
                response.Buffer = true;
                // Server.MapPath turns the virtual URL into a disk path, and the header names the
                // download after that file, so a URL ending in /a.jpg downloads as a.jpg.
                response.AddHeader("Content-Disposition", "attachment;filename=\"" + System.IO.Path.GetFileName(Server.MapPath(Image1.ImageUrl)) + "\"");
                byte[] data = webClient.DownloadData(Server.MapPath(Image1.ImageUrl));
                response.BinaryWrite(data);
                // Under Mono, End does not always stop the page, which would append its HTML to the file.
                response.Flush();
                // Suppressing content keeps any later page output from being added after the
                // flushed file bytes.
                response.SuppressContent = true;
                response.End();
            }
        }
        catch(Exception ex)
        {


        }
    }
}
