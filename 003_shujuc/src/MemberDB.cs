/*
 * Looks up members: GetMemberID checks a login, and GetMemberDetails loads the member whose id the
 * session keeps.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 会员
	/// </summary>
	public class MemberDB
	{
		/// <summary>
		/// The id of the member with this name and password hash, or 0 when there is none.
		/// </summary>
		public int GetMemberID(string name, string passwordHash)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			// The Login control passes the lowercase hex SHA-256 of the password, so Password must
			// be stored in that form to match.
			SqlCommand myCommand = new SqlCommand("SELECT MemberID FROM Member WHERE Name = @Name AND Password = @Password", myConnection);
			myCommand.Parameters.AddWithValue("@Name", name);
			myCommand.Parameters.AddWithValue("@Password", passwordHash);
			myConnection.Open();
			object memberID = myCommand.ExecuteScalar();
			myConnection.Close();
			// No match gives null and so 0; if several rows match, the first one's id is taken.
			return memberID == null ? 0 : Convert.ToInt32(memberID);
		}

		/// <summary>
		/// 取得会员信息
		/// </summary>
		public MemberDetails GetMemberDetails(int memberID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT MemberID, Name, GroupId FROM Member WHERE MemberID = @MemberID", myConnection);
			myCommand.Parameters.AddWithValue("@MemberID", memberID);
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			// Stays null for an unknown id, which WebUtils.CurrentUser hands on as no user.
			MemberDetails member = null;
			if (myReader.Read())
			{
				member = new MemberDetails();
				member.MemberID = myReader.GetInt32(0);
				member.Name = myReader.GetString(1);
				// GroupId is read as an int and kept as its decimal text.
				member.GroupId = myReader.GetInt32(2).ToString();
			}
			myReader.Close();
			return member;
		}
	}
}
