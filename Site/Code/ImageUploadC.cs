using System;
using System.Web;
using System.Web.UI.WebControls;

/// <summary>
/// Saves an uploaded jpg, png, gif or jpeg image under a folder of the web root and returns the
/// path to store, "~/folder/name.ext" as the other admin pages store theirs; any other file type is
/// not saved and gives "".
/// </summary>
public class ImageUploadC
{
    public static string Save(FileUpload upload, string folder)
    {
        string extension = System.IO.Path.GetExtension(upload.FileName).TrimStart(".".ToCharArray()).ToLower();
        if (extension == "jpg" || extension == "png" || extension == "gif" || extension == "jpeg")
        {
            string imgUrl = "~/" + folder + "/" + Guid.NewGuid().ToString() + "." + extension;
            upload.SaveAs(HttpContext.Current.Server.MapPath(imgUrl));
            return imgUrl;
        }
        return "";
    }
}
