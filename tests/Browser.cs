using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Visits the site over HTTP as a browser does: keeps its cookies, follows redirects, and posts a
/// page back with the fields its form holds (hidden fields, text, checked boxes, selected options).
/// Fields are named by their control ID.
/// </summary>
public class Browser
{
    public static readonly Uri Site = new Uri(ConfigurationManager.AppSettings["SiteUrl"]);
    public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAACgAAAAeCAIAAADRv8uKAAAAKUlEQVR4nO3NoQ0AAAwCMP5/ensBh2lS31wysVnFYrFYLBaLxWKxWFx5Pp2rjeB5c/4AAAAASUVORK5CYII=");
    /// <summary>Sets this run's names apart from those of earlier runs on the same database.</summary>
    public static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 8);
    public readonly CookieContainer Cookies = new CookieContainer();
    readonly HttpClient client;
    public HttpResponseMessage Response;
    public string Html;

    public Browser()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = Site, Timeout = TimeSpan.FromMinutes(3) };
    }

    /// <summary>A browser logged in as the site's Admin account.</summary>
    public static Browser Admin()
    {
        Browser b = new Browser().Open("login.aspx").Post("btnlogin", "TxtUserName", "admin", "TxtPassword", "admin@123");
        Assert.EndsWith("Admin/Admin_Home.aspx", b.Address.AbsolutePath);
        return b;
    }

    public Uri Address
    {
        get { return Response.RequestMessage.RequestUri; }
    }

    /// <summary>The text of the page's first alert, or null.</summary>
    public string Alert
    {
        get { return Script(@"alert\('(.*?)'\)"); }
    }

    /// <summary>Where the page's script sends the browser after its alert, or null.</summary>
    public string GoesTo
    {
        get { return Script(@"window\.location\.href='(.*?)';"); }
    }

    string Script(string pattern)
    {
        Match m = Regex.Match(Html, pattern);
        return m.Success ? m.Groups[1].Value : null;
    }

    public Browser Open(string page)
    {
        return Read(client.GetAsync(page).Result);
    }

    public Browser Post(string button, params string[] fields)
    {
        return Send(button, null, null, null, fields);
    }

    public Browser PostFile(string button, string fileName, byte[] content, params string[] fields)
    {
        return Send(button, null, null, Tuple.Create(fileName, content), fields);
    }

    /// <summary>What a link of __doPostBack does, e.g. PostBack("GridView4", "Select$0").</summary>
    public Browser PostBack(string target, string argument, params string[] fields)
    {
        return Send(null, target, argument, null, fields);
    }

    List<string> Rows()
    {
        return Regex.Matches(Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Value).Where(r => !r.Contains("<th")).ToList();
    }

    /// <summary>Index of the first GridView data row with a cell holding exactly this text; -1 if none.</summary>
    public int RowOf(string cellText)
    {
        return Rows().FindIndex(r => r.Contains(">" + cellText + "</td>"));
    }

    /// <summary>The HTML inside each cell of a GridView data row.</summary>
    public string[] Cells(int row)
    {
        return Regex.Matches(Rows()[row], "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }

    /// <summary>The status of a GET of an address relative to the page now open.</summary>
    public HttpStatusCode Status(string url)
    {
        return client.GetAsync(new Uri(Address, url)).Result.StatusCode;
    }

    /// <summary>The value of a text box, or the text of a label, span or textarea, named by ID.</summary>
    public string Text(string id)
    {
        Match m = Regex.Match(Html, "<(input|textarea|span)[^>]*id=\"(\\w+_)?" + id + "\"[^>]*>(.*?)</(textarea|span)>|<input[^>]*id=\"(\\w+_)?" + id + "\"[^>]*>", RegexOptions.Singleline);
        Match value = Regex.Match(m.Value, "^<input[^>]*value=\"([^\"]*)\"");
        return WebUtility.HtmlDecode(value.Success ? value.Groups[1].Value : m.Groups[3].Value.TrimStart('\r', '\n'));
    }

    Browser Send(string button, string target, string argument, Tuple<string, byte[]> file, params string[] fields)
    {
        var form = new Dictionary<string, string>();
        string fileField = null;
        foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
        {
            string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type");
            if (type == "file") fileField = name;
            if (name == null || type == "submit" || type == "file" || (type == "checkbox" && !input.Value.Contains("checked"))) continue;
            form[name] = type == "checkbox" ? "on" : WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
        }
        foreach (Match area in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
            form[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
        }
        form["__EVENTTARGET"] = target ?? "";
        form["__EVENTARGUMENT"] = argument ?? "";
        if (button != null) form[Name(button)] = "x";
        for (int i = 0; i < fields.Length; i += 2)
        {
            if (fields[i + 1] == null) form.Remove(Name(fields[i]));
            else form[Name(fields[i])] = fields[i + 1];
        }
        var content = new MultipartFormDataContent();
        foreach (var field in form)
            content.Add(new StringContent(field.Value), field.Key);
        if (file != null)
            content.Add(new ByteArrayContent(file.Item2), fileField, file.Item1);
        string action = WebUtility.HtmlDecode(Attribute(Regex.Match(Html, "<form[^>]*>").Value, "action"));
        return Read(client.PostAsync(new Uri(Address, action), content).Result);
    }

    /// <summary>The form name of a control: its ID, or the name that ends with $ID inside a master page.</summary>
    string Name(string id)
    {
        Match m = Regex.Match(Html, "name=\"((\\w+\\$)*" + Regex.Escape(id) + ")\"");
        return m.Success ? m.Groups[1].Value : id;
    }

    static string Attribute(string tag, string name)
    {
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? m.Groups[1].Value : null;
    }

    Browser Read(HttpResponseMessage response)
    {
        Response = response;
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.DoesNotContain("Server Error", Html);
        return this;
    }
}
