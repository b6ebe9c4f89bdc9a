/*
 * Code-behind for a login page: each load replaces the default config object with the system
 * configuration from shujuc.ConfigDB, and GetResourceString exposes resource-string lookup to the
 * page.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;

namespace web
{
	/// <summary>
	/// Company_login 的摘要说明。
	/// </summary>
	public class Company_login : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected web.Modules.Login Login1;
		/// <summary>
		/// Holds only default values until Page_Load replaces it on each request.
		/// </summary>
		public model.ConfigDetails config=new model.ConfigDetails();// new模式

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			config=new shujuc.ConfigDB().GetSystemConfig();
		}

		public string GetResourceString(string str)
		{
			// The key is passed unchanged to WebUtils.GetString.
			return WebUtils.GetString(str);
		}
	}
}
