/*
 * Reads orders from the Orders table and sales totals from OrderProduct. Three GetOrdersTable
 * overloads filter the same column list by member, by member and order number, or by order number
 * alone, highest OrderID first; GetOrderDetails maps one row to an OrderDetails, and
 * GetMaxSaleProductt ranks a category's products by quantity sold.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 订单
	/// </summary>
	public class OrderDB
	{
		private const string OrderColumns = "SELECT OrderID, OrderNo, MemberID, OrderTime, TotalPrice, AdvancePayment, Dxdjq, PaymentType, ShippingType, IsConfirmed, PayStatus, ShippingStatus, IsFinished, IsCancelled FROM Orders";

		/// <summary>
		/// Each command carries its own closed connection, which the adapter opens and closes
		/// around the fill.
		/// </summary>
		private DataTable Fill(SqlCommand myCommand)
		{
			DataTable table = new DataTable();
			new SqlDataAdapter(myCommand).Fill(table);
			return table;
		}

		/// <summary>
		/// 会员的订单, newest first
		/// </summary>
		public DataTable GetOrdersTable(int memberID)
		{
			SqlCommand myCommand = new SqlCommand(OrderColumns + " WHERE MemberID = @MemberID ORDER BY OrderID DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@MemberID", memberID);
			return Fill(myCommand);
		}

		/// <summary>
		/// 会员的订单 with this order number
		/// </summary>
		public DataTable GetOrdersTable(int memberID, string orderNo)
		{
			// Both conditions must hold, so an order number that belongs to another member gives
			// an empty table.
			SqlCommand myCommand = new SqlCommand(OrderColumns + " WHERE MemberID = @MemberID AND OrderNo = @OrderNo ORDER BY OrderID DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@MemberID", memberID);
			myCommand.Parameters.AddWithValue("@OrderNo", orderNo);
			return Fill(myCommand);
		}

		/// <summary>
		/// 订单号查询
		/// </summary>
		public DataTable GetOrdersTable(string orderNo)
		{
			SqlCommand myCommand = new SqlCommand(OrderColumns + " WHERE OrderNo = @OrderNo ORDER BY OrderID DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@OrderNo", orderNo);
			return Fill(myCommand);
		}

		/// <summary>
		/// 取得订单信息
		/// </summary>
		public OrderDetails GetOrderDetails(int orderID)
		{
			SqlCommand myCommand = new SqlCommand(OrderColumns + " WHERE OrderID = @OrderID", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@OrderID", orderID);
			DataTable table = Fill(myCommand);
			// An unknown orderID yields null rather than an empty record, unlike
			// CategoryDB.GetCategoryDetails.
			if (table.Rows.Count == 0)
			{
				return null;
			}
			DataRow row = table.Rows[0];
			OrderDetails order = new OrderDetails();
			// The casts require every column to be non-null and of the matching type; a NULL
			// raises InvalidCastException.
			order.OrderID = (int)row["OrderID"];
			order.OrderNo = (string)row["OrderNo"];
			order.MemberID = (int)row["MemberID"];
			order.OrderTime = (DateTime)row["OrderTime"];
			order.TotalPrice = (decimal)row["TotalPrice"];
			order.AdvancePayment = (decimal)row["AdvancePayment"];
			order.Dxdjq = (decimal)row["Dxdjq"];
			order.PaymentType = (int)row["PaymentType"];
			order.ShippingType = (int)row["ShippingType"];
			order.IsConfirmed = (bool)row["IsConfirmed"];
			order.PayStatus = (int)row["PayStatus"];
			order.ShippingStatus = (int)row["ShippingStatus"];
			order.IsFinished = (bool)row["IsFinished"];
			order.IsCancelled = (bool)row["IsCancelled"];
			return order;
		}

		/// <summary>
		/// 订单号
		/// </summary>
		public string GetOrderNo(int orderID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT OrderNo FROM Orders WHERE OrderID = @OrderID", myConnection);
			myCommand.Parameters.AddWithValue("@OrderID", orderID);
			myConnection.Open();
			object orderNo = myCommand.ExecuteScalar();
			myConnection.Close();
			// A missing order gives null from ExecuteScalar, which Convert.ToString turns into "".
			return Convert.ToString(orderNo);
		}

		/// <summary>
		/// 热销商品: the best-selling products of a category, as (Sales, ProductID), best first
		/// </summary>
		public DataSet GetMaxSaleProductt(int top, int categoryID)
		{
			// Sums Quantity per product over the order lines whose product sits in the category
			// through CatProduct; products never ordered do not appear. Ties go to the lower
			// ProductID, so product 4 with 5 units sold comes before product 7 with 2 + 3 units,
			// and top caps the number of rows.
			SqlCommand myCommand = new SqlCommand("SELECT TOP (@Top) SUM(Quantity) AS Sales, ProductID FROM OrderProduct WHERE ProductID IN (SELECT ProductID FROM CatProduct WHERE CategoryID = @CategoryID) GROUP BY ProductID ORDER BY SUM(Quantity) DESC, ProductID", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@Top", top);
			myCommand.Parameters.AddWithValue("@CategoryID", categoryID);
			DataSet ds = new DataSet();
			// The table goes into a DataSet, read by callers as Tables[0].
			ds.Tables.Add(Fill(myCommand));
			return ds;
		}
	}
}
