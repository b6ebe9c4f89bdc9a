/*
 * Reads product categories from the Category table. The shared column list and the Fill helper
 * back all but GetCategoryNameFromID, and the three list methods differ only in their WHERE
 * filters, each sorting by Sort then CategoryID so rows with equal Sort still come back in a fixed
 * order. The Create page generators use GetSubCategoriess(0) and GetSortCategories(0, ...) for the
 * top-level lists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using model;

namespace shujuc
{
	/// <summary>
	/// 商品分类
	/// </summary>
	public class CategoryDB
	{
		/// <summary>
		/// Queries start from this column list, and GetCategoryDetails reads these same names from
		/// the row.
		/// </summary>
		private const string CategoryColumns = "SELECT CategoryID, Name, ParentID, ParentPath, Sort, IsActive, IsShow, InBar, InNav, CanAdd, CustomField, Jgchoose, Lowp, Hightp, Color, Bold, HeadAd, ProductAd FROM Category";

		private DataTable Fill(string sql, params SqlParameter[] parameters)
		{
			// The connection is left closed: SqlDataAdapter.Fill opens it for the query and closes
			// it afterwards.
			SqlCommand myCommand = new SqlCommand(sql, new SqlConnection(ConnectionString.GetConnectionString()));
			myCommand.Parameters.AddRange(parameters);
			DataTable table = new DataTable();
			new SqlDataAdapter(myCommand).Fill(table);
			return table;
		}

		/// <summary>
		/// 取得分类信息; an empty record when there is no such category
		/// </summary>
		public CategoryDetails GetCategoryDetails(int categoryID)
		{
			DataTable table = Fill(CategoryColumns + " WHERE CategoryID = @CategoryID", new SqlParameter("@CategoryID", categoryID));
			CategoryDetails category = new CategoryDetails();
			// An unknown id leaves the table empty, and the record is returned unfilled.
			if (table.Rows.Count > 0)
			{
				DataRow row = table.Rows[0];
				// Each cast needs its column to be non-null and of the matching type, or it throws
				// InvalidCastException.
				category.CategoryID = (int)row["CategoryID"];
				category.Name = (string)row["Name"];
				category.ParentID = (int)row["ParentID"];
				category.ParentPath = (string)row["ParentPath"];
				category.Sort = (int)row["Sort"];
				category.IsActive = (bool)row["IsActive"];
				category.IsShow = (bool)row["IsShow"];
				category.InBar = (bool)row["InBar"];
				category.InNav = (bool)row["InNav"];
				category.CanAdd = (bool)row["CanAdd"];
				category.CustomField = (string)row["CustomField"];
				category.Jgchoose = (string)row["Jgchoose"];
				category.Lowp = (decimal)row["Lowp"];
				category.Hightp = (decimal)row["Hightp"];
				category.Color = (string)row["Color"];
				category.Bold = (string)row["Bold"];
				category.HeadAd = (string)row["HeadAd"];
				category.ProductAd = (string)row["ProductAd"];
			}
			return category;
		}

		/// <summary>
		/// 分类名称, "" when there is no such category
		/// </summary>
		public string GetCategoryNameFromID(int categoryID)
		{
			SqlConnection myConnection = new SqlConnection(ConnectionString.GetConnectionString());
			SqlCommand myCommand = new SqlCommand("SELECT Name FROM Category WHERE CategoryID = @CategoryID", myConnection);
			myCommand.Parameters.AddWithValue("@CategoryID", categoryID);
			myConnection.Open();
			object name = myCommand.ExecuteScalar();
			myConnection.Close();
			// ExecuteScalar gives null when no row matches, and Convert.ToString turns null into
			// "".
			return Convert.ToString(name);
		}

		/// <summary>
		/// The category's own row.
		/// </summary>
		public DataSet GetCategoryss(int categoryID)
		{
			DataSet ds = new DataSet();
			// The one-row table goes into a DataSet, so callers reach it as Tables[0].
			ds.Tables.Add(Fill(CategoryColumns + " WHERE CategoryID = @CategoryID", new SqlParameter("@CategoryID", categoryID)));
			return ds;
		}

		/// <summary>
		/// The sub-categories that are shown, in their order.
		/// </summary>
		public DataTable GetSubCategoriess(int parentID)
		{
			return Fill(CategoryColumns + " WHERE ParentID = @ParentID AND IsShow = 1 ORDER BY Sort, CategoryID", new SqlParameter("@ParentID", parentID));
		}

		/// <summary>
		/// Every sub-category, shown or not, in their order.
		/// </summary>
		public DataTable GetSubCategoriessd(int parentID)
		{
			return Fill(CategoryColumns + " WHERE ParentID = @ParentID ORDER BY Sort, CategoryID", new SqlParameter("@ParentID", parentID));
		}

		/// <summary>
		/// The sub-categories in their order; each flag that is true keeps only the categories
		/// that have it.
		/// </summary>
		public DataTable GetSortCategories(int parentID, bool inBar, bool inNav, bool isShow, bool isActive, bool canAdd)
		{
			// Each true flag appends one more AND condition; Createe passes inBar only, giving
			// WHERE ParentID = @ParentID AND InBar = 1, while all flags false return every child
			// of parentID.
			string sql = CategoryColumns + " WHERE ParentID = @ParentID";
			sql += inBar ? " AND InBar = 1" : "";
			sql += inNav ? " AND InNav = 1" : "";
			sql += isShow ? " AND IsShow = 1" : "";
			sql += isActive ? " AND IsActive = 1" : "";
			sql += canAdd ? " AND CanAdd = 1" : "";
			return Fill(sql + " ORDER BY Sort, CategoryID", new SqlParameter("@ParentID", parentID));
		}
	}
}
