using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using model;
using shujuc;

namespace web
{
    /// <summary>
    /// 生成静态HTML页面: the fields and helpers that the generators share, and the front pages.
    /// Each front page is written from Template/static/page.html under the folder that
    /// AppSettings["VirtualDir"] names.
    /// </summary>
    public partial class Create
    {
        public ConfigDetails config = new ConfigDetails();
        public CategoryDetails category = new CategoryDetails();
        public string HasSubCategory = string.Empty;
        /// <summary>
        /// Products per page of a category page and of the product list.
        /// </summary>
        public int categoryPageSize = 24;
        public int listPageSize = 24;

        public string GetResourceString(string str)
        {
            return WebUtils.GetString(str);
        }

        public string GetCurrentPosition(string cid)
        {
            return new Supply.Cz().GetCurrentPosition(cid);
        }

        public string GetCurrentPositions(string cid)
        {
            return GetCurrentPosition(cid);
        }

        /// <summary>
        /// Writes every front page again, so that each carries the statistics tool's code.
        /// </summary>
        public void Created()
        {
            createdef();
            createnewindex();
            createnewpro();
            createrecompro();
            createotherpro();
            createpopularpro();
            createpp();
            Createe();
            Createf();
        }

        private void WritePage(string fileName, string title, string content)
        {
            config = new ConfigDB().GetSystemConfig();
            string html = File.ReadAllText(HttpContext.Current.Server.MapPath("~/Template/static/page.html"), Encoding.UTF8);
            html = html.Replace("$title", HttpUtility.HtmlEncode(title))
                .Replace("$keywords", HttpUtility.HtmlEncode(config.MetaKeywords))
                .Replace("$description", HttpUtility.HtmlEncode(config.MetaDescription))
                .Replace("$content", content)
                .Replace("$statscode", config.StatsCode);
            string target = HttpContext.Current.Server.MapPath("~/") + ConfigurationManager.AppSettings["VirtualDir"] + "/";
            Directory.CreateDirectory(target);
            File.WriteAllText(target + fileName, html, Encoding.UTF8);
        }

        private string ProductList(DataTable products)
        {
            string list = "<ul>";
            foreach (DataRow row in products.Rows)
            {
                list += "<li>" + HttpUtility.HtmlEncode(row["Name"]) + " " + WebUtils.gethb() + string.Format("{0:0.00}", row["MemberPrice"]) + "</li>";
            }
            return list + "</ul>";
        }

        /// <summary>
        /// 首页 (index.html): the categories, the newest products and the news.
        /// </summary>
        public void createdef()
        {
            WritePage("index.html", new ConfigDB().GetSystemConfig().SiteTitle,
                WebUtils.GetCategories() + ProductList(new ProductDB().GetTopListt(0, "", 10).Tables[0]) + "<ul>" + WebUtils.GetNewss(0, 5, 13, "news", "<li>", "</li>", 1) + "</ul>");
        }

        /// <summary>
        /// 主页面显示 (newindex.html): each shown top-level category with its newest products.
        /// </summary>
        public void createnewindex()
        {
            string content = "";
            foreach (DataRow row in new CategoryDB().GetSubCategoriess(0).Rows)
            {
                content += "<h2>" + HttpUtility.HtmlEncode(row["Name"]) + "</h2>" + ProductList(new ProductDB().GetTopListt((int)row["CategoryID"], "", 5).Tables[0]);
            }
            WritePage("newindex.html", "Home", content);
        }

        /// <summary>
        /// 新品 (newpro.html)
        /// </summary>
        public void createnewpro()
        {
            WritePage("newpro.html", "New products", ProductList(new ProductDB().GetTopListt(0, "", 20).Tables[0]));
        }

        /// <summary>
        /// 推荐商品 (recompro.html)
        /// </summary>
        public void createrecompro()
        {
            WritePage("recompro.html", "Recommended products", ProductList(new ProductDB().GetTopListt(0, "IsCommend", 20).Tables[0]));
        }

        /// <summary>
        /// 特价商品 (otherpro.html)
        /// </summary>
        public void createotherpro()
        {
            WritePage("otherpro.html", "Special offers", ProductList(new ProductDB().GetTopListt(0, "IsSpecialOffer", 20).Tables[0]));
        }

        /// <summary>
        /// 热卖商品 (popularpro.html)
        /// </summary>
        public void createpopularpro()
        {
            WritePage("popularpro.html", "Hot products", ProductList(new ProductDB().GetTopListt(0, "IsHot", 20).Tables[0]));
        }

        /// <summary>
        /// 品牌 (pp.html): the brands of each shown top-level category.
        /// </summary>
        public void createpp()
        {
            string content = "";
            foreach (DataRow row in new CategoryDB().GetSubCategoriess(0).Rows)
            {
                content += "<h2>" + HttpUtility.HtmlEncode(row["Name"]) + "</h2><ul>";
                foreach (DataRow brand in new ProductDB().getAllpp((int)row["CategoryID"]).Tables[0].Rows)
                {
                    content += "<li>" + HttpUtility.HtmlEncode(brand["Brand"]) + "</li>";
                }
                content += "</ul>";
            }
            WritePage("pp.html", "Brands", content);
        }

        /// <summary>
        /// 导条 (bar.html): the top-level categories in the bar.
        /// </summary>
        public void Createe()
        {
            WritePage("bar.html", "Categories", WebUtils.CategoryList(new CategoryDB().GetSortCategories(0, true, false, false, false, false)));
        }

        /// <summary>
        /// 导航 (nav.html): the top-level categories in the navigation.
        /// </summary>
        public void Createf()
        {
            WritePage("nav.html", "Navigation", WebUtils.CategoryList(new CategoryDB().GetSortCategories(0, false, true, false, false, false)));
        }
    }
}
