/*
 * Shows three lists for the signed-in member, all drawn from ProductDB.gettgsp. Page_Load loads
 * the system configuration, sends a visitor with no current member to a login URL, and turns away
 * a member whose name matches a fixed value. On the first request it binds mypp, mypps and myppd
 * with the member's ID as a string and a second argument of 0, 1 and 2 respectively. getds is
 * available to markup for fetching getAlltgsp data by a product ID.
 */
using model;
using shujuc;
using System;
using System.Configuration;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using web.Template.moban.Modules;

namespace web.Template.moban
{
    public class Mytg : Page
    {
        public ConfigDetails config = new ConfigDetails();
        protected DataList mypp;
        protected DataList mypps;
        protected DataList myppd;
        protected MemberMenu MemberMenu1;
        public string sql;
        public MemberDetails user = new MemberDetails();

        /// <summary>
        /// Creates a new ProductDB for each call, so using it once per bound item issues one query
        /// per item.
        /// </summary>
        public DataSet getds(int pid)
        {
            return new ProductDB().getAlltgsp(pid);
        }

        public string GetCurrency()
        {
            return new CurrencyDB().GetDefaultCurrencySign();
        }

        public string GetResourceString(string str)
        {
            return WebUtils.GetString(str);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.config = new ConfigDB().GetSystemConfig();
            if (WebUtils.CurrentUser == null)
            {
                // Unlike the other pages' login URLs, nothing is appended after the shop folder
                // setting.
                string datarurl = b.af("TABvAGcAaQBuAC4AYQBzAHAAeAA/AFIAZQB0AHUAcgBuAFUAcgBsAD0ALgAuAC8ALgAuAC8A") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + b.af("");
                this.Response.Redirect(datarurl);
            }
            else
            {
                if (WebUtils.CurrentUser != null)
                {
                    this.user = WebUtils.CurrentUser;
                    // The matching member gets a resource message and redirect script, and none of
                    // the lists are bound.
                    if (WebUtils.CurrentUser.Name == b.af("YQBuAG8AbgB5AG0AbwB1AHMA"))
                    {
                        string str = b.af("");
                        this.Response.Write(this.GetResourceString(b.af("TWVtYmVyTm90bG9naW4=")));
                        this.Response.Write(WebUtils.Redirect(b.af("Li4vLi4v") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + str));
                        return;
                    }
                }
                if (!this.IsPostBack)
                {
                    // Each list uses its own ProductDB instance and query. The three results
                    // differ only in the second argument.
                    this.mypp.DataSource = new ProductDB().gettgsp(WebUtils.CurrentUser.MemberID.ToString(),0);
                    this.mypp.DataBind();
                    this.mypps.DataSource = new ProductDB().gettgsp(WebUtils.CurrentUser.MemberID.ToString(), 1);
                    this.mypps.DataBind();
                    this.myppd.DataSource = new ProductDB().gettgsp(WebUtils.CurrentUser.MemberID.ToString(), 2);
                    this.myppd.DataBind();
                }
            }
        }
    }
}
