// Drives the running site (./run.sh) over HTTP as a browser does: one cookie jar, forms posted back with their hidden fields.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Browser
{
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };

    public HttpResponseMessage Response { get; private set; }
    public string Html { get; private set; }
    public string Path => Response.RequestMessage.RequestUri.AbsolutePath;

    public string Get(string url) => Load(http.GetAsync(url).Result);

    // Posts the current page's form back with its hidden fields, overridden or extended by the given fields.
    public string Post(params (string Name, string Value)[] fields) =>
        PostTo(WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value), fields);

    public string PostTo(string action, params (string Name, string Value)[] fields)
    {
        var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        foreach (var (name, value) in fields) form[name] = value;
        return Load(http.PostAsync(new Uri(Response.RequestMessage.RequestUri, action), new FormUrlEncodedContent(form)).Result);
    }

    // A grid's paging and sorting: __EVENTTARGET is the grid, __EVENTARGUMENT the command.
    public string PostEvent(string target, string argument) => Post(("__EVENTTARGET", target), ("__EVENTARGUMENT", argument));

    string Load(HttpResponseMessage response)
    {
        Response = response;
        Html = response.Content.ReadAsStringAsync().Result;
        return Html;
    }

    // Sorts the grid on `page` twice by the id column: the first sort is descending, the second ascending.
    public void SortTwice(string page, string gridId, string idColumn)
    {
        Get(page);
        PostEvent(gridId, "Sort$" + idColumn);
        var first = Column(gridId, 1).Select(int.Parse).ToList();
        Assert.Equal(first.OrderByDescending(id => id), first);
        PostEvent(gridId, "Sort$" + idColumn);
        var second = Column(gridId, 1).Select(int.Parse).ToList();
        Assert.Equal(second.OrderBy(id => id), second);
        Assert.True(second[0] < first[0]);
    }

    // The value attribute of the input with this id, as the browser shows it.
    public string InputValue(string id) =>
        WebUtility.HtmlDecode(Regex.Match(Html, "<input[^>]*value=\"([^\"]*)\"[^>]*id=\"" + id + "\"").Groups[1].Value);

    // The text of each cell of column `column` of the grid with this id, row by row.
    public List<string> Column(string gridId, int column)
    {
        var table = Regex.Match(Html, "<table[^>]*id=\"" + gridId + "\".*?</table>", RegexOptions.Singleline).Value;
        return Regex.Matches(table, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Skip(1)
            .Where(row => !row.Value.Contains("<table")) // the pager row
            .Select(row => Regex.Matches(row.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline))
            .Where(cells => cells.Count > column)
            .Select(cells => WebUtility.HtmlDecode(Regex.Replace(cells[column].Groups[1].Value, "<[^>]*>", "")).Trim())
            .ToList();
    }

    // The posted name of button `buttonId` in the grid row that holds `rowText`.
    public string ButtonInRow(string gridId, string rowText, string buttonId) =>
        Regex.Matches(Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Select(m => m.Value).Where(row => row.Contains(rowText))
            .Select(row => Regex.Match(row, "name=\"(" + gridId + "\\$[^\"]*\\$" + buttonId + ")\"").Groups[1].Value).First();

    // The text of the element with this id (a Label renders as a span).
    public string Text(string id) => WebUtility.HtmlDecode(Regex.Match(Html, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);

    public static string Unique(string prefix) => prefix + DateTime.UtcNow.Ticks % 100000000;

    // Runs SQL against the site's database with the mysql client; returns its tab-separated output.
    public static string Sql(string sql)
    {
        var mysql = Process.Start(new ProcessStartInfo("mysql", "-uroot -N vsmdb") { RedirectStandardInput = true, RedirectStandardOutput = true });
        mysql.StandardInput.Write(sql);
        mysql.StandardInput.Close();
        var output = mysql.StandardOutput.ReadToEnd();
        mysql.WaitForExit();
        Assert.Equal(0, mysql.ExitCode);
        return output.TrimEnd('\n');
    }

    public void Register(string staffId, string password)
    {
        Get("register.aspx");
        Post(("txtFirstName", "Ann"), ("txtLastName", "Lee"), ("txtStaffID", staffId), ("txtPassword", password),
            ("txtCPassword", password), ("btnSubmit", "Register"));
    }

    // Adds a visitor through visitoradd.aspx; returns the VisitorId that the database gave it.
    public int AddVisitor(string firstName, string mobile)
    {
        Get("visitoradd.aspx");
        Post(("txtFirstName", firstName), ("txtLastName", "Visitor"), ("rblGender", "Female"), ("txtMobileNumber", mobile),
            ("txtAddress", "1 Main St"), ("ddlStaffs", "Manager"), ("txtReason", "Meeting"), ("ddlVisitorCard", "V2"), ("Btn", "Add"));
        Assert.Contains("Added Successfully", Html);
        return int.Parse(Sql("SELECT MAX(VisitorId) FROM visitor1 WHERE Mobile='" + mobile + "'"));
    }

    public void Login(string staffId, string password)
    {
        Get("home.aspx");
        Post(("txtStaffID", staffId), ("txtPassword", password), ("btnSubmit", "Login"));
    }
}
