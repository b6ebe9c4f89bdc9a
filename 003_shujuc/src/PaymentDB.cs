using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 支付方式
	/// </summary>
	public class PaymentDB
	{
		public PaymentDetails GetPaymentDetails(int paymentID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT PaymentID, Name, Status FROM Payment WHERE PaymentID = @PaymentID", myConnection);
			myCommand.Parameters.AddWithValue("@PaymentID", paymentID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			PaymentDetails payment = null;
			if (myReader.Read())
			{
				payment = new PaymentDetails();
				payment.PaymentID = myReader.GetInt32(0);
				payment.Name = myReader.GetString(1);
				payment.Status = myReader.GetInt32(2);
			}
			myReader.Close();
			return payment;
		}

		/// <summary>
		/// 生效或失效: 1 in effect, 0 not
		/// </summary>
		public void ChangePaymentStatus(int paymentID, int status)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE Payment SET Status = @Status WHERE PaymentID = @PaymentID", myConnection);
			myCommand.Parameters.AddWithValue("@Status", status);
			myCommand.Parameters.AddWithValue("@PaymentID", paymentID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}
	}
}
