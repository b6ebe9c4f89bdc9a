/*
 * Shows the signed-in member's orders in a grid and supplies the formatting helpers that the
 * grid's markup calls while it binds. Page_Load runs in a fixed order: it loads the system
 * configuration into config, sends a visitor with no current member to a login URL when an app
 * setting requires that, turns away a member whose name matches a fixed value, and binds the grid
 * only on the first request. BindData lists the current member's orders, optionally narrowed by a
 * query-string value. BindDataByOrderNo looks orders up by that value alone and needs no member.
 * The public Get* helpers each build a new DB object and query on every call, so a grid with many
 * rows makes one query per row per helper.
 */
namespace web.Template.moban
{
    using model;
    using shujuc;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.OleDb;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using web.Template.moban.Modules;

    public class MyOrders : Page
    {
        /// <summary>
        /// Replaced in Page_Load before anything reads it; the initial instance only avoids a null
        /// reference.
        /// </summary>
        public ConfigDetails config = new ConfigDetails();
        protected HtmlForm Form1;
        protected Button Btc;
        protected DataGrid dgOrderList;
        /// <summary>
        /// Holds WebUtils.CurrentUser once Page_Load finds one; otherwise it stays a fresh, empty
        /// MemberDetails.
        /// </summary>
        public MemberDetails user = new MemberDetails();
        protected MemberMenu MemberMenu1;
        protected TextBox Tddh;

        protected void Btc_Click(object sender, EventArgs e)
        {
            // The search box text is appended directly to a fixed string, so an empty box still
            // redirects, with nothing after that prefix.
            base.Response.Redirect(b.af("LgAuAC8ALgAuAC8ATQB5AG8AcgBkAGUAcgBzAC4AYQBzAHAAeAA/AE8AcgBkAGUAcgBOAG8APQA=") + this.Tddh.Text);
        }

        private void BindData()
        {
            OrderDB bdb = new OrderDB();
            // WebUtils.CurrentUser must be non-null here. With no member, reading MemberID throws
            // NullReferenceException, which Page_Load's catch then rethrows because there is still
            // no member.
            DataTable orderstable = bdb.GetOrdersTable(WebUtils.CurrentUser.MemberID);
            // Any value under this key, including an empty one, replaces the unfiltered result
            // with the member's orders filtered by that value.
            if (base.Request.QueryString[b.af("TwByAGQAZQByAE4AbwA=")] != null)
            {
                orderstable = bdb.GetOrdersTable(WebUtils.CurrentUser.MemberID, base.Request.QueryString[b.af("TwByAGQAZQByAE4AbwA=")]);
            }
            this.dgOrderList.DataSource = orderstable;
            this.dgOrderList.DataBind();
        }

        private void BindDataByOrderNo()
        {
            OrderDB bdb = new OrderDB();
            DataTable orderstable = new DataTable();
            // A missing or whitespace-only value skips the query, so the grid binds an empty table
            // and shows no rows.
            if ((base.Request.QueryString[b.af("TwByAGQAZQByAE4AbwA=")] != null) && (base.Request.QueryString[b.af("TwByAGQAZQByAE4AbwA=")].Trim() != ""))
            {
                orderstable = bdb.GetOrdersTable(base.Request.QueryString[b.af("TwByAGQAZQByAE4AbwA=")]);
            }
            this.dgOrderList.DataSource = orderstable;
            this.dgOrderList.DataBind();
            // The row attributes are added after DataBind because Items is only filled by binding.
            for (int i = 0; i < this.dgOrderList.Items.Count; i++)
            {
                this.dgOrderList.Items[i].Attributes.Add(b.af("bwBuAE0AbwB1AHMAZQBPAHYAZQByAA=="), b.af("ZG9jdW1lbnQuYWxsLmJ1dHRvbjEuc3JjPSdpbWdzL2J1dHRvbl9zaG9wLmdpZic="));
                this.dgOrderList.Items[i].Attributes.Add(b.af("bwBuAE0AbwB1AHMAZQBPAHUAdAA="), b.af("ZG9jdW1lbnQuYWxsLmJ1dHRvbjEuc3JjPSdpbWdzL2J1dHRvbl9zaG9wMS5naWYn"));
            }
        }

        public string GetCurrency()
        {
            return new CurrencyDB().GetDefaultCurrencySign();
        }

