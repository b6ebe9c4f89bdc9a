using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 商品自定义字段
	/// </summary>
	public class ProductFieldDB
	{
		/// <summary>
		/// 取得字段信息; an empty record when there is no such field
		/// </summary>
		public ProductFieldDetails GetProductFieldDetails(int productFieldID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT ProductFieldID, FieldName, FieldValues, AddToAdvSearch, IsMultiple, isRadio FROM ProductField WHERE ProductFieldID = @ProductFieldID", myConnection);
			myCommand.Parameters.AddWithValue("@ProductFieldID", productFieldID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			ProductFieldDetails field = new ProductFieldDetails();
			if (myReader.Read())
			{
				field.ProductFieldID = myReader.GetInt32(0);
				field.FieldName = myReader.GetString(1);
				field.FieldValues = myReader.GetString(2);
				field.AddToAdvSearch = myReader.GetBoolean(3);
				field.IsMultiple = myReader.GetBoolean(4);
				field.isRadio = myReader.GetInt32(5);
			}
			myReader.Close();
			return field;
		}
	}
}
