using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 供应商
	/// </summary>
	public class supply
	{
		/// <summary>
		/// 续费: records a supplier's renewal of the given months, paid at the given time; the
		/// paid service runs until that time plus the months.
		/// </summary>
		public void updatecz(int id, int isvoid, int months, DateTime time)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE supply SET Isvoid = @Isvoid, Czshu = Czshu + @Months, Endsj = @Endsj WHERE Id = @Id", myConnection);
			myCommand.Parameters.AddWithValue("@Isvoid", isvoid);
			myCommand.Parameters.AddWithValue("@Months", months);
			myCommand.Parameters.AddWithValue("@Endsj", time.AddMonths(months).ToString("yyyy-MM-dd HH:mm:ss"));
			myCommand.Parameters.AddWithValue("@Id", id);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		/// <summary>
		/// 是否关闭: the supplier's Isclose, 1 when its shop is closed
		/// </summary>
		public int GetCloseByID(int id)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT Isclose FROM supply WHERE Id = @Id", myConnection);
			myCommand.Parameters.AddWithValue("@Id", id);
			myConnection.Open();
			int isclose = Convert.ToInt32(myCommand.ExecuteScalar());
			myConnection.Close();
			return isclose;
		}
	}
}
