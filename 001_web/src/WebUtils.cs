using System;
using System.Web;
using model;
using shujuc;

namespace web
{
    /// <summary>
    /// Helpers that the pages call.
    /// </summary>
    public class WebUtils
    {
        /// <summary>
        /// The session key under which the Login control keeps the logged-in member's id.
        /// </summary>
        public const string MemberSessionKey = "MemberID";

        /// <summary>
        /// The logged-in member, or null when nobody is logged in.
        /// </summary>
        public static MemberDetails CurrentUser
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null || context.Session == null || context.Session[MemberSessionKey] == null)
                {
                    return null;
                }
                return new MemberDB().GetMemberDetails((int)context.Session[MemberSessionKey]);
            }
        }

        /// <summary>
        /// The pages' text lookup. Every key that the pages pass is hidden, so no resource can
        /// hold it: the key itself is handed back.
        /// </summary>
        public static string GetString(string key)
        {
            return key;
        }

        /// <summary>
        /// The script that shows a message box.
        /// </summary>
        public static string ShowMsg(string message)
        {
            return "<script language='javascript'>alert('" + message.Replace("\\", "\\\\").Replace("'", "\\'") + "');</script>";
        }

        /// <summary>
        /// The script that sends the browser to another address.
        /// </summary>
        public static string Redirect(string url)
        {
            return "<script language='javascript'>window.location.href='" + url.Replace("'", "\\'") + "';</script>";
        }
   
        /// <summary>
        /// The text cut to at most length characters, with "..." where it was cut.
        /// </summary>
        public static string CutString1(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(0, length) + "...";
        }

        /// <summary>
        /// 货币符号: the default currency's sign.
        /// </summary>
        public static string gethb()
        {
            return new CurrencyDB().GetDefaultCurrencySign();
        }

        /// <summary>
        /// The content of an advertisement slot while it is open, else "".
        /// </summary>
        public static string GetAD(int adID)
        {
            ADDetails ad = new ADDB().GetADDetails(adID);
            return ad.IsOpen ? ad.Content : "";
        }

        /// <summary>
        /// A rating of 0 to 5 as stars.
        /// </summary>
        public static string GetRating(int rating)
        {
            rating = Math.Max(0, Math.Min(5, rating));
            return new string('★', rating) + new string('☆', 5 - rating);
        }

        /// <summary>
        /// How many products on sale a category has.
        /// </summary>
        public static string ProductNum(string categoryID)
        {
            return new ProductDB().GetCategoryProductsTable(int.Parse(categoryID)).Rows.Count.ToString();
        }

        /// <summary>
        /// The names of the categories as a list.
        /// </summary>
        public static string CategoryList(System.Data.DataTable categories)
        {
            string list = "<ul>";
            foreach (System.Data.DataRow row in categories.Rows)
            {
                list += "<li>" + HttpUtility.HtmlEncode(row["Name"]) + "</li>";
            }
            return list + "</ul>";
        }

        /// <summary>
        /// The shown top-level categories as a list.
        /// </summary>
        public static string GetCategories()
        {
            return CategoryList(new CategoryDB().GetSubCategoriess(0));
        }

        /// <summary>
        /// 信息中心: the titles of the newest articles of a category (0 for all), cut to
        /// titleLength in a span of the class titleClass, each between itemStart and itemEnd, with
        /// the date when showDate is not 0.
        /// </summary>
        public static string GetNewss(int categoryID, int count, int titleLength, string titleClass, string itemStart, string itemEnd, int showDate)
        {
            string list = "";
            foreach (System.Data.DataRow row in new NewsDB().GetNewsTable(categoryID, count).Rows)
            {
                list += itemStart + "<span class=\"" + titleClass + "\">" + HttpUtility.HtmlEncode(CutString1(row["Title"].ToString(), titleLength)) + "</span>"
                    + (showDate != 0 ? " " + ((DateTime)row["AddTime"]).ToString("yyyy-MM-dd") : "") + itemEnd;
            }
            return list;
        }
    }
}
