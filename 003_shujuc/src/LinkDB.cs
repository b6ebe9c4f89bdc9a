/*
 * Data access for link records on SQL Server, in which every method opens its own SqlConnection
 * from ConnectionString.GetConnectionString(), builds command text by joining Encoding.GetString
 * results with caller values, runs it, and closes the connection. Add, change, delete and update
 * methods run non-query or scalar commands. Some of them catch every exception and return a
 * sentinel, while others let exceptions reach the caller. List methods instead return an open
 * SqlDataReader bound to its connection, so the caller owns closing it. ChangeSort(string) reads
 * two values and then calls the private ChangeSort(int,int) twice to write them back crosswise.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace shujuc
{
	/// <summary>
	/// LinkDB 
	/// </summary>
	public class LinkDB
	{
			public LinkDB(){}

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, so
		/// Encoding.Initialize has run before any method decodes command text.
		/// </summary>
		static LinkDB()
		{
			Encoding.Initialize();
		}
	
		#region add, delete
		/// <summary>
		/// 加入链接信息
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="url">链接URL</param>
		/// <param name="remark">备注</param>
		/// <param name="logo">LOGO URL</param>
		/// <param name="addTime">添加日期</param>
		/// <param name="home">是否在首页显示</param>
		/// <param name="passed">是否通过审核</param>
		/// <returns>返回插入的ID, -1 表示操作失败</returns>
		public int AddLink(string	name		,string		url			,string		remark		,string		logo		,
		DateTime	addTime		,bool		home        ,bool		passed)
		{
			// Open sits outside the try, so a failed open throws to the caller instead of
			// returning -1; the catch and finally only cover work after the connection is open.
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			// Every method in this class calls ConfigDB.RENSALIO_CheckSql() before opening its
			// connection; keep that order in new methods.
			ConfigDB.RENSALIO_CheckSql();	
			myConnection.Open();
			int i=-1;
			try
			{
				SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABNAGEAeAAoAEwAaQBuAGsASQBEACkAIAArACAAMQAgAEYAUgBPAE0AIABMAGkAbgBrAA=="),myConnection);
				// A NULL scalar comes back as DBNull, whose ToString is empty, and the next line
				// swaps in an encoded fallback before parsing. A result with no row at all gives
				// null, so ToString throws and the catch returns -1.
				string tempMax=myCommand.ExecuteScalar().ToString();
				// The parsed number is the return value and is also written twice into the insert,
				// once directly and once as sort. Example: a scalar of 7 gives i=7 and sort=7, and
				// 7 is returned if the insert succeeds.
				i=int.Parse((tempMax=="")?Encoding.GetString("MQA="):tempMax);
				int sort=i;
				// Each string argument goes through Replace with two encoded arguments before it
				// is placed between the literal quote separators. addTime is joined through
				// DateTime.ToString, so its text follows the current thread culture, and each bool
				// becomes one of two encoded literals. A null string argument throws here and is
				// caught as -1.
				SqlCommand myCommand2=new SqlCommand(Encoding.GetString("SQBOAFMARQBSAFQAIABJAE4AVABPACAATABpAG4AawAgACgATABpAG4AawBJAEQALABbAE4AYQBtAGUAXQAsAFUAcgBsACwAUgBlAG0AYQByAGsALABMAG8AZwBvACwAQQBkAGQAVABpAG0AZQAsAFMAbwByAHQALABIAG8AbQBlACwAUABhAHMAcwBlAGQAKQAgAFYAQQBMAFUARQBTACAAKAA=") + i + Encoding.GetString("LAAnAA==")+name.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+url.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+remark.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+logo.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+addTime+Encoding.GetString("JwAsAA==")+sort+Encoding.GetString("LAA=")+(home?Encoding.GetString("MQA="):Encoding.GetString("MAA="))+Encoding.GetString("LAA=")+(passed?Encoding.GetString("MQA="):Encoding.GetString("MAA="))+Encoding.GetString("KQA="),myConnection);
				myCommand2.ExecuteNonQuery();
			}
			catch
			{
				// Any failure in either command gives -1, including the case where the first query
				// succeeded and only the insert failed.
				i=-1;
			}
			finally
			{
				myConnection.Close();
			}
			return i;
		}

		/// <summary>
		/// 加入导航链接信息
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="url">链接URL</param>
		/// <param name="remark">备注</param>
		/// <param name="logo">LOGO URL</param>
		/// <param name="addTime">添加日期</param>
		/// <param name="home">是否在首页显示</param>
		/// <param name="passed">是否通过审核</param>
		/// <param name="sid">导航id</param>
		/// <returns>返回插入的ID, -1 表示操作失败</returns>
		public int SjAddLink(string	name		,string		url			,string		remark		,string		logo		,
			DateTime	addTime		,bool		home        ,bool		passed		,int		sid)
		{
			// Same flow as AddLink, with a different encoded prefix and sid joined between sort
			// and the two bool literals. The value order here must stay in step with that prefix.
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			myConnection.Open();
			int i=-1;
			try
			{
				SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABNAGEAeAAoAEwAaQBuAGsASQBEACkAIAArACAAMQAgAEYAUgBPAE0AIABMAGkAbgBrAA=="),myConnection);
				string tempMax=myCommand.ExecuteScalar().ToString();
				i=int.Parse((tempMax=="")?Encoding.GetString("MQA="):tempMax);
				int sort=i;
				SqlCommand myCommand2=new SqlCommand(Encoding.GetString("SQBOAFMARQBSAFQAIABJAE4AVABPACAATABpAG4AawAgACgATABpAG4AawBJAEQALABbAE4AYQBtAGUAXQAsAFUAcgBsACwAUgBlAG0AYQByAGsALABMAG8AZwBvACwAQQBkAGQAVABpAG0AZQAsAFMAbwByAHQALABzAGoAaQBkACwASABvAG0AZQAsAFAAYQBzAHMAZQBkACkAIABWAEEATABVAEUAUwAgACgA") + i + Encoding.GetString("LAAnAA==")+name.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+url.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+remark.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+logo.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"','"+addTime+Encoding.GetString("JwAsAA==")+sort+Encoding.GetString("LAA=")+sid+Encoding.GetString("LAA=")+(home?Encoding.GetString("MQA="):Encoding.GetString("MAA="))+Encoding.GetString("LAA=")+(passed?Encoding.GetString("MQA="):Encoding.GetString("MAA="))+Encoding.GetString("KQA="),myConnection);
				myCommand2.ExecuteNonQuery();
			}
			catch
			{
				i=-1;
			}
			finally
			{
				myConnection.Close();
			}
			return i;
		}

		/// <summary>
		/// 改变是否在首页的属性
		/// </summary>
		/// <param name="linkID">链接ID</param>
		/// <param name="newStatus">需要的属性</param>
		public void ChangeInNavHome(int linkID, int newStatus)
		{

			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			// newStatus and linkID are ints joined as decimal text. newStatus is passed through as
			// given, with no mapping to the literals used for bools elsewhere.
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABMAGkAbgBrACAAUwBFAFQAIABIAG8AbQBlACAAPQA=")+newStatus+Encoding.GetString("IABXAEgARQBSAEUAIABMAGkAbgBrAEkARAAgAD0AIAA=")+linkID,myConnection);
			try
			{
				// Open is inside the try here, so the finally closes the connection even when Open
				// fails. There is no catch, so every failure reaches the caller as an exception.
				myConnection.Open();
				myCommand.ExecuteNonQuery();
			}
			finally
			{
				myConnection.Close();
			}
		}

		/// <summary>
		/// 改变是否审核的属性
		/// </summary>
		/// <param name="linkID">链接ID</param>
		/// <param name="newStatus">需要的属性</param>
		public void ChangeInNavStatus(int linkID, int newStatus)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			// Same shape as ChangeInNavHome; only the encoded prefix differs, and failure is
			// reported only by throwing.
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABMAGkAbgBrACAAUwBFAFQAIABQAGEAcwBzAGUAZAAgAD0A")+newStatus+Encoding.GetString("IABXAEgARQBSAEUAIABMAGkAbgBrAEkARAAgAD0AIAA=")+linkID,myConnection);
			try
			{
				myConnection.Open();
				myCommand.ExecuteNonQuery();
			}
			finally
			{
				myConnection.Close();
			}
		}

		/// <summary>
		/// 改变排列顺序
		/// </summary>
		/// <param name="linkID">链接ID</param>
		/// <param name="type">上移或下移</param>
		public void ChangeSort(int linkID, string type)
		{
			// Zero means "not found" for all three values. With no rows, topLinkID stays 0 and the
			// write-back below is skipped, and a real ID of 0 would be treated the same way.
			int topLinkID=0;
			int topSort=0;
			int sort=0;
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			myConnection.Open();
			try
			{
				SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABTAG8AcgB0ACAARgBSAE8ATQAgAEwAaQBuAGsAIABXAEgARQBSAEUAIABMAGkAbgBrAEkARAA9AA==")+linkID,myConnection);
				SqlDataReader myReader=myCommand.ExecuteReader();
				// Keeps the first column of the last row read; with no rows, sort stays 0.
				while	(myReader.Read())
				{
					sort=myReader.GetInt32(0);
				}
				// This reader has to be closed before myCommand2 runs, since a SqlConnection
				// allows one open reader at a time unless multiple active result sets are enabled.
				myReader.Close();
				SqlCommand myCommand2=new SqlCommand();
				// Only these two encoded type values give myCommand2 a connection and text. Each
				// branch joins the current sort value between two encoded pieces.
				if (type == Encoding.GetString("VQA="))
				{
						myCommand2.Connection=myConnection;
						myCommand2.CommandText=Encoding.GetString("UwBFAEwARQBDAFQAIABUAE8AUAAgADIAIABMAGkAbgBrAEkARAAsAFMAbwByAHQAIABGAFIATwBNACAATABpAG4AawAgAFcASABFAFIARQAgAFMAbwByAHQAIAA8AD0AIAA=")+sort+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAARABFAFMAQwA=");
				}
				else if (type == Encoding.GetString("RAA="))
				{
						myCommand2.Connection=myConnection;
						myCommand2.CommandText=Encoding.GetString("UwBFAEwARQBDAFQAIABUAE8AUAAgADIAIABMAGkAbgBrAEkARAAsAFMAbwByAHQAIABGAFIATwBNACAATABpAG4AawAgAFcASABFAFIARQAgAFMAbwByAHQAIAA+AD0AIAA=")+sort+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0AA==");
				}
				SqlDataReader dr=myCommand2.ExecuteReader();
				// This first Read skips the first row, so the values taken come from the second
				// row, and with fewer than two rows topLinkID stays 0. Example: rows (12, 5) then
				// (9, 4) give topLinkID 9 and topSort 4.
				dr.Read();
				if (dr.Read())
				{
					topLinkID=dr.GetInt32(0);
					topSort=dr.GetInt32(1);
				}
				dr.Close();
				if	(topLinkID		!=	0)
				{
					// Each ID is written with the other row's value, so with linkID 12 at 5 and
					// neighbour 9 at 4, link 12 gets 4 and link 9 gets 5. Each call opens its own
					// connection, and if the second call throws, the first write has already been
					// applied.
					ChangeSort(linkID,		topSort);
					ChangeSort(topLinkID,		sort);
				}
			}
			finally
			{
				myConnection.Close();
			}
		}

		/// <summary>
		/// 删除链接
		/// </summary>
		/// <param name="linkID">链接ID</param>
		/// <returns>返回影响的记录,-1为出错</returns>
		public int DeleteLink(int linkID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("RABFAEwARQBUAEUAIABGAFIATwBNACAATABpAG4AawAgAFcASABFAFIARQAgAEwAaQBuAGsASQBEACAAPQAgAA==")+linkID,myConnection);
			// Returns ExecuteNonQuery's affected-row count, which is 0 when nothing matched. Any
			// exception, including a failed Open, gives -1 because Open is inside the try.
			int i=0;
			try
			{
				myConnection.Open();
				i=myCommand.ExecuteNonQuery();
			}
			catch
			{
				i=-1;
			}
			finally
			{
				myConnection.Close();
			}
			return i;
		}
		#endregion
		#region Get
		/// <summary>
		/// 获取链接详细信息
		/// </summary>
		/// <param name="linkID">链接ID</param>
		/// <returns>LinkDetails对象</returns>
		public model.LinkDetails GetLinkDetails(int linkID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABMAGkAbgBrAEkARAAsAFsATgBhAG0AZQBdACwAVQByAGwALABSAGUAbQBhAHIAawAsAEwAbwBnAG8ALABBAGQAZABUAGkAbQBlACwAUwBvAHIAdAAsAEgAbwBtAGUALABQAGEAcwBzAGUAZAAsAHMAagBpAGQAIABGAFIATwBNACAATABpAG4AawAgAFcASABFAFIARQAJAEwAaQBuAGsASQBEACAAPQAgAA==")+linkID,myConnection);
			// This object is returned unfilled when no row matches, never null, so callers have to
			// detect the empty case from its fields.
			model.LinkDetails linkDetails=new model.LinkDetails();
			// Open is outside the try, and there is no catch, so open, query and read errors all
			// reach the caller.
			myConnection.Open();
			try
			{
				SqlDataReader myReader=myCommand.ExecuteReader();
				if	(myReader.HasRows)
				{
					myReader.Read();

					// LinkID is taken from the argument, not from column 0. Columns 1 to 9 are
					// read by position with typed getters, which throw on a NULL or a mismatched
					// type.
					linkDetails.LinkID			=	linkID;
					linkDetails.Name			=	myReader.GetString(1);
					linkDetails.Url				=	myReader.GetString(2);
					linkDetails.Remark			=	myReader.GetString(3);
					linkDetails.Logo			=	myReader.GetString(4);
					linkDetails.AddTime			=	myReader.GetDateTime(5);
					linkDetails.Sort				=	myReader.GetInt32(6);
					// Home and Passed are compared as text through GetValue(...).ToString(), so
					// the check depends only on how the stored value renders, not on the column's
					// SQL type.
					linkDetails.Home			=	myReader.GetValue(7).ToString()		==	Encoding.GetString("MQA=");
					linkDetails.Passed			=	myReader.GetValue(8).ToString()		==	Encoding.GetString("MQA=");
					linkDetails.Sjid				= myReader.GetInt32(9);
			
				}
			}
			finally
			{
				myConnection.Close();
			}
			return linkDetails;
		}

		/// <summary>
		/// 获取链接列表
		/// </summary>
		/// <returns>返回SqlDataReader对象</returns>
		public SqlDataReader GetLinks()
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwAaQBuAGsAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAE8AUgBEAEUAUgAgAEIAWQAgAEwAaQBuAGsASQBEAA=="),myConnection);
			myConnection.Open();
			// CommandBehavior.CloseConnection ties the connection to the returned reader, so the
			// caller must close or dispose the reader to release the connection.
			SqlDataReader dr=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return dr;
		}

		/// <summary>
		/// 获取导航链接列表
		/// </summary>
		/// <param name="sid">导航id</param>
		/// <returns>返回SqlDataReader对象</returns>
		public SqlDataReader SjGetLinks(int sid)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			// sid is an int joined between two encoded pieces. The returned reader follows the
			// same ownership rule as GetLinks().
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwAaQBuAGsAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A")+sid+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABMAGkAbgBrAEkARAA="),myConnection);
			myConnection.Open();
			SqlDataReader dr=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return dr;
		}

		/// <summary>
		/// 获取链接列表
		/// </summary>
		/// <param name="type">链接类型:ALL为后台用</param>
		/// <returns>返回SqlDataReader对象</returns>
		public SqlDataReader GetLinks(string type)
		{
			// The nested conditional picks one of four encoded literals. The outer test compares
			// type with an encoded value, then each branch compares the app setting read under an
			// encoded key with Encoding.GetString(""). The chosen text is joined straight into the
			// command, and the same expression is repeated in later methods, so edits must be kept
			// in step.
			string	Passed	=	type ==	Encoding.GetString("cABhAHMAcwA=")	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwAaQBuAGsAIABXAEgARQBSAEUAIABzAGoAaQBkAD0AMAAgAGEAbgBkACAAUABhAHMAcwBlAGQAPQA=")	+	Passed	+	Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAAYQBzAGMA"),myConnection);
			myConnection.Open();
			SqlDataReader dr=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return dr;
		}

		/// <summary>
		/// 获取导航链接列表
		/// </summary>
		/// <param name="type">链接类型:ALL为后台用</param>
		/// <param name="sid">导航id</param>
		/// <returns>返回SqlDataReader对象</returns>
		public SqlDataReader SjGetLinks(string type, int sid)
		{
			// Same Passed selection as GetLinks(string); sid is joined ahead of it in the command.
			string	Passed	=	type ==	Encoding.GetString("cABhAHMAcwA=")	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwAaQBuAGsAIABXAEgARQBSAEUAIABzAGoAaQBkAD0A")	+	sid	+	Encoding.GetString("IABhAG4AZAAgAFAAYQBzAHMAZQBkAD0A")	+	Passed	+	Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAAYQBzAGMA"),myConnection);
			myConnection.Open();
			SqlDataReader dr=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return dr;
		}

		/// <summary>
		/// 获取链接列表(Home)
		/// </summary>
		/// <param name="type">链接类型:ALL为后台用</param>
		/// <param name="home">1为获取首页链接列表</param>
		/// <returns>返回SqlDataReader对象</returns>
		public SqlDataReader GetLinks(string type, int home)
		{
			string	Passed	=	type ==	Encoding.GetString("cABhAHMAcwA=")	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			// Home is chosen like Passed but keyed on home == 1, so any other number, including 0
			// or 2, takes the second branch.
			string	Home	=	home	==	1	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new	SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwAaQBuAGsAIABXAEgARQBSAEUAIABzAGoAaQBkAD0AMAAgAGEAbgBkACAAUABhAHMAcwBlAGQAPQA=")+Passed+Encoding.GetString("IABBAE4ARAAgAEgAbwBtAGUAPQA=")+Home+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAAYQBzAGMA"),myConnection);
			myConnection.Open();
			SqlDataReader dr=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return	dr;
		}

		/// <summary>
		/// 获取导航链接列表(Home)
		/// </summary>
		/// <param name="type">链接类型:ALL为后台用</param>
		/// <param name="home">1为获取首页链接列表</param>
		/// <param name="sid">导航id</param>
		/// <returns>返回SqlDataReader对象</returns>
		public SqlDataReader SjGetLinks(string type, int home, int sid)
		{
			string	Passed	=	type ==	Encoding.GetString("cABhAHMAcwA=")	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			string	Home	=	home	==	1	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			// Combines the sid, Passed and Home pieces in that order. The returned reader closes
			// its connection when the caller closes it.
			SqlCommand myCommand=new		SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEwAaQBuAGsAIABXAEgARQBSAEUAIABzAGoAaQBkAD0A")+sid+Encoding.GetString("IABhAG4AZAAgAFAAYQBzAHMAZQBkAD0A")+Passed+Encoding.GetString("IABBAE4ARAAgAEgAbwBtAGUAPQA=")+Home+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAAYQBzAGMA"),myConnection);
			myConnection.Open();
			SqlDataReader dr=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
			return	dr;
		}

		/// <summary>
		/// 取得最大/最小的排序数值
		/// </summary>
		/// <param name="type">链接类型</param>
		/// <param name="sort">MAX/MIN</param>
		/// <returns>整形</returns>
		public int GetSort(string type,string sort)
		{
			// Null becomes empty; otherwise the value is trimmed and lower-cased, so " DESC "
			// becomes "desc". Only empty, "asc" or "desc" pass the check, and anything else,
			// including "MAX", returns 0 without a query. This check is what limits the caller
			// text that is appended at the end of s.
			string order = sort == null ? "" : sort.Trim().ToLower();
			if (order != "" && order != "asc" && order != "desc")
				return 0;
			string	Passed	=	type ==	Encoding.GetString("cABhAHMAcwA=")	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			string s=Encoding.GetString("UwBFAEwARQBDAFQAIABUAE8AUAAgADEAIABTAG8AcgB0ACAARgBSAE8ATQAgAEwAaQBuAGsAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAGEAbgBkACAAUABhAHMAcwBlAGQAPQA=")+Passed+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAA")+order;
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(s,myConnection);
			int temp=0;
			try
			{
				myConnection.Open();
				// Every failure gives 0: no row yields a null scalar whose ToString throws, a
				// non-numeric value makes int.Parse throw, and connection errors are caught too. A
				// stored 0 therefore looks the same as a failure.
				temp=int.Parse(myCommand.ExecuteScalar().ToString());
			}
			catch
			{
				temp=0;
			}
			finally
			{
				myConnection.Close();
			}
			return	temp;
		}

		/// <summary>
		/// 取得最大/最小的排序数值
		/// </summary>
		/// <param name="type">链接类型</param>
		/// <param name="sort">MAX/MIN</param>
		/// <param name="sid">导航Id</param>
		/// <returns>整形</returns>
		public int SjGetSort(string type,string sort,int sid)
		{
			// Same validation and fallback as GetSort; sid is joined before the Passed piece.
			string order = sort == null ? "" : sort.Trim().ToLower();
			if (order != "" && order != "asc" && order != "desc")
				return 0;
			string	Passed	=	type ==	Encoding.GetString("cABhAHMAcwA=")	?	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MQA=")	:	Encoding.GetString("dAByAHUAZQA=")	:	System.Configuration.ConfigurationManager.AppSettings[Encoding.GetString("RABiAFQAeQBwAGUA")]	==	Encoding.GetString("")	?	Encoding.GetString("MAA=")	:	Encoding.GetString("");
			string s=Encoding.GetString("UwBFAEwARQBDAFQAIABUAE8AUAAgADEAIABTAG8AcgB0ACAARgBSAE8ATQAgAEwAaQBuAGsAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A")+sid+Encoding.GetString("IABhAG4AZAAgAFAAYQBzAHMAZQBkAD0A")+Passed+Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABTAG8AcgB0ACAA")+order;
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			SqlCommand myCommand=new SqlCommand(s,myConnection);
			int temp=0;
			try
			{
				myConnection.Open();
				temp=int.Parse(myCommand.ExecuteScalar().ToString());
			}
			catch
			{
				temp=0;
			}
			finally
			{
				myConnection.Close();
			}
			return	temp;
		}	

		/// <summary>
		///	交换其中两个记录的排列顺序
		/// </summary>
		/// <param name="one">链接One</param>
		/// <param name="two">链接Two</param>
		private void ChangeSort(int one, int two)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			// Joins two and then one, both ints, into the command and runs it on its own
			// connection. There is no catch, so errors pass through the public ChangeSort to its
			// caller.
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABMAGkAbgBrACAAUwBFAFQAIABTAG8AcgB0ACAAPQAgAA==")+two+Encoding.GetString("IABXAEgARQBSAEUAIABMAGkAbgBrAEkARAA9AA==")+one,myConnection);
			try
			{
				myConnection.Open();
				myCommand.ExecuteNonQuery();
			}
			finally
			{
				myConnection.Close();
			}
		}
		#endregion
		#region Update
		/// <summary>
		/// 更新链接
		/// </summary>
		/// <param name="linkID">链接ID</param>
		/// <param name="name">名称</param>
		/// <param name="url">链接URL</param>
		/// <param name="remark">备注</param>
		/// <param name="logo">LOGO URL</param>
		/// <param name="addTime">添加日期</param>
		/// <param name="sort">排序</param>
		/// <param name="home">是否在首页显示</param>
		/// <param name="passed">是否审核通过</param>
		public int UpdateLink(        int	linkID      ,string		name	       ,string		url		       ,string		remark	       ,string		logo	       ,DateTime	addTime     ,int		sort        ,
			bool		home        ,bool		passed      )
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			ConfigDB.RENSALIO_CheckSql();	
			// The text is built before the try, so a null string argument throws to the caller
			// instead of producing -1. Strings get the same Replace as in AddLink, and addTime is
			// rendered through DateTime.ToString in the current culture.
			SqlCommand myCommand=new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABMAGkAbgBrACAAUwBFAFQACQBbAE4AYQBtAGUAXQAgAD0AIAAnAA==")+name.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"'"
												+	"	,Url	=	'"+url.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))+"'"
												+	"	,Remark	=	'"+remark.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))
												+	Encoding.GetString("JwAsAEwAbwBnAG8AIAA9ACAAJwA=")+logo.Replace(Encoding.GetString("JwA="),Encoding.GetString("JwAnAA=="))
												+	Encoding.GetString("JwAsAEEAZABkAFQAaQBtAGUAIAA9ACAAJwA=")+addTime
												+	Encoding.GetString("JwAsAFMAbwByAHQAIAA9ACAA")+sort
												+Encoding.GetString("LABIAG8AbQBlACAAPQAgAA==")+(home	?	Encoding.GetString("MQA=")	:	Encoding.GetString("MAA="))
												+	Encoding.GetString("LABQAGEAcwBzAGUAZAAgAD0AIAA=")+(passed?Encoding.GetString("MQA="):Encoding.GetString("MAA="))
												+	Encoding.GetString("IABXAEgARQBSAEUAIABMAGkAbgBrAEkARAAgAD0AIAA=")		+	linkID,myConnection);
			int	i=0;
			try
			{
				myConnection.Open();
				// Returns the affected-row count, which is 0 when no row has this linkID, or -1
				// for any exception from Open or the update.
				i=myCommand.ExecuteNonQuery();
			}
			catch
			{
				i=-1;
			}
			finally
			{
				myConnection.Close();
			}
			return	i;
		}
		#endregion
	}
}
