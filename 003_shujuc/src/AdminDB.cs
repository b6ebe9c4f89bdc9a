using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 管理员
	/// </summary>
	public class AdminDB
	{
		/// <summary>
		/// The administrator record of a member, or null when the member is no administrator.
		/// </summary>
		public AdminDetails GetAdminDetailsFromMemberID(int memberID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT AdminID, MemberID, Power, Flag FROM Admin WHERE MemberID = @MemberID", myConnection);
			myCommand.Parameters.AddWithValue("@MemberID", memberID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			AdminDetails admin = null;
			if (myReader.Read())
			{
				admin = new AdminDetails();
				admin.AdminID = myReader.GetInt32(0);
				admin.MemberID = myReader.GetInt32(1);
				admin.Power = myReader.GetString(2);
				admin.Flag = myReader.GetInt32(3);
			}
			myReader.Close();
			return admin;
		}
	}
}