        /// <summary>
        /// Builds an HTML fragment with one entry per row the reader returns. Column 1 is used as
        /// an order ID, which is looked up to get its order number, and column 3 supplies the
        /// displayed text. If any step throws, including a non-numeric ID, the whole fragment is
        /// discarded and an empty string is returned.
        /// </summary>
        public string GetFeedback()
        {
            System.Data.SqlClient.SqlDataReader reader = null;
            try
            {
                string rv = b.af("PAB0AGEAYgBsAGUAPgA=");
                reader = new OrderReviewDB().GetOrderReviewsReply(WebUtils.CurrentUser.MemberID);
                while (reader.Read())
                {
                    string ordid = reader[1].ToString();
                    string mydd = new OrderDB().GetOrderNo(Convert.ToInt32(ordid)).ToString();
                    rv = rv + b.af("PAB0AHIAPgA8AHQAZAA+AMslPABhACAAaAByAGUAZgA9ACcATwByAGQAZQByAEYAZQBlAGQAYgBhAGMAawAuAGEAcwBwAHgAPwBPAHIAZABlAHIASQBEAD0A") + reader[1].ToString() + b.af("Jz4=") + reader[3].ToString() + b.af("IAAoAA==") + this.GetResourceString(b.af("TwByAGQAZQByAE4AbwA=")) + b.af("OgA=") + mydd + b.af("KQ==");
                }
                // The success path closes the reader here; the catch closes it on failure, so the
                // reader is closed on both paths.
                reader.Close();
                return (rv + b.af("PGJyPg==") + this.GetResourceString(b.af("TQBvAHIAZQA=")) + b.af("PGJyPg=="));
            }
            catch
            {
                if (reader != null) reader.Close();
                return "";
            }
        }

        /// <summary>
        /// An empty or whitespace-only value falls back to defaultCss. A null cssMember throws from
        /// Trim instead.
        /// </summary>
        public string GetFrameCss(string cssMember, string defaultCss)
        {
            if (cssMember.Trim() == "")
            {
                return defaultCss;
            }
            return cssMember;
        }

        /// <summary>
        /// A whitespace-only picture value is treated as no picture.
        /// </summary>
        public string GetItemPic(string picMember, string title)
        {
            if (picMember.Trim() != "")
            {
                return (b.af("") + picMember + b.af("IABiAG8AcgBkAGUAcgA9ADAAIABhAGwAdAA9AA==") + title + b.af("PgA="));
            }
            return b.af("");
        }

        /// <summary>
        /// Subtracts the advance and dxd from the total, for example "100.00", "20.00" and "5.00"
        /// give 75.00, before formatting. Parsing uses the current culture, and any non-numeric
        /// argument throws FormatException to the caller.
        /// </summary>
        public string GetPay(string total, string advance, string dxd)
        {
            return string.Format(b.af(""), decimal.Parse(total) - decimal.Parse(advance) - decimal.Parse(dxd));
        }

        /// <summary>
        /// int.Parse throws on a non-numeric ID. No exception is caught here.
        /// </summary>
        public string GetPaymentName(string paymentID)
        {
            return new PaymentDB().GetPaymentDetails(int.Parse(paymentID)).Name;
        }

        public string GetResourceString(string str)
        {
            return WebUtils.GetString(str);
        }

        public string GetShippingName(string shippingID)
        {
            return new ShippingDB().GetShippingDetails(int.Parse(shippingID)).Name;
        }

        /// <summary>
        /// Appends four segments in order: confirmed, paid, shipped, finished. Each segment picks
        /// one of two resource strings. A PayStatus or ShippingStatus of zero or below counts as
        /// not done, so PayStatus 2 shows as paid.
        /// </summary>
        public string GetStatus(string orderID)
        {
            OrderDetails details = new OrderDB().GetOrderDetails(int.Parse(orderID));
            string s = "";
            s = s + (details.IsConfirmed ? (b.af("") + this.GetResourceString(b.af("TwByAGQAZQByAEMAbwBuAGYAaQByAG0AZQBkAA==")) + b.af("XQA8AC8AZgBvAG4AdAA+AA==")) : (b.af("WwA=") + this.GetResourceString(b.af("TwByAGQAZQByAE4AbwB0AEMAbwBuAGYAaQByAG0AZQBkAA==")) + b.af("XQA=")));
            s = s + ((details.PayStatus > 0) ? (b.af("") + this.GetResourceString(b.af("TwByAGQAZQByAFAAYQB5AGUAZAA=")) + b.af("XQA8AC8AZgBvAG4AdAA+AA==")) : (b.af("WwA=") + this.GetResourceString(b.af("TwByAGQAZQByAE4AbwB0AFAAYQB5AGUAZAA=")) + b.af("XQA=")));
            s = s + (details.ShippingStatus > 0 ? (b.af("") + this.GetResourceString(b.af("TwByAGQAZQByAFMAaABpAHAAcABlAGQA")) + b.af("XQA8AC8AZgBvAG4AdAA+AA==")) : (b.af("WwA=") + this.GetResourceString(b.af("TwByAGQAZQByAE4AbwB0AFMAaABpAHAAcABlAGQA")) + b.af("XQA=")));
            s = s + (details.IsFinished ? (b.af("") + this.GetResourceString(b.af("TwByAGQAZQByAEYAaQBuAGkAcwBoAGUAZAA=")) + b.af("XQA8AC8AZgBvAG4AdAA+AA==")) : (b.af("WwA=") + this.GetResourceString(b.af("TwByAGQAZQByAE4AbwB0AEYAaQBuAGkAcwBoAGUAZAA=")) + b.af("XQA=")));
            // Cancellation overrides all four segments: s is replaced rather than appended to.
            if (details.IsCancelled)
            {
                s = b.af("") + this.GetResourceString(b.af("TwByAGQAZQByAEMAYQBuAGMAZQBsAGwAZQBkAA==")) + b.af("PGJyPg==");
            }
            return s;
        }

