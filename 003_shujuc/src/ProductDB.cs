using System;
using System.Collections;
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
			SqlCommand myCommand = new SqlCommand("SELECT ProductID, Name, MemberPrice, MarketPrice, ThumbnailImg, Protype, Sjid FROM Product WHERE ProductID = @ProductID", myConnection);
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
				product.MarketPrice = myReader.GetDecimal(3);
				product.ThumbnailImg = myReader.GetString(4);
				product.Protype = myReader.GetString(5);
				product.Sjid = myReader.GetInt32(6);
			}
			myReader.Close();
			return product;
		}

		/// <summary>
		/// 团购商品: the products a member signed up for in a group buy of this state.
		/// </summary>
		public DataSet gettgsp(string memberID, int status)
		{
			return Fill("SELECT p.ProductID, p.Name, p.MemberPrice, g.Quantity, g.AddTime FROM GroupBuy g INNER JOIN Product p ON p.ProductID = g.ProductID WHERE g.MemberID = @MemberID AND g.Status = @Status ORDER BY g.GroupBuyID",
				new SqlParameter("@MemberID", int.Parse(memberID)), new SqlParameter("@Status", status));
		}

		/// <summary>
		/// Every member's sign-up for a product's group buy.
		/// </summary>
		public DataSet getAlltgsp(int productID)
		{
			return Fill("SELECT m.Name, g.Quantity, g.AddTime, g.Status FROM GroupBuy g INNER JOIN Member m ON m.MemberID = g.MemberID WHERE g.ProductID = @ProductID ORDER BY g.GroupBuyID",
				new SqlParameter("@ProductID", productID));
		}

		private const string ProductColumns = "SELECT ProductID, Name, MemberPrice, MarketPrice, ThumbnailImg, Brand, AddTime, Status, IsForSale, IsCommend, IsSpecialOffer, IsHot, IsVirtual FROM Product";

		private const string InCategory = " ProductID IN (SELECT ProductID FROM CatProduct WHERE CategoryID = @CategoryID)";

		private DataSet Fill(string sql, params SqlParameter[] parameters)
		{
			SqlCommand myCommand = new SqlCommand(sql, new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddRange(parameters);
			DataSet ds = new DataSet();
			new SqlDataAdapter(myCommand).Fill(ds);
			return ds;
		}

		private int Count(string sql, params SqlParameter[] parameters)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand(sql, myConnection);
			myCommand.Parameters.AddRange(parameters);
			myConnection.Open();
			int count = Convert.ToInt32(myCommand.ExecuteScalar());
			myConnection.Close();
			return count;
		}

		private void Change(string column, int productID, int value)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE Product SET " + column + " = @Value WHERE ProductID = @ProductID", myConnection);
			myCommand.Parameters.AddWithValue("@Value", value);
			myCommand.Parameters.AddWithValue("@ProductID", productID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		/// <summary>
		/// 上下架: 1 on sale, 0 off
		/// </summary>
		public void ChangeProductStatus(int productID, int status)
		{
			Change("Status", productID, status);
		}

		/// <summary>
		/// 促销
		/// </summary>
		public void ChangeProductIsForSale(int productID, int isForSale)
		{
			Change("IsForSale", productID, isForSale);
		}

		/// <summary>
		/// 推荐
		/// </summary>
		public void ChangeProductCommend(int productID, int isCommend)
		{
			Change("IsCommend", productID, isCommend);
		}

		/// <summary>
		/// 特价
		/// </summary>
		public void ChangeProductSpecial(int productID, int isSpecialOffer)
		{
			Change("IsSpecialOffer", productID, isSpecialOffer);
		}

		/// <summary>
		/// 热卖
		/// </summary>
		public void ChangeProductHot(int productID, int isHot)
		{
			Change("IsHot", productID, isHot);
		}

		/// <summary>
		/// 虚拟商品
		/// </summary>
		public void ChangeProductVirtual(int productID, int isVirtual)
		{
			Change("IsVirtual", productID, isVirtual);
		}

		/// <summary>
		/// 删除商品的自定义属性
		/// </summary>
		public void DeleteCustomFieldItem(int customFieldItemID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("DELETE FROM CustomFieldItem WHERE CustomFieldItemID = @CustomFieldItemID", myConnection);
			myCommand.Parameters.AddWithValue("@CustomFieldItemID", customFieldItemID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		/// <summary>
		/// The products on sale in a category, or in every category for 0, newest first.
		/// </summary>
		public DataTable GetCategoryProductsTable(int categoryID)
		{
			return Fill(ProductColumns + " WHERE Status = 1 AND (@CategoryID = 0 OR" + InCategory + ") ORDER BY ProductID DESC", new SqlParameter("@CategoryID", categoryID)).Tables[0];
		}

		/// <summary>
		/// The first products on sale in a category (every category for 0) that have the flag
		/// named by type (IsHot, IsCommend, IsSpecialOffer, IsForSale), newest first; any other
		/// type takes the newest products.
		/// </summary>
		private SqlCommand TopList(int categoryID, string type, int top)
		{
			string flag = "";
			switch (type)
			{
				case "IsHot":
				case "IsCommend":
				case "IsSpecialOffer":
				case "IsForSale":
					flag = " AND " + type + " = 1";
					break;
			}
			SqlCommand myCommand = new SqlCommand(ProductColumns.Replace("SELECT ", "SELECT TOP (@Top) ") + " WHERE Status = 1" + flag + " AND (@CategoryID = 0 OR" + InCategory + ") ORDER BY ProductID DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@Top", top);
			myCommand.Parameters.AddWithValue("@CategoryID", categoryID);
			return myCommand;
		}

		public SqlDataReader GetTopList(int categoryID, string type, int top)
		{
			SqlCommand myCommand = TopList(categoryID, type, top);
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public DataSet GetTopListt(int categoryID, string type, int top)
		{
			DataSet ds = new DataSet();
			new SqlDataAdapter(TopList(categoryID, type, top)).Fill(ds);
			return ds;
		}

		/// <summary>
		/// How many products of a category carry a custom field value; fieldValue is
		/// "|field id|value".
		/// </summary>
		public int Getnum(int categoryID, string fieldValue)
		{
			string[] parts = fieldValue.Split('|');
			return Count("SELECT COUNT(DISTINCT ShopProductID) FROM CustomFieldItem WHERE FieldID = @FieldID AND ItemName = @ItemName AND ShopProductID IN (SELECT ProductID FROM CatProduct WHERE CategoryID = @CategoryID)",
				new SqlParameter("@FieldID", int.Parse(parts[1])), new SqlParameter("@ItemName", parts[2]), new SqlParameter("@CategoryID", categoryID));
		}

		/// <summary>
		/// How many products of a category are of a brand; the brand comes URL-encoded.
		/// </summary>
		public int Getnum1(int categoryID, string brand)
		{
			return Count("SELECT COUNT(*) FROM Product WHERE Brand = @Brand AND" + InCategory,
				new SqlParameter("@Brand", Uri.UnescapeDataString(brand.Replace('+', ' '))), new SqlParameter("@CategoryID", categoryID));
		}

		/// <summary>
		/// How many products of a category have a member price in a range "low-high".
		/// </summary>
		public int Getnum2(int categoryID, string priceRange)
		{
			string[] prices = priceRange.Split('-');
			return Count("SELECT COUNT(*) FROM Product WHERE MemberPrice >= @Low AND MemberPrice <= @High AND" + InCategory,
				new SqlParameter("@Low", decimal.Parse(prices[0])), new SqlParameter("@High", decimal.Parse(prices[1])), new SqlParameter("@CategoryID", categoryID));
		}

		/// <summary>
		/// 品牌: the brands of a category's products.
		/// </summary>
		public DataSet GetPp(int categoryID)
		{
			return Fill("SELECT DISTINCT Brand FROM Product WHERE Brand <> '' AND" + InCategory + " ORDER BY Brand", new SqlParameter("@CategoryID", categoryID));
		}

		/// <summary>
		/// 全部品牌: the brands of the products of a category and of all its sub-categories.
		/// </summary>
		public DataSet getAllpp(int categoryID)
		{
			return Fill("SELECT DISTINCT Brand FROM Product WHERE Brand <> '' AND ProductID IN (SELECT ProductID FROM CatProduct WHERE CategoryID IN (SELECT CategoryID FROM Category WHERE CategoryID = @CategoryID OR ParentPath LIKE @Path OR ParentPath LIKE @Within)) ORDER BY Brand",
				new SqlParameter("@CategoryID", categoryID), new SqlParameter("@Path", "%," + categoryID), new SqlParameter("@Within", "%," + categoryID + ",%"));
		}

		/// <summary>
		/// The ids of the categories a product is in.
		/// </summary>
		public ArrayList getcateid(int productID)
		{
			ArrayList ids = new ArrayList();
			foreach (DataRow row in Fill("SELECT CategoryID FROM CatProduct WHERE ProductID = @ProductID ORDER BY CategoryID", new SqlParameter("@ProductID", productID)).Tables[0].Rows)
			{
				ids.Add(row["CategoryID"]);
			}
			return ids;
		}
	}
}
