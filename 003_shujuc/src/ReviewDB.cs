/*
 * Counts a product's rows in the Review table with a parameterized COUNT query, opening and
 * closing its own connection on each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 商品评论
	/// </summary>
	public class ReviewDB
	{
		/// <summary>
		/// 评论数: how many reviews a product has
		/// </summary>
		public int Getplnum(int productID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM Review WHERE ProductID = @ProductID", myConnection);
			myCommand.Parameters.AddWithValue("@ProductID", productID);
			myConnection.Open();
			// COUNT(*) without grouping always returns one row, so a product with no reviews
			// yields 0 rather than null.
			int count = Convert.ToInt32(myCommand.ExecuteScalar());
			myConnection.Close();
			return count;
		}
	}
}