        /// <summary>
        /// Differs from GetItemPic only in the fallback, which wraps the title in fixed text
        /// instead of returning the bare empty result.
        /// </summary>
        public string GetTitlePic(string picMember, string title)
        {
            if (picMember.Trim() != "")
            {
                return (b.af("") + picMember + b.af("IABiAG8AcgBkAGUAcgA9ADAAIABhAGwAdAA9AA==") + title + b.af("PgA="));
            }
            return (b.af("PABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdAB0AD4A") + title + b.af("PC9zcGFuPg=="));
        }

        /// <summary>
        /// Page_Load runs only because it is attached to Load here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new EventHandler(this.Page_Load);
        }

        protected override void OnInit(EventArgs e)
        {
            // The handler is attached before base.OnInit, so it is in place before the Load phase
            // begins.
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            this.config = new ConfigDB().GetSystemConfig();
            string loginUrl;
            try
            {
                // If the app setting is missing, ToString throws. The catch then applies the same
                // login redirect whenever there is no current member.
                if ((ConfigurationManager.AppSettings[b.af("TwByAGQAZQByAEIAeQBNAGUAbQBiAGUAcgA=")].ToString() == b.af("MQA=")) && (WebUtils.CurrentUser == null))
                {
                    loginUrl = b.af("TABvAGcAaQBuAC4AYQBzAHAAeAA/AFIAZQB0AHUAcgBuAFUAcgBsAD0ALgAuAC8ALgAuAC8A") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + b.af("TQB5AE8AcgBkAGUAcgBzAC4AYQBzAHAAeAA=");
                    // A non-empty config.html is used both before the login address and as the
                    // ending of the return page.
                    if ((this.config.html != "") && (this.config.html != null))
                    {
                        loginUrl = b.af("") + this.config.html + b.af("PwBSAGUAdAB1AHIAbgBVAHIAbAA9AC4ALgAvAC4ALgAvAA==") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + b.af("TQB5AE8AcgBkAGUAcgBzAC4A") + this.config.html;
                    }
                    base.Response.Redirect(loginUrl);
                    return;
                }
            }
            catch
            {
                if (WebUtils.CurrentUser == null)
                {
                    loginUrl = b.af("TABvAGcAaQBuAC4AYQBzAHAAeAA/AFIAZQB0AHUAcgBuAFUAcgBsAD0ALgAuAC8ALgAuAC8A") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + b.af("TQB5AE8AcgBkAGUAcgBzAC4AYQBzAHAAeAA=");
                    if (this.config.html != "")
                    {
                        loginUrl = b.af("") + this.config.html + b.af("PwBSAGUAdAB1AHIAbgBVAHIAbAA9AC4ALgAvAC4ALgAvAA==") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + b.af("TQB5AE8AcgBkAGUAcgBzAC4A") + this.config.html;
                    }
                    base.Response.Redirect(loginUrl);
                    return;
                }
            }
            if (WebUtils.CurrentUser != null)
            {
                this.user = WebUtils.CurrentUser;
                // The matching member gets a resource message and the output of WebUtils.Redirect,
                // and the page stops before any binding.
                if (WebUtils.CurrentUser.Name == b.af("YQBuAG8AbgB5AG0AbwB1AHMA"))
                {
                    string datarurl = b.af("");
                    if (this.config.html != "")
                    {
                        datarurl = b.af("aQBuAGQAZQB4AC4A") + this.config.html;
                    }
                    base.Response.Write(this.GetResourceString(b.af("TWVtYmVyTm90bG9naW4=")));
                    base.Response.Write(WebUtils.Redirect(b.af("Li4vLi4v") + ConfigurationManager.AppSettings[b.af("UwBoAG8AcABGAG8AbABkAGUAcgA=")] + datarurl));
                    return;
                }
            }
            // Binding happens only on the first request, so postbacks keep the grid rows from view
            // state.
            if (!this.IsPostBack)
            {
                try
                {
                    // A setting of "1" or a signed-in member lists the member's orders. Otherwise,
                    // orders are looked up by query-string value without a member.
                    if (ConfigurationManager.AppSettings[b.af("TwByAGQAZQByAEIAeQBNAGUAbQBiAGUAcgA=")].ToString() == b.af("MQA="))
                    {
                        this.BindData();
                    }
                    else if (WebUtils.CurrentUser != null)
                    {
                        this.BindData();
                    }
                    else
                    {
                        this.BindDataByOrderNo();
                    }
                }
                catch
                {
                    // Errors with no member propagate; with a member, the page falls back to the
                    // member's unfiltered or query-filtered list.
                    if (WebUtils.CurrentUser == null) throw;
                    this.BindData();
                }
            }
        }
    }
}
