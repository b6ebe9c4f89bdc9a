using System.Data;
using System.Linq;
using shujuc;
using Xunit;

namespace tests
{
    /// <summary>
    /// The data calls that only Supply/Cz.aspx and the static page generators reach.
    /// </summary>
    [Collection("site")]
    public class DataLayerTests
    {
        static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void CategoriesAreReadAlongTheirTree()
        {
            var db = new CategoryDB();
            model.CategoryDetails green = db.GetCategoryDetails(2);
            Assert.Equal("0,1", green.ParentPath);
            Assert.Equal(1, green.ParentID);
            Assert.Equal("Tea", db.GetCategoryNameFromID(1));
            Assert.Equal("", db.GetCategoryNameFromID(99));
            Assert.Equal("Tea", db.GetCategoryss(1).Tables[0].Rows[0]["Name"]);
            Assert.Equal(new[] { "Green" }, Column(db.GetSubCategoriess(1), "Name"));
            Assert.Equal(new[] { "Green", "Hidden" }, Column(db.GetSubCategoriessd(1), "Name"));
            Assert.Equal(new[] { "Green" }, Column(db.GetSortCategories(1, false, true, false, false, false), "Name"));
            Assert.Empty(Column(db.GetSortCategories(1, true, false, false, false, false), "Name"));
        }

        [Fact]
        public void CategoryFlagsAndSortChange()
        {
            var nav = new catedb();
            nav.ChangeIsShowStatus(3, true);
            nav.ChangeCatSort(3, "0");
            try
            {
                Assert.Equal(new[] { "Hidden", "Green" }, Column(new CategoryDB().GetSubCategoriess(1), "Name"));
            }
            finally
            {
                nav.ChangeIsShowStatus(3, false);
                nav.ChangeCatSort(3, "2");
            }
            Assert.Equal(new[] { "Green" }, Column(new CategoryDB().GetSubCategoriess(1), "Name"));
        }

        [Fact]
        public void ProductListsFollowTheFlags()
        {
            var db = new ProductDB();
            Assert.Equal(new[] { "2", "1" }, Column(db.GetCategoryProductsTable(1), "ProductID"));
            Assert.Equal(new[] { "1" }, Column(db.GetCategoryProductsTable(2), "ProductID"));
            Assert.Equal(new[] { "Green tea" }, Column(db.GetTopListt(1, "IsHot", 5).Tables[0], "Name"));
            Assert.Equal(new[] { "Black tea" }, Column(db.GetTopListt(0, "New", 1).Tables[0], "Name"));
            using (var reader = db.GetTopList(0, "IsCommend", 5))
            {
                Assert.True(reader.Read());
                Assert.Equal("Black tea", reader["Name"]);
                Assert.False(reader.Read());
            }
            Assert.Equal(new object[] { 1, 2 }, db.getcateid(1).ToArray());

            db.ChangeProductStatus(2, 0);
            db.ChangeProductHot(2, 1);
            try
            {
                Assert.Equal(new[] { "1" }, Column(db.GetCategoryProductsTable(1), "ProductID"));
                db.ChangeProductStatus(2, 1);
                Assert.Equal(new[] { "Black tea", "Green tea" }, Column(db.GetTopListt(1, "IsHot", 5).Tables[0], "Name"));
            }
            finally
            {
                db.ChangeProductStatus(2, 1);
                db.ChangeProductHot(2, 0);
            }
        }

        [Fact]
        public void SearchFiltersCountTheCategorysProducts()
        {
            var db = new ProductDB();
            Assert.Equal(1, db.Getnum(1, "|1|Large"));
            Assert.Equal(0, db.Getnum(2, "|1|Small"));
            Assert.Equal(1, db.Getnum1(1, "River+side"));
            Assert.Equal(1, db.Getnum2(1, "100-200"));
            Assert.Equal(1, db.Getnum2(1, "0-100"));
            Assert.Equal(new[] { "Hills", "River side" }, Column(db.GetPp(1).Tables[0], "Brand"));
            Assert.Equal(new[] { "Hills" }, Column(db.GetPp(2).Tables[0], "Brand"));
            Assert.Equal(new[] { "Hills", "River side" }, Column(db.getAllpp(1).Tables[0], "Brand"));
            model.ProductFieldDetails field = new ProductFieldDB().GetProductFieldDetails(1);
            Assert.True(field.AddToAdvSearch);
            Assert.Equal("Small,Large", field.FieldValues);
        }

