/*
 * Reads one member group with its name and discount, or null when no group has the id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 会员组
	/// </summary>
	public class MemberGroupDB
	{
		public MemberGroupDetails GetMemberGroupDetails(int memberGroupID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT MemberGroupID, GroupName, Discount FROM MemberGroup WHERE MemberGroupID = @MemberGroupID", myConnection);
			myCommand.Parameters.AddWithValue("@MemberGroupID", memberGroupID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			MemberGroupDetails group = null;
			if (myReader.Read())
			{
				group = new MemberGroupDetails();
				group.MemberGroupID = myReader.GetInt32(0);
				group.GroupName = myReader.GetString(1);
				// Discount is read with GetString, so the column must be a text type; no numeric
				// value is worked out here.
				group.Discount = myReader.GetString(2);
			}
			myReader.Close();
			return group;
		}
	}
}
