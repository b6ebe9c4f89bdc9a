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
	}
}
