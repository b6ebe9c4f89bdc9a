/*
 * Drives the member pages through a logged-in Browser against the site that the shared "site"
 * collection fixture starts, and queries the order data layer directly. Each page test logs in,
 * fetches a page under Template/moban and looks for exact table-row HTML. Any change to column
 * order, currency or date formatting in those pages breaks these assertions. Guests are checked to
 * receive a redirect instead of a page.
 */
using System.Net;
using shujuc;
using Xunit;

namespace tests
{
    [Collection("site")]
    public class MemberPageTests
    {
        /// <summary>
        /// Each call makes a new cookie container holding its own login session, so tests never
        /// share a session.
        /// </summary>
        static Browser Alice()
        {
            var browser = new Browser();
            browser.LogIn("alice", "secret");
            return browser;
        }

        [Fact]
        public void MyOrdersListsTheMembersOrdersWithPaymentAndShipping()
        {
            var browser = Alice();
            browser.Get("Template/moban/MyOrders.aspx");
            Assert.Contains("<td>A1001</td><td>11/02/2026 10:00:00</td><td>CNY125.00</td><td></td><td>Bank transfer</td><td>Courier</td>", browser.Page);
            Assert.Contains("<td>A1002</td><td>11/05/2026 12:30:00</td><td>CNY80.00</td><td></td><td>Cash on delivery</td><td>Post</td>", browser.Page);
            // The search test below shows that this order number belongs to member 2, so its
            // absence proves the list is limited to the logged-in member.
            Assert.DoesNotContain("B2001", browser.Page);
            Assert.Contains("It ships on Monday.", browser.Page);
        }

        [Fact]
        public void OrderNumberSearchNarrowsTheOrders()
        {
            // The int overload takes a member id, and the extra string narrows the result by order
            // number. A number belonging to another member gives zero rows, not that member's
            // order.
            Assert.Equal(2, new OrderDB().GetOrdersTable(1).Rows.Count);
            Assert.Equal("A1002", new OrderDB().GetOrdersTable(1, "A1002").Rows[0]["OrderNo"]);
            Assert.Equal(1, new OrderDB().GetOrdersTable(1, "A1002").Rows.Count);
            Assert.Equal(0, new OrderDB().GetOrdersTable(1, "B2001").Rows.Count);
            // The string-only overload looks up by order number without a member filter, which is
            // how the owner of B2001 is shown.
            Assert.Equal(2, (int)new OrderDB().GetOrdersTable("B2001").Rows[0]["MemberID"]);
        }

        [Fact]
        public void MypayRecListsTheMembersAdvancePaymentsOfItsKind()
        {
            var browser = Alice();
            browser.Get("Template/moban/MypayRec.aspx");
            Assert.Contains("<td>11/01/2026 08:00:00</td><td>CNY200.00</td><td>Bank transfer</td><td>Top-up</td>", browser.Page);
            // Records of the other kind and another member's top-up must stay out of the list.
            Assert.DoesNotContain("Spent", browser.Page);
            Assert.DoesNotContain("Top-up of bob", browser.Page);
        }

        [Fact]
        public void MytgListsTheGroupBuysUnderTheirState()
        {
            var browser = Alice();
            browser.Get("Template/moban/Mytg.aspx");
            // Runs of whitespace collapse to one space, so the nested repeater markup matches
            // whatever its indentation and line breaks.
            string page = System.Text.RegularExpressions.Regex.Replace(browser.Page, @"\s+", " ");
            // mypp, mypps and myppd each list group buys in a different state. The inner table
            // under a product lists the participants with their quantities.
            Assert.Contains("<table id=\"mypp\" cellspacing=\"0\" style=\"border-collapse:collapse;\"> <tr> <td>Green tea CNY125.00 x2 <table id=\"mypp_ctl00_all_0\" cellspacing=\"0\" style=\"border-collapse:collapse;\"> <tr> <td>alice x2</td> </tr><tr> <td>bob x5</td>", page);
            Assert.Contains("<table id=\"mypps\" cellspacing=\"0\" style=\"border-collapse:collapse;\"> <tr> <td>Black tea CNY80.00 x1", page);
            Assert.Contains("<table id=\"myppd\" cellspacing=\"0\" style=\"border-collapse:collapse;\"> <tr> <td>White tea CNY60.00 x3", page);
        }

        [Theory]
        [InlineData("MyOrders.aspx")]
        [InlineData("MypayRec.aspx")]
        [InlineData("Mytg.aspx")]
        public void GuestIsRedirected(string page)
        {
            var browser = new Browser();
            // Browser does not follow redirects, so the 302 itself is seen rather than the page it
            // points to.
            Assert.Equal(HttpStatusCode.Found, browser.Get("Template/moban/" + page).StatusCode);
        }
    }
}