        [Fact]
        public void HelpCategoryMovesUpAndDown()
        {
            var db = new ArticleCategoryDB();
            db.ChangeSort(2, "up");
            Assert.Equal("1", Db.Scalar("SELECT Sort FROM ArticleCategory WHERE ArticleCategoryID = 2"));
            Assert.Equal("2", Db.Scalar("SELECT Sort FROM ArticleCategory WHERE ArticleCategoryID = 1"));
            db.ChangeSort(2, "up");
            Assert.Equal("1", Db.Scalar("SELECT Sort FROM ArticleCategory WHERE ArticleCategoryID = 2"));
            db.ChangeSort(2, "down");
            Assert.Equal("2", Db.Scalar("SELECT Sort FROM ArticleCategory WHERE ArticleCategoryID = 2"));
            db.ChangeInNavStatus(1, 0);
            Assert.Equal("0", Db.Scalar("SELECT Status FROM ArticleCategory WHERE ArticleCategoryID = 1"));
        }

        [Fact]
        public void SwitchesTurnSettingsOnAndOff()
        {
            new ADDB().ChangeInNavStatus(23, 1);
            Assert.True(new ADDB().GetADDetails(23).IsOpen);
            new PaymentDB().ChangePaymentStatus(2, 0);
            Assert.Equal(0, new PaymentDB().GetPaymentDetails(2).Status);
            Assert.Equal(0, new supply().GetCloseByID(1));
            Db.Execute("UPDATE supply SET Isclose = 1 WHERE Id = 1");
            Assert.Equal(1, new supply().GetCloseByID(1));
            Db.Execute("UPDATE supply SET Isclose = 0 WHERE Id = 1");
            var currency = new CurrencyDB();
            currency.SetDefaultCurrency(2);
            try
            {
                Assert.Equal("USD", currency.GetDefaultCurrencySign());
            }
            finally
            {
                currency.SetDefaultCurrency(1);
            }
            Assert.Equal("CNY", currency.GetDefaultCurrencySign());
        }

        [Fact]
        public void ReviewsTopicsSalesAndCustomFieldItems()
        {
            Assert.Equal(2, new ReviewDB().Getplnum(1));
            Assert.Equal(new[] { "Spring tea" }, Column(new TopicDB().Getallzt(1).Tables[0], "Ztname"));
            Assert.Equal(new[] { "2", "1" }, Column(new OrderDB().GetMaxSaleProductt(5, 1).Tables[0], "ProductID"));
            Assert.Equal(new[] { "2" }, Column(new OrderDB().GetMaxSaleProductt(1, 1).Tables[0], "ProductID"));
            Db.Execute("INSERT INTO CustomFieldItem (ShopProductID, FieldID, ItemName) VALUES (2, 1, 'Large')");
            Assert.Equal(2, new ProductDB().Getnum(1, "|1|Large"));
            new ProductDB().DeleteCustomFieldItem(int.Parse(Db.Scalar("SELECT MAX(CustomFieldItemID) FROM CustomFieldItem")));
            Assert.Equal(1, new ProductDB().Getnum(1, "|1|Large"));
        }

        [Fact]
        public void CzAnswersNothingWithoutItsSession()
        {
            var browser = new Browser();
            Assert.Equal(System.Net.HttpStatusCode.OK, browser.Get("Supply/Cz.aspx").StatusCode);
            Assert.Equal("", browser.Page);
        }
    }
}
