/*
 * Lists one member's advance-payment records of one Type as a DataTable, highest AdvancePaymentID
 * first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 预付款
	/// </summary>
	public class AdvancePaymentDB
	{
		/// <summary>
		/// A member's advance payments of one type, newest first.
		/// </summary>
		public DataTable GetPaymentsTablee(int memberID, int type)
		{
			SqlCommand myCommand = new SqlCommand("SELECT AdvancePaymentID, MemberID, AdvancePayment, Remark, AddTime, Paystyle, Payorderno, Type, Issucess FROM AdvancePayment WHERE MemberID = @MemberID AND Type = @Type ORDER BY AdvancePaymentID DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@MemberID", memberID);
			myCommand.Parameters.AddWithValue("@Type", type);
			DataTable table = new DataTable();
			// The adapter opens the closed connection for the fill and closes it again, so no Open
			// or Close call is needed here.
			new SqlDataAdapter(myCommand).Fill(table);
			return table;
		}
	}
}
