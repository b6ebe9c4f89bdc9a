using System.Configuration;

namespace shujuc
{
	/// <summary>
	/// The site's database connection string, kept in web.config.
	/// </summary>
	public class ConnectionString
	{
		public static string GetConnectionString()
		{
			return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
		}
	}
}
