/*
 * Exercises the visitor pages through one Browser per test: visitors are added with the form on
 * visitoradd.aspx, then the dashboard and manage grids and the visitor1 table are checked. Mobile
 * numbers from Browser.Unique tag each test's visitors, so a test can pick out its own rows among
 * any others in the table. Values read back with Browser.Sql serve as the expected results for
 * paging, the record view and sign-out.
 */
using System;
using System.Linq;
using System.Threading;
using Xunit;

public class VisitorTests
{
    readonly Browser browser = new Browser();

    [Fact]
    public void Dashboard_lists_todays_visitors_newest_first_and_links_to_add_and_manage()
    {
        // This row is inserted with a sign-in on a past day, so it must not reach the dashboard,
        // which lists only today's visitors.
        Browser.Sql("INSERT INTO visitor1 (Name, SignIn, Status) VALUES ('Yesterday Visitor', '01/01/2020 00:00:00', 'In')");
        int first = browser.AddVisitor("Dora", Browser.Unique("07"));
        int second = browser.AddVisitor("Eve", Browser.Unique("07"));

        browser.Get("dashboard.aspx");
        // The d/M/yyyy format has no leading zeros on day or month.
        Assert.Equal(DateTime.Today.ToString("d/M/yyyy"), browser.Text("lblCurrentDate"));
        var ids = browser.Column("gvVisitors", 1).Select(int.Parse).ToList();
        Assert.Contains(first, ids);
        Assert.Contains(second, ids);
        // Newest first means the grid's VisitorId column runs in descending order.
        Assert.Equal(ids.OrderByDescending(id => id), ids);
        Assert.DoesNotContain("Yesterday Visitor", browser.Html);

        browser.Post(("Button1", "Add Visitor"));
        Assert.Equal("/visitoradd.aspx", browser.Path);

        browser.Get("dashboard.aspx");
        // The Manage Visitors button posts to visitormanage.aspx rather than to the dashboard
        // form's own action. The test therefore sends the dashboard's hidden fields there
        // directly.
        browser.PostTo("visitormanage.aspx", ("Button2", "Manage Visitors"));
        Assert.NotEmpty(browser.Column("gvVisitors", 1));
    }

    [Fact]
    public void Added_visitor_is_signed_in_on_the_dashboard()
    {
        var mobile = Browser.Unique("07");
        browser.AddVisitor("Fay", mobile);

        browser.Get("dashboard.aspx");
        // The row is located by its unique mobile in column 4, and every other column is read at
        // that same index.
        int row = browser.Column("gvVisitors", 4).IndexOf(mobile);
        Assert.Equal("Fay Visitor", browser.Column("gvVisitors", 2)[row]);
        Assert.Equal("Female", browser.Column("gvVisitors", 3)[row]);
        Assert.Equal("Manager", browser.Column("gvVisitors", 6)[row]);
        Assert.Equal("V2", browser.Column("gvVisitors", 8)[row]);
        Assert.Equal("In", browser.Column("gvVisitors", 13)[row]);
        // Column 10 holds the sign-in time as two-digit hours, minutes and seconds.
        Assert.Matches(@"^\d{2}:\d{2}:\d{2}$", browser.Column("gvVisitors", 10)[row]);
    }

    [Fact]
    public void Sign_out_from_dashboard_and_manage_page_fills_time_out_and_time_spent()
    {
        string onDashboard = Browser.Unique("07"), onManage = Browser.Unique("07");
        int dashboardId = browser.AddVisitor("Gus", onDashboard);
        int manageId = browser.AddVisitor("Hal", onManage);
        Thread.Sleep(1000); // TimeSpend counts whole seconds

        browser.Get("dashboard.aspx");
        // ButtonInRow returns the posted name of the btnOut button in the row holding this mobile
        // number. Posting that name signs out just that visitor.
        browser.Post((browser.ButtonInRow("gvVisitors", onDashboard, "btnOut"), "Sign Out"));
        Assert.Equal("/dashboard.aspx", browser.Path);
        browser.Get("visitormanage.aspx");
        // Searching first puts the visitor on the grid's first page, however many visitors the
        // table already holds.
        browser.Post(("txtSearch", onManage), ("Button4", "Search"));
        browser.Post((browser.ButtonInRow("gvVisitors", onManage, "btnOut"), "Sign Out"));
        Assert.Equal("/visitormanage.aspx", browser.Path);

        foreach (int id in new[] { dashboardId, manageId })
        {
            // mysql runs with -N, so the one result row comes back as tab-separated values in
            // SELECT order.
            var row = Browser.Sql("SELECT Status, TimeOut, TimeSpend FROM visitor1 WHERE VisitorId=" + id).Split('\t');
            Assert.Equal("Out", row[0]);
            Assert.Matches(@"^\d{2}:\d{2}:\d{2}$", row[1]);
            Assert.Matches(@"\d+ seconds", row[2]);
        }
    }

