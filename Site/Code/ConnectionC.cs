/*
 * Returns the SiteDatabase connection string from configuration; throws if that entry is missing.
 */
using System.Configuration;

public class ConnectionC
{
    public static string con()
    {
        return ConfigurationManager.ConnectionStrings["SiteDatabase"].ConnectionString;
    }
    
}
