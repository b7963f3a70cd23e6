/*
 * Drives the visitormanage2.aspx case list and the case pages through one Browser session per
 * test. Each test first inserts its own cases straight into the database, then works the page over
 * HTTP. The grid is checked against live SQL queries or against the ids just inserted, not against
 * fixed row counts.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class CaseTests
{
    /// <summary>
    /// xUnit builds a new CaseTests instance for each test, so every test starts with an empty
    /// cookie jar.
    /// </summary>
    readonly Browser browser = new Browser();

    // Puts `count` new cases into the table, as staff enter them in the database; returns their ids.
    static string[] AddCases(int count) =>
        Browser.Sql("INSERT INTO cases (complaint) SELECT CONCAT('Complaint ', seq) FROM seq_1_to_" + count + ";" +
            "SELECT complaintid FROM cases ORDER BY complaintid DESC LIMIT " + count).Split('\n').Reverse().ToArray();

    [Fact]
    public void Cases_page_shows_the_staff_member_and_lists_pages_and_sorts_the_cases()
    {
        // Eleven cases make at least eleven rows, so the ten-row grid has a second page for
        // Page$2.
        AddCases(11);
        var staffId = Browser.Unique("S");
        browser.Register(staffId, "secret");
        browser.Login(staffId, "secret");

        browser.Get("visitormanage2.aspx");
        Assert.Equal("Ann Lee", browser.Text("userLabel"));
        Assert.Equal(staffId, browser.Text("Label3"));
        // The first page must equal the ten lowest ids, which shows the grid starts in ascending
        // complaintid order.
        Assert.Equal(Browser.Sql("SELECT complaintid FROM cases ORDER BY complaintid LIMIT 10").Split('\n'), browser.Column("GridView1", 1));

        // Page 2 should hold rows 11 to 20, matching the query's LIMIT 10, 10.
        browser.PostEvent("GridView1", "Page$2");
        Assert.Equal(Browser.Sql("SELECT complaintid FROM cases ORDER BY complaintid LIMIT 10, 10").Split('\n'), browser.Column("GridView1", 1));

        browser.SortTwice("visitormanage2.aspx", "GridView1", "complaintid");
    }

    [Fact]
    public void Search_by_complaint_id_lists_only_that_case_and_an_empty_search_changes_nothing()
    {
        var ids = AddCases(3);
        browser.Get("visitormanage2.aspx");
        var all = browser.Column("GridView1", 1);
        browser.Post(("TextBox1", ""), ("Button4", "Search"));
        Assert.Equal(all, browser.Column("GridView1", 1));

        // AddCases returns ids oldest first, so ids[1] is the second of three inserted rows and
        // carries the text 'Complaint 2'.
        browser.Post(("TextBox1", ids[1]), ("Button4", "Search"));
        Assert.Equal(new[] { ids[1] }, browser.Column("GridView1", 1));
        Assert.Equal(new[] { "Complaint 2" }, browser.Column("GridView1", 2));
    }

    [Fact]
    public void Export_sends_the_cases_as_an_excel_attachment()
    {
        AddCases(1);
        browser.Get("visitormanage2.aspx");
        // LinkButton1 posts back with an empty argument, and the response comes back as a download
        // rather than a page.
        browser.PostEvent("LinkButton1", "");
        var disposition = browser.Response.Content.Headers.ContentDisposition;
        Assert.Equal(("attachment", "selectedrows.xls"), (disposition.DispositionType, disposition.FileName));
        Assert.Contains("id=\"GridView1\"", browser.Html);
        Assert.Contains("Complaint 1", browser.Html);
    }

    [Fact]
    public void Each_row_button_opens_the_case_and_an_unknown_case_returns_to_the_list()
    {
        var id = AddCases(1)[0];
        // Button1 and Button3 both lead to CaseView.aspx and Button2 leads to CaseField.aspx, and
        // all three should show the same case.
        foreach (var (button, page) in new[] { ("Button1", "/CaseView.aspx"), ("Button2", "/CaseField.aspx"), ("Button3", "/CaseView.aspx") })
        {
            browser.Get("visitormanage2.aspx");
            browser.Post(("TextBox1", id), ("Button4", "Search"));
            // Matching on '>' + id + '<' picks the cell whose whole text is the id. An id such as
            // 12 then cannot match a row for 123.
            browser.Post((browser.ButtonInRow("GridView1", ">" + id + "<", button), "View"));
            Assert.Equal(page, browser.Path);
            Assert.Equal(new[] { "complaintid", id, "complaint", "Complaint 1" },
                Regex.Matches(browser.Html, "<td>([^<]*)</td>").Select(m => m.Groups[1].Value));
        }

        browser.Get("CaseView.aspx?complaintid=999999");
        Assert.Equal("/visitormanage2.aspx", browser.Path);
    }
}
