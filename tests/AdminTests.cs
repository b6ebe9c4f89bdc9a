using Xunit;

namespace tests
{
    [Collection("site")]
    public class AdminTests
    {
        [Fact]
        public void AdministratorManagesTheCache()
        {
            var browser = new Browser();
            browser.LogIn("admin", "secret");
            browser.Get("admin/ManageCach.aspx");
            Assert.Matches(@"\s0\s+<a id=""lbRemoveAll""", browser.Page);
            Assert.Contains("<a id=\"hlRefresh\" href=\"/admin/ManageCach.aspx\">", browser.Page);
            browser.Post("admin/ManageCach.aspx", "__EVENTTARGET", "lbRemoveAll");
            Assert.Contains("id=\"dgCachedItems\"", browser.Page);
            browser.Post("admin/ManageCach.aspx", "__EVENTTARGET", "lbtUpdate");
            Assert.StartsWith("PABkAGkAdgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4AEGKfUvRmsGVEAGUAZgBhAHUAbAB0AC4AaAB0AG0AbAA8AC8AZABpAHYAPgA=", browser.Page);
        }

        [Fact]
        public void GuestGetsNothingFromManageCach()
        {
            var browser = new Browser();
            browser.Get("admin/ManageCach.aspx");
            Assert.Equal("", browser.Page.Trim());
        }

        [Fact]
        public void SupplierRenewalCostsTheMonthlyFeeTimesTheMonths()
        {
            var browser = new Browser();
            browser.LogIn("admin", "secret");
            browser.Get("admin/sjmoney.aspx?id=1");
            Assert.Contains("value=\"30\" name=\"Tbje\"", browser.Page);
            browser.Post("admin/sjmoney.aspx?id=1", "__EVENTTARGET", "dd", "Tbje", "30", "dd", "6");
            Assert.Contains("value=\"180\" name=\"Tbje\"", browser.Page);
            browser.Post("admin/sjmoney.aspx?id=1", "Tbje", "180", "dd", "6", "Button1", "Renew");
            Assert.StartsWith("<script language=//javascript//>parent.location.reload(true);</script>", browser.Page);
            Assert.Equal("1", Db.Scalar("SELECT Isvoid FROM supply WHERE Id = 1"));
            Assert.Equal("6", Db.Scalar("SELECT Czshu FROM supply WHERE Id = 1"));
            Assert.Equal(System.DateTime.Now.AddMonths(6).ToString("yyyy-MM-dd"), Db.Scalar("SELECT Endsj FROM supply WHERE Id = 1").Substring(0, 10));
        }

        [Theory]
        [InlineData(null, "admin/sjmoney.aspx?id=1", "parent.location.href='login.aspx'")]
        [InlineData("admin", "admin/sjmoney.aspx", "window.location.href='bm.aspx'")]
        public void SjmoneySendsAwayAGuestOrAMissingId(string member, string url, string script)
        {
            var browser = new Browser();
            if (member != null)
            {
                browser.LogIn(member, "secret");
            }
            browser.Get(url);
            Assert.Equal("<script language='javascript' defer>" + script + ";</script>", browser.Page);
        }
    }
}