    [Fact]
    public void Manage_page_pages_and_sorts_all_visitors()
    {
        // Eleven extra rows guarantee the manage grid has a second page.
        Browser.Sql("INSERT INTO visitor1 (Name, Status) SELECT 'Paging Visitor', 'In' FROM seq_1_to_11");
        // These are the ids expected on page 2: rows 11 to 20 in ascending VisitorId order.
        var pageTwo = Browser.Sql("SELECT VisitorId FROM visitor1 ORDER BY VisitorId LIMIT 10, 10").Split('\n');

        browser.Get("visitormanage.aspx");
        browser.PostEvent("gvVisitors", "Page$2");
        Assert.Equal(pageTwo, browser.Column("gvVisitors", 1));

        browser.SortTwice("visitormanage.aspx", "gvVisitors", "VisitorId");
    }

    [Fact]
    public void Search_by_mobile_lists_only_that_visitor_and_an_empty_search_changes_nothing()
    {
        var mobile = Browser.Unique("07");
        browser.AddVisitor("Ida", mobile);
        browser.AddVisitor("Jon", Browser.Unique("07"));

        browser.Get("visitormanage.aspx");
        var all = browser.Column("gvVisitors", 1);
        browser.Post(("txtSearch", ""), ("Button4", "Search"));
        Assert.Equal(all, browser.Column("gvVisitors", 1));

        browser.Post(("txtSearch", mobile), ("Button4", "Search"));
        // After the search, column 4 must hold just the one searched mobile number.
        Assert.Equal(new[] { mobile }, browser.Column("gvVisitors", 4));
    }

    [Fact]
    public void View_opens_the_visitor_record_and_back_or_an_unknown_id_returns_to_manage()
    {
        var mobile = Browser.Unique("07");
        int id = browser.AddVisitor("Kim", mobile);
        browser.Get("visitormanage.aspx");
        browser.Post(("txtSearch", mobile), ("Button4", "Search"));

        browser.Post((browser.ButtonInRow("gvVisitors", mobile, "Button3"), "View"));
        Assert.Equal("/visitorRecord.aspx", browser.Path);
        // The labels are listed in the same order as the SELECT columns. Joined with tabs, they
        // must equal mysql's one-line output for the visitor.
        var fields = new[] { "Label94", "Label97", "Label98", "Label99", "Label100", "Label101", "Label105", "Label106", "Label107", "Label108", "Label109", "Label110" };
        Assert.Equal(Browser.Sql("SELECT Status, VisitorCard, Name, Gender, Address, Mobile, MeetWith, Reason, SignIn, TimeIn, TimeOut, TimeSpend FROM visitor1 WHERE VisitorId=" + id),
            string.Join("\t", fields.Select(browser.Text)));
        Assert.Equal("Kim Visitor", browser.Text("Label98"));

        browser.Post(("Button2", "Back"));
        Assert.Equal("/visitormanage.aspx", browser.Path);

        // An id with no visitor row sends the browser back to visitormanage.aspx.
        browser.Get("visitorRecord.aspx?VisitorId=999999");
        Assert.Equal("/visitormanage.aspx", browser.Path);
    }

    [Fact]
    public void Export_sends_each_grid_as_an_excel_attachment()
    {
        browser.AddVisitor("Lou", Browser.Unique("07"));
        foreach (var page in new[] { "dashboard.aspx", "visitormanage.aspx" })
        {
            browser.Get(page);
            // The export postback on each page must return that page's gvVisitors grid as the
            // selectedrows.xls attachment.
            browser.PostEvent("LinkButton1", "");
            var disposition = browser.Response.Content.Headers.ContentDisposition;
            Assert.Equal(("attachment", "selectedrows.xls"), (disposition.DispositionType, disposition.FileName));
            Assert.Contains("id=\"gvVisitors\"", browser.Html);
            Assert.Contains("Lou Visitor", browser.Html);
        }
    }
}
