/*
 * Lists the signed-in member's advance-payment records in dgList. Page_Load loads the system
 * configuration and redirects a visitor with no current member to a login URL that returns to this
 * page. It then turns away a member whose name matches a fixed value and binds the grid only on
 * the first request. The grid's markup calls getpays, GetCurrency and GetResourceString while
 * binding.
 */
using model;
using shujuc;
using System;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using web.Template.moban.Modules;

namespace web.Template.moban
{
    public class MypayRec : Page
    {
        public ConfigDetails config = new ConfigDetails();
        protected HtmlForm Form1;
        protected DataGrid dgList;
        public MemberDetails user = new MemberDetails();
        protected MemberMenu MemberMenu1;

        private void BindData()
        {
            AdvancePaymentDB bdb = new AdvancePaymentDB();
            // The member's ID and a fixed 1 are passed unchanged to GetPaymentsTablee.
            this.dgList.DataSource = bdb.GetPaymentsTablee(WebUtils.CurrentUser.MemberID, 1);
            this.dgList.DataBind();
        }

        public string GetCurrency()
        {
            return new CurrencyDB().GetDefaultCurrencySign();
        }

        public string GetResourceString(string str)
        {
            return WebUtils.GetString(str);
        }

        /// <summary>
        /// Any failure, such as a non-numeric ID, a missing record or a null result, yields a fixed
        /// fallback instead of an exception. One bad row therefore cannot break the grid binding.
        /// </summary>
        public string getpays(string str)
        {
            string s = string.Empty;
            try
            {
                PaymentDB orders = new PaymentDB();
                PaymentDetails details = orders.GetPaymentDetails(Convert.ToInt32(str));
                s = details.Name;
                return s;
            }
            catch
            {
                s = b.af("");
                return s;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.config = new ConfigDB().GetSystemConfig();
            // Response.Redirect ends the response, so the else branch runs only for a signed-in
            // member.
            if (WebUtils.CurrentUser == null)
            {
                string datarurl = b.af("TABvAGcAaQBuAC4AYQBzAHAAeAA/AFIAZQB0AHUAcgBuAFUAcgBsAD0ALgAuAC8ALgAuAC8A") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + b.af("TQB5AHAAYQB5AFIAZQBjAC4AYQBzAHAAeAA=");
                this.Response.Redirect(datarurl);
            }
            else
            {
                if (WebUtils.CurrentUser != null)
                {
                    this.user = WebUtils.CurrentUser;
                    // The matching member sees a resource message and a redirect script, and the
                    // grid is never bound.
                    if (WebUtils.CurrentUser.Name == b.af("YQBuAG8AbgB5AG0AbwB1AHMA"))
                    {
                        string str = b.af("");
                        this.Response.Write(this.GetResourceString(b.af("TWVtYmVyTm90bG9naW4=")));
                        this.Response.Write(WebUtils.Redirect(b.af("Li4vLi4v") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + str));
                        return;
                    }
                }
                // Binding only on the first request lets postbacks reuse the grid's view state.
                if (!this.IsPostBack)
                {
                    this.BindData();
                }
            }
        }
    }
}
