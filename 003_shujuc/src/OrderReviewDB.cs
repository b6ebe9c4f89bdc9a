using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 订单留言
	/// </summary>
	public class OrderReviewDB
	{
		/// <summary>
		/// The replied reviews of a member's orders: OrderReviewID, OrderID, Body, Reply.
		/// </summary>
		public SqlDataReader GetOrderReviewsReply(int memberID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT r.OrderReviewID, r.OrderID, r.Body, r.Reply FROM OrderReview r INNER JOIN Orders o ON o.OrderID = r.OrderID WHERE o.MemberID = @MemberID AND r.Reply <> '' ORDER BY r.OrderReviewID DESC", myConnection);
			myCommand.Parameters.AddWithValue("@MemberID", memberID);
			myConnection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}
	}
}
