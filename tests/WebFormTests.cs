/*
 * Checks that WebForm1 and WebForm2 answer a guest with 200 and render a form that posts back to
 * the same page.
 */
using System.Net;
using Xunit;

namespace tests
{
    [Collection("site")]
    public class WebFormTests
    {
        [Theory]
        [InlineData("WebForm1.aspx")]
        [InlineData("WebForm2.aspx")]
        public void EmptyPageOpensWithItsForm(string page)
        {
            var browser = new Browser();
            Assert.Equal(HttpStatusCode.OK, browser.Get(page).StatusCode);
            Assert.Contains("<form method=\"post\" action=\"" + page + "\" id=\"form1\">", browser.Page);
        }
    }
}
