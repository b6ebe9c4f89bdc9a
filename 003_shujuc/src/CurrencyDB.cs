using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 货币
	/// </summary>
	public class CurrencyDB
	{
		/// <summary>
		/// 默认货币的符号, "" when no currency is the default
		/// </summary>
		public string GetDefaultCurrencySign()
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT Sign FROM Currency WHERE IsDefault = 1", myConnection);
			myConnection.Open();
			object sign = myCommand.ExecuteScalar();
			myConnection.Close();
			return sign == null ? "" : sign.ToString();
		}

		/// <summary>
		/// 设置默认货币: this currency becomes the only default one
		/// </summary>
		public void SetDefaultCurrency(int currencyID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE Currency SET IsDefault = CASE WHEN CurrencyID = @CurrencyID THEN 1 ELSE 0 END", myConnection);
			myCommand.Parameters.AddWithValue("@CurrencyID", currencyID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}
	}
}
