/*
 * Registers a staff member under a fresh staff id, then logs in. The right password lands on
 * dashboard.aspx, while a wrong one stays on home.aspx with 'Invalid User' written into the
 * password box.
 */
using Xunit;

public class StaffTests
{
    [Fact]
    public void Registered_staff_logs_in_to_the_dashboard()
    {
        var browser = new Browser();
        var staffId = Browser.Unique("S");
        browser.Register(staffId, "secret");
        Assert.Contains("Registered Successfully", browser.Html);

        browser.Login(staffId, "secret");
        Assert.Equal("/dashboard.aspx", browser.Path);
    }

    [Fact]
    public void Wrong_password_shows_invalid_user()
    {
        var browser = new Browser();
        var staffId = Browser.Unique("S");
        browser.Register(staffId, "secret");

        browser.Login(staffId, "wrong");
        Assert.Equal("/home.aspx", browser.Path);
        Assert.Equal("Invalid User", browser.InputValue("txtPassword"));
    }
}
