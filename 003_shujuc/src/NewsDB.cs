using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 新闻
	/// </summary>
	public class NewsDB
	{
		/// <summary>
		/// The newest shown articles of a category, or of every category for 0.
		/// </summary>
		public DataTable GetNewsTable(int categoryID, int count)
		{
			SqlCommand myCommand = new SqlCommand("SELECT TOP (@Count) ArticleID, Title, AddTime FROM News WHERE IsShow = 1 AND (@CategoryID = 0 OR CategoryID = @CategoryID) ORDER BY ArticleID DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@Count", count);
			myCommand.Parameters.AddWithValue("@CategoryID", categoryID);
			DataTable table = new DataTable();
			new SqlDataAdapter(myCommand).Fill(table);
			return table;
		}
	}
}
