/*
 * Checks the admin statistics page end to end. It seeds the settings through ConfigDB, reads them
 * back through the page, saves new ones by postback and then clears them. Saving also regenerates
 * static pages under 001_web/src/html, which must then contain the new tracking code.
 */
using System.IO;
using shujuc;
using Xunit;

namespace tests
{
    [Collection("site")]
    public class StatisticsTests
    {
        [Fact]
        public void AdministratorSavesAndClearsTheStatisticsSettings()
        {
            // Seeds known values so that the first page load shows them.
            new ConfigDB().UpdateConfig(1, "", "<script>old()</script>", "http://stats.test/old");
            var browser = new Browser();
            browser.LogIn("admin", "secret");
            browser.Get("admin/Statistics.aspx");
            // The textarea shows the saved code HTML-encoded, not as live script.
            Assert.Contains("&lt;script&gt;old()&lt;/script&gt;</textarea>", browser.Page);
            Assert.Contains("value=\"http://stats.test/old\" name=\"txtLoginLine\"", browser.Page);

            // The URL is sent with surrounding spaces, and the reload below shows it stored
            // trimmed.
            browser.Post("admin/Statistics.aspx", "txtCode", "<script>track(1)</script>", "txtLoginLine", " http://stats.test/login ", "btnSave", "Save");
            // A successful save answers with a script alert instead of the form.
            Assert.StartsWith("<script language='javascript'>alert(", browser.Page);
            browser.Get("admin/Statistics.aspx");
            Assert.Contains("&lt;script&gt;track(1)&lt;/script&gt;</textarea>", browser.Page);
            Assert.Contains("value=\"http://stats.test/login\" name=\"txtLoginLine\"", browser.Page);
            // Saving rewrote the static home and popular products pages, with the new code
            // embedded.
            string page = File.ReadAllText(Path.Combine(SiteFixture.Root, "001_web", "src", "html", "index.html"));
            Assert.Contains("<title>Shop</title>", page);
            Assert.Contains("<script>track(1)</script>", page);
            page = File.ReadAllText(Path.Combine(SiteFixture.Root, "001_web", "src", "html", "popularpro.html"));
            Assert.Contains("<ul><li>Green tea CNY125.00</li></ul>", page);
            Assert.Contains("<script>track(1)</script>", page);

            // Clear empties all three settings even though non-empty values are posted.
            browser.Post("admin/Statistics.aspx", "txtCode", "<script>track(1)</script>", "txtLoginLine", "http://stats.test/login", "btnCancel", "Clear");
            model.ConfigDetails config = new ConfigDB().GetSystemConfig();
            Assert.Equal("", config.StatsCode);
            Assert.Equal("", config.StatsLoginUrl);
            Assert.Equal("", config.StatsToolName);
        }

        [Fact]
        public void GuestGetsNothingFromStatistics()
        {
            var browser = new Browser();
            browser.Get("admin/Statistics.aspx");
            // A guest receives an empty body, not a redirect or the form.
            Assert.Equal("", browser.Page);
        }
    }
}
