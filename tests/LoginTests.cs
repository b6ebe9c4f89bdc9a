using Xunit;

namespace tests
{
    [Collection("site")]
    public class LoginTests
    {
        [Fact]
        public void MemberLogsInAndViewPriceAppliesTheGroupDiscount()
        {
            var browser = new Browser();
            browser.LogIn("alice", "secret");
            browser.Get("ViewPrice.aspx?Id=1");
            Assert.Equal("￥100.00¤CNY", browser.Page.Trim());
        }

        [Theory]
        [InlineData("alice", "wrong", "Wrong name or password.")]
        [InlineData("", "secret", "Please enter your name.")]
        public void LoginIsRefused(string name, string password, string message)
        {
            var browser = new Browser();
            browser.LogIn(name, password);
            Assert.Contains("<span id=\"Login1_lblMessage\">" + message + "</span>", browser.Page);
            browser.Get("ViewPrice.aspx?Id=1");
            Assert.Equal(" CNY", browser.Page.TrimEnd());
        }

        [Fact]
        public void ViewPriceWithoutAProductIdGivesTheBarePrice()
        {
            var browser = new Browser();
            Assert.Equal(System.Net.HttpStatusCode.OK, browser.Get("ViewPrice.aspx").StatusCode);
            Assert.Equal("￥¤CNY", browser.Page.Trim());
        }

        [Fact]
        public void ViewPriceGivesTheMemberPriceWhenIshyckIs0()
        {
            Db.Execute("UPDATE Config SET Ishyck = 0 WHERE ConfigID = 1");
            try
            {
                var browser = new Browser();
                browser.Get("ViewPrice.aspx?Id=1");
                Assert.Equal("￥125.00CNY", browser.Page.Trim());
            }
            finally
            {
                Db.Execute("UPDATE Config SET Ishyck = 1 WHERE ConfigID = 1");
            }
        }
    }
}
