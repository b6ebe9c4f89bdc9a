using System;
using System.Data;
using System.Data.SqlClient;

namespace shujuc
{
	/// <summary>
	/// 前台导航: the categories' places on the front pages
	/// </summary>
	public class catedb
	{
		private void Update(string column, int categoryID, object value)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("UPDATE Category SET " + column + " = @Value WHERE CategoryID = @CategoryID", myConnection);
			myCommand.Parameters.AddWithValue("@Value", value);
			myCommand.Parameters.AddWithValue("@CategoryID", categoryID);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		public void ChangeActiveStatus(int categoryID, bool isActive)
		{
			Update("IsActive", categoryID, isActive);
		}

		/// <summary>
		/// 分类数字排序: sets the category's sort number
		/// </summary>
		public void ChangeCatSort(int categoryID, string sort)
		{
			Update("Sort", categoryID, int.Parse(sort));
		}

		public void ChangeInBarStatus(int categoryID, bool inBar)
		{
			Update("InBar", categoryID, inBar);
		}

		public void ChangeInNavStatus(int categoryID, bool inNav)
		{
			Update("InNav", categoryID, inNav);
		}

		public void ChangeIsShowStatus(int categoryID, bool isShow)
		{
			Update("IsShow", categoryID, isShow);
		}
	}
}
