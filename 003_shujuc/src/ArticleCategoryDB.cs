/*
 * Maintains the help-article categories: ChangeInNavStatus writes the Status flag, and ChangeSort
 * moves a category one place by exchanging Sort numbers with its nearest neighbour over one open
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 文章分类 (交易帮助)
	/// </summary>
	public class ArticleCategoryDB
	{
		/// <summary>
		/// 生效设置: 1 shown, 0 not
		/// </summary>
		public void ChangeInNavStatus(int articleCategoryID, int status)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE ArticleCategory SET Status = @Status WHERE ArticleCategoryID = @ArticleCategoryID", myConnection);
			myCommand.Parameters.AddWithValue("@Status", status);
			myCommand.Parameters.AddWithValue("@ArticleCategoryID", articleCategoryID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		/// <summary>
		/// 上移 ("up") or 下移 (any other type): swaps the category's sort number with its
		/// neighbour's.
		/// </summary>
		public void ChangeSort(int articleCategoryID, string type)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			myConnection.Open();
			SqlCommand myCommand = new SqlCommand("SELECT Sort FROM ArticleCategory WHERE ArticleCategoryID = @ArticleCategoryID", myConnection);
			myCommand.Parameters.AddWithValue("@ArticleCategoryID", articleCategoryID);
			int sort = Convert.ToInt32(myCommand.ExecuteScalar());
			// For "up" the neighbour is the row with the largest Sort below this one, otherwise
			// the one with the smallest Sort above it; with Sorts 3, 5 and 8 and this category at
			// 5, "up" picks 3 and "down" picks 8.
			SqlCommand myCommand2 = new SqlCommand(type == "up"
				? "SELECT TOP 1 ArticleCategoryID, Sort FROM ArticleCategory WHERE Sort < @Sort ORDER BY Sort DESC"
				: "SELECT TOP 1 ArticleCategoryID, Sort FROM ArticleCategory WHERE Sort > @Sort ORDER BY Sort", myConnection);
			myCommand2.Parameters.AddWithValue("@Sort", sort);
			SqlDataReader dr = myCommand2.ExecuteReader();
			// With no neighbour, as for the first category moved up or the last moved down,
			// nothing changes.
			if (dr.Read())
			{
				int neighbourID = dr.GetInt32(0);
				int neighbourSort = dr.GetInt32(1);
				// The reader is closed first because the same connection cannot run the swap while
				// a reader is open on it.
				dr.Close();
				// Both updates run in one batch; in the example the category at 5 ends with 3 and
				// its neighbour with 5.
				SqlCommand swap = new SqlCommand("UPDATE ArticleCategory SET Sort = @NeighbourSort WHERE ArticleCategoryID = @ArticleCategoryID; UPDATE ArticleCategory SET Sort = @Sort WHERE ArticleCategoryID = @NeighbourID", myConnection);
				swap.Parameters.AddWithValue("@NeighbourSort", neighbourSort);
				swap.Parameters.AddWithValue("@ArticleCategoryID", articleCategoryID);
				swap.Parameters.AddWithValue("@Sort", sort);
				swap.Parameters.AddWithValue("@NeighbourID", neighbourID);
				swap.ExecuteNonQuery();
			}
			myConnection.Close();
		}
	}
}
