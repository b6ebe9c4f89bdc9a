/*
 * Admin page that lists the entries in the ASP.NET application cache and lets a user who passes
 * the admin checks remove one entry or clear them all. Page_Load first checks for a current user
 * and then the admin's Power string, ending the response early if either check fails. It then
 * dumps every cache key and value into Label1 and, on the first request, binds the grid. Bind and
 * ClearAll share IsNotSysItem, so keys starting with either of two reserved prefixes are never
 * listed or removed. Each removal path ends by calling Bind, so the grid and count show the cache
 * as it is after the removal.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.IO;
using System.Collections.Generic;
using shujuc;

namespace web.admin
{
    public class ManageCach : System.Web.UI.Page
    {
        public ManageCach() {}
        static ManageCach() => b.ag();
         /// <summary>
         /// Walks the cache and builds one CachedItem per listed entry. Entries that implement
         /// IList also record their element count, so a cached list of 3 rows shows 3 while a
         /// string shows 0. One further key is left out besides the reserved prefixes. An exception
         /// while reading an entry skips only that entry.
         /// </summary>
         private void Bind()
        {
            ArrayList al = new ArrayList();
            IDictionaryEnumerator enu = Cache.GetEnumerator();
            while (enu.MoveNext())
            {
                try
                {
                    if (IsNotSysItem(enu.Key.ToString()))
                    {
                        IList iList = enu.Value as IList;
                        if (enu.Key.ToString() != b.af("TABpAGMAZQBuAHMAZQBzAA=="))
                        {
                            if (iList != null)
                            {
                                al.Add(new CachedItem(enu.Key.ToString(), enu.Value.GetType().ToString(), iList.Count));
                            }
                            else
                            {
                                al.Add(new CachedItem(enu.Key.ToString(), enu.Value.GetType().ToString()));
                            }
                        }
                    }
                }
                catch { }
            }
            // The count covers listed entries only, not the whole cache, because filtered keys are
            // not added to al.
            litCount.Text = al.Count.ToString();
           dgCachedItems.DataSource = al;
            dgCachedItems.DataBind();
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit so the Load handler and the control event
        /// handlers are attached before the page raises those events.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///  Initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.lbRemoveAll.Click += new EventHandler(lbRemoveAll_Click);
            this.dgCachedItems.ItemCreated += new DataGridItemEventHandler(dgCachedItems_ItemCreated);
           this.dgCachedItems.ItemCommand += new DataGridCommandEventHandler(dgCachedItems_ItemCommand);

            lbtUpdate.Click += new EventHandler(lbtUpdate_Click);
            lbtUpdateList.Click += new EventHandler(lbtUpdateList_Click);
            lbtUpdateNews.Click += new EventHandler(lbtUpdateNews_Click);
            lbtUpdatePrice.Click += new EventHandler(lbtUpdatePrice_Click);
            lbtUpdateSearch.Click += new EventHandler(lbtUpdateSearch_Click);

            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Removes the cache entry whose key is the text of the row's Literal, if the row has one,
        /// then rebinds so the grid reflects the change.
        /// </summary>
        private void dgCachedItems_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            Literal litItemID = (Literal)e.Item.FindControl(b.af(""));
            if (litItemID != null)
            {
                Cache.Remove(litItemID.Text);
            }
            Bind();
        }

        /// <summary>
        /// Fills the Literal in each data row with a 1-based row number: ItemIndex 0 gives "1" and
        /// ItemIndex 4 gives "5". Header, footer and separator rows are skipped.
        /// </summary>
        private void dgCachedItems_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Literal litItemID = (Literal)e.Item.FindControl(b.af(""));
                litItemID.Text = (e.Item.ItemIndex + 1).ToString();
            }
        }

        /// <summary>
        /// Returns false when the key begins with either reserved prefix, ignoring case. Only the
        /// first 7 or 6 characters are compared, so any longer key with that beginning counts as a
        /// system item, while a key shorter than the prefix cannot match it.
        /// </summary>
        private bool IsNotSysItem(string key)
        {
            return string.Compare(key, 0, b.af("SQBTAEEAUABJAFcAbwA="), 0, 7, true) != 0
                && string.Compare(key, 0, b.af(""), 0, 6, true) != 0;
        }

        public void lbRemoveAll_Click(object sender, EventArgs e)
        {
            ClearAll();
        }

        /// <summary>
        /// Each update button clears the cache the same way as Remove All and then writes its own
        /// fixed HTML fragment straight into the response.
        /// </summary>
        private void lbtUpdate_Click(object source, System.EventArgs e)
        {
            ClearAll();
            Response.Write(b.af("PABkAGkAdgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4AEGKfUvRmsGVEAGUAZgBhAHUAbAB0AC4AaAB0AG0AbAA8AC8AZABpAHYAPgA="));
        }

        private void lbtUpdateList_Click(object source, System.EventArgs e)
        {
            ClearAll();
            Response.Write(b.af("PABkAGkAdgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4AEGKfUvRmsGVMAGkAcwB0AC4AYQBzAHAAeAA8AC8AZABpAHYAPgA="));
        }

        private void lbtUpdateNews_Click(object source, System.EventArgs e)
        {
            ClearAll();
            Response.Write(b.af("PABkAGkAdgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4AEGKfUvRmsGVOAGUAdwBzAEkAbgBkAGUAeAAuAGEAcwBwAHgAPAAvAGQAaQB2AD4A"));
        }

        private void lbtUpdatePrice_Click(object source, System.EventArgs e)
        {
            ClearAll();
            Response.Write(b.af("PABkAGkAdgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4AEGKfUvRmsGVQAHIAaQBjAGUASQBuAGYAbwAuAGEAcwBwAHgAPAAvAGQAaQB2AD4A"));
        }

        private void lbtUpdateSearch_Click(object source, System.EventArgs e)
        {
            ClearAll();
            Response.Write(b.af("PABkAGkAdgAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByAD4AEGKfUvRmsGVTAGUAYQByAGMAaAAuAGEAcwBwAHgAPAAvAGQAaQB2AD4A"));
        }

        /// <summary>
        /// Row model for the grid. Count is stored as text and can be set only through a
        /// constructor: the two-argument form passes 0, and the parameterless form leaves all three
        /// fields null.
        /// </summary>
        public class CachedItem
        {
            string _key, _type, _count;
            public CachedItem() { }
            public CachedItem(string key, string type)
                : this(key, type, 0)
            { }
            public CachedItem(string key, string type, int count)
            {
                CacheKey = key;
                CacheType = type;
               _count = count.ToString();
            }
            static CachedItem() => b.ag();
            public string CacheKey { get => _key; set => _key = value; }
            public string CacheType { get => _type; set => _type = value; }
            public string Count { get => _count; }
        }

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.LinkButton lbRemoveAll;
        protected System.Web.UI.WebControls.HyperLink hlRefresh;
        protected System.Web.UI.WebControls.Literal litCount;
        protected System.Web.UI.WebControls.DataGrid dgCachedItems;
        protected System.Web.UI.WebControls.LinkButton lbtUpdate;
        protected System.Web.UI.WebControls.LinkButton lbtUpdateList;
        protected System.Web.UI.WebControls.LinkButton lbtUpdateNews;
        protected System.Web.UI.WebControls.LinkButton lbtUpdatePrice;
        protected System.Web.UI.WebControls.LinkButton lbtUpdateSearch;

        protected System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// Without a current user the page writes a response and ends. An admin whose Power string
        /// lacks the required marker gets a message and a redirect script before the response ends.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            if (WebUtils.CurrentUser == null)
            {
                HttpContext.Current.Response.Write(b.af(""));
                HttpContext.Current.Response.End();
                return;
            }
            AdminDB admindb = new AdminDB();
           if (admindb.GetAdminDetailsFromMemberID(WebUtils.CurrentUser.MemberID).Power.IndexOf(b.af("")) < 0)
            {
               Response.Write(WebUtils.ShowMsg(b.af("")));
                Response.Write(WebUtils.Redirect(b.af("")));
                Response.End();
                return;
           }
            // This dump runs on every request, postbacks included, and appends to Label1. It lists
            // every cache entry, reserved ones included, and skips any entry whose Key or Value
            // ToString throws.
            IDictionaryEnumerator enu = Cache.GetEnumerator();
            while (enu.MoveNext())
            {
                try
                {
                    Label1.Text += enu.Key.ToString() + b.af("LQAtAC0ALQAtAA==") + enu.Value.ToString() + b.af("PABiAHIAPgA=");
                }
                catch { }
            }
            // On postbacks the event handlers call Bind themselves after changing the cache, so
            // binding here is limited to the first request.
            if (!IsPostBack)
            {
                // The refresh link points back to the exact requested URL, query string included.
                hlRefresh.NavigateUrl = Request.RawUrl;
                Bind();
            }

        }
        /// <summary>
        /// Removes every non-reserved cache entry, ignoring errors entry by entry. It then writes
        /// the current time as a length-prefixed string to a file under the application base
        /// directory, with part of the path taken from an app setting. A failure to write the file
        /// is ignored, and Bind runs afterwards in both cases.
        /// </summary>
        private void ClearAll()
        {
            IDictionaryEnumerator enu = Cache.GetEnumerator();
            while (enu.MoveNext())
            {
                try
                {
                    if (IsNotSysItem(enu.Key.ToString()))
                    {
                        Cache.Remove(enu.Key.ToString());
                    }
                }
                catch { }
            }
            try
            {
                // OpenOrCreate creates the file if it is absent and otherwise opens the existing
                // file, writing from its start.
                FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + System.Configuration.ConfigurationManager.AppSettings[b.af("")] + b.af(""), FileMode.OpenOrCreate, FileAccess.Write);
                BinaryWriter BW = new BinaryWriter(fs);
                BW.Write(System.DateTime.Now.ToString());
                BW.Close();
                fs.Close();
            }
            catch { }
           Bind();
        }
    }
}
