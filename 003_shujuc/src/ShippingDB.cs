using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 配送方式
	/// </summary>
	public class ShippingDB
	{
		public ShippingDetails GetShippingDetails(int shippingID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT Name FROM Shipping WHERE ShippingID = @ShippingID", myConnection);
			myCommand.Parameters.AddWithValue("@ShippingID", shippingID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			ShippingDetails shipping = null;
			if (myReader.Read())
			{
				shipping = new ShippingDetails();
				shipping.Name = myReader.GetString(0);
			}
			myReader.Close();
			return shipping;
		}
	}
}
