/*
 * Loads and updates the single settings row with ConfigID 1. GetSystemConfig fills a ConfigDetails
 * that the page generator reads for each page it writes, for the title, meta tags and statistics
 * code, and UpdateConfig rewrites only the three statistics fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// The site's settings row.
	/// </summary>
	public class ConfigDB
	{
		/// <summary>
		/// Called before each command of LinkDB and PollDB. Nothing in its callers says what it
		/// checks, so it checks nothing.
		/// </summary>
		public static void RENSALIO_CheckSql()
		{
		}

		/// <summary>
		/// 取得系统设置
		/// </summary>
		public ConfigDetails GetSystemConfig()
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			// The reader's ordinals below follow this column order, so the list and the indexes
			// change together.
			SqlCommand myCommand = new SqlCommand("SELECT ConfigID, SiteName, SiteTitle, SiteUrl, MetaKeywords, MetaDescription, ShopStop, ShopStopWords, Html, Settings, StatsToolName, StatsCode, StatsLoginUrl, MarkUnit, Ishyck FROM Config WHERE ConfigID = 1", myConnection);
			ConfigDetails config = new ConfigDetails();
			myConnection.Open();
			SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			// Without a ConfigID 1 row the record comes back as newly constructed, with nothing
			// read into it.
			if (myReader.Read())
			{
				config.ConfigID = myReader.GetInt32(0);
				config.SiteName = myReader.GetString(1);
				config.SiteTitle = myReader.GetString(2);
				config.SiteUrl = myReader.GetString(3);
				config.MetaKeywords = myReader.GetString(4);
				config.MetaDescription = myReader.GetString(5);
				// ShopStop is read with GetBoolean and MarkUnit and Ishyck with GetInt32, so those
				// columns must be bit and int; a NULL in any column makes its Get call throw.
				config.ShopStop = myReader.GetBoolean(6);
				config.ShopStopWords = myReader.GetString(7);
				config.html = myReader.GetString(8);
				config.Settings = myReader.GetString(9);
				config.StatsToolName = myReader.GetString(10);
				config.StatsCode = myReader.GetString(11);
				config.StatsLoginUrl = myReader.GetString(12);
				config.MarkUnit = myReader.GetInt32(13);
				config.Ishyck = myReader.GetInt32(14);
			}
			myReader.Close();
			return config;
		}

		/// <summary>
		/// 更新统计工具设置
		/// </summary>
		public void UpdateConfig(int configID, string statsToolName, string statsCode, string statsLoginUrl)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			// Only the statistics fields change; pages already written by Create pick up a new
			// StatsCode only when they are written again.
			SqlCommand myCommand = new SqlCommand("UPDATE Config SET StatsToolName = @StatsToolName, StatsCode = @StatsCode, StatsLoginUrl = @StatsLoginUrl WHERE ConfigID = @ConfigID", myConnection);
			myCommand.Parameters.AddWithValue("@StatsToolName", statsToolName);
			myCommand.Parameters.AddWithValue("@StatsCode", statsCode);
			myCommand.Parameters.AddWithValue("@StatsLoginUrl", statsLoginUrl);
			myCommand.Parameters.AddWithValue("@ConfigID", configID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}
	}
}
