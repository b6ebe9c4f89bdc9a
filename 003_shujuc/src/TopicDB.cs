using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 专题
	/// </summary>
	public class TopicDB
	{
		/// <summary>
		/// All the topics of a category (Zlei), newest first.
		/// </summary>
		public DataSet Getallzt(int categoryID)
		{
			SqlCommand myCommand = new SqlCommand("SELECT Id, Ztname, Ztpic, Ztlj, Ismb, Addtime, Zlei FROM Topic WHERE Zlei = @Zlei ORDER BY Id DESC", new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddWithValue("@Zlei", categoryID);
			DataSet ds = new DataSet();
			new SqlDataAdapter(myCommand).Fill(ds);
			return ds;
		}
	}
}
