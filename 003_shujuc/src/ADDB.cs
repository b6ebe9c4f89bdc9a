/*
 * Reads and switches the site's advertisement slots in the AD table, each call opening its own
 * connection. GetADDetails fills one record that WebUtils.GetAD shows only while IsOpen is set,
 * and ChangeInNavStatus writes that flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 广告
	/// </summary>
	public class ADDB
	{
		/// <summary>
		/// 开关: 1 open, 0 closed
		/// </summary>
		public void ChangeInNavStatus(int adID, int isOpen)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE AD SET IsOpen = @IsOpen WHERE ADID = @ADID", myConnection);
			myCommand.Parameters.AddWithValue("@IsOpen", isOpen);
			myCommand.Parameters.AddWithValue("@ADID", adID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		/// <summary>
		/// 取得广告; an empty record when there is no such slot
		/// </summary>
		public ADDetails GetADDetails(int adID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT ADID, Name, Content, IsOpen FROM AD WHERE ADID = @ADID", myConnection);
			myCommand.Parameters.AddWithValue("@ADID", adID);
			myConnection.Open();
			// CloseConnection ties the connection to the reader, so closing the reader below also
			// closes the connection.
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			ADDetails ad = new ADDetails();
			// With no row for adID no field is assigned, and the caller gets the newly constructed
			// record as it stands.
			if (myReader.Read())
			{
				ad.ADID = myReader.GetInt32(0);
				ad.Name = myReader.GetString(1);
				ad.Content = myReader.GetString(2);
				ad.IsOpen = myReader.GetBoolean(3);
			}
			myReader.Close();
			return ad;
		}
	}
}
