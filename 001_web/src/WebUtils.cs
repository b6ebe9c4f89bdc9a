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
    }
}
