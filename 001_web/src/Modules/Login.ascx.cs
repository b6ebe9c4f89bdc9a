using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using shujuc;

namespace web.Modules
{
	/// <summary>
	/// Member login: checks the name and password against the member table and keeps the
	/// member's id in the session.
	/// </summary>
	public class Login : UserControl
	{
		protected TextBox txtName;
		protected TextBox txtPassword;
		protected Button btnLogin;
		protected Label lblMessage;

		protected void btnLogin_Click(object sender, EventArgs e)
		{
			string name = txtName.Text.Trim();
			if (name == "")
			{
				lblMessage.Text = "Please enter your name.";
				return;
			}
			int memberID = new MemberDB().GetMemberID(name, HashPassword(txtPassword.Text));
			if (memberID == 0)
			{
				lblMessage.Text = "Wrong name or password.";
				return;
			}
			Session[WebUtils.MemberSessionKey] = memberID;
			if (Request.QueryString["ReturnUrl"] != null)
			{
				Response.Redirect(Request.QueryString["ReturnUrl"]);
			}
			lblMessage.Text = "Welcome, " + Server.HtmlEncode(name) + ".";
		}

		/// <summary>
		/// Passwords are stored as the hex SHA-256 hash of their UTF-8 bytes.
		/// </summary>
		private static string HashPassword(string password)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "").ToLower();
			}
		}
	}
}
