using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 商品
	/// </summary>
	public class ProductDB
	{
		/// <summary>
		/// 取得商品信息
		/// </summary>
		public ProductDetails GetProductDetails(int productID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT ProductID, Name, MemberPrice FROM Product WHERE ProductID = @ProductID", myConnection);
			myCommand.Parameters.AddWithValue("@ProductID", productID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			ProductDetails product = null;
			if (myReader.Read())
			{
				product = new ProductDetails();
				product.ProductID = myReader.GetInt32(0);
				product.Name = myReader.GetString(1);
				product.MemberPrice = myReader.GetDecimal(2);
			}
			myReader.Close();
			return product;
		}

		/// <summary>
		/// 团购商品: the products a member signed up for in a group buy of this state.
		/// </summary>
		public DataSet gettgsp(string memberID, int status)
		{
			SqlCommand myCommand = new SqlCommand("SELECT p.ProductID, p.Name, p.MemberPrice, g.Quantity, g.AddTime FROM GroupBuy g INNER JOIN Product p ON p.ProductID = g.ProductID WHERE g.MemberID = @MemberID AND g.Status = @Status ORDER BY g.GroupBuyID", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@MemberID", int.Parse(memberID));
			myCommand.Parameters.AddWithValue("@Status", status);
			DataSet ds = new DataSet();
			new SqlDataAdapter(myCommand).Fill(ds);
			return ds;
		}

		/// <summary>
		/// Every member's sign-up for a product's group buy.
		/// </summary>
		public DataSet getAlltgsp(int productID)
		{
			SqlCommand myCommand = new SqlCommand("SELECT m.Name, g.Quantity, g.AddTime, g.Status FROM GroupBuy g INNER JOIN Member m ON m.MemberID = g.MemberID WHERE g.ProductID = @ProductID ORDER BY g.GroupBuyID", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@ProductID", productID);
			DataSet ds = new DataSet();
			new SqlDataAdapter(myCommand).Fill(ds);
			return ds;
		}
	}
}
