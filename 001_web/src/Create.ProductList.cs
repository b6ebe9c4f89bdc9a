/*
 * Generates the product list as static HTML files by filling a template read from disk and writing
 * the result under a directory taken from the app settings. createdlist loads the site
 * configuration and, for category 0, the category data, the product table and the sub-category
 * table. With no products it writes a single page whose product area holds a fixed fragment.
 * Otherwise it walks the products, collects listPageSize cells per page, and at each page boundary
 * builds the pager links, fills the template and writes one numbered file. The config and
 * HasSubCategory members are written here and read while filling each template, and listPageSize
 * must be positive because it is used as a modulus and divisor.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace web
{
    /// <summary>
    /// 生成静态HTML页面
    /// </summary>
    public partial class Create
    {
        #region 生成商品列表文件
        /// <summary>
        /// Builds every list page in one pass and returns nothing. Failures are reported by writing
        /// the exception message to the current HTTP response and ending it, so the method must run
        /// inside a request where HttpContext.Current is set.
        /// </summary>
        public void createdlist()
        {
            // The configuration is fetched again on each call and kept in the config member. The
            // site title, meta description, meta keywords, shop-stop flag and shop-stop words
            // placed into every page all come from this object.
            config = (new shujuc.ConfigDB()).GetSystemConfig();
            string pagerhtml = "";
            int pageItems = 0; //一页显示的商品数量
            int done = 0; //将显示的商品数量
            // Number of the page being finished. It is counted from 1 each time a page is flushed,
            // picks the pager window and appears in the output file name.
            int num = 0;
            // total is the page count computed at each flush, and i is the loop index for the page
            // links.
            int i, total; //分页时用到的
            int maxpage = 5; //列表页面显示页码数
            // Zero-based index of the block of maxpage links that holds the current page. It is
            // used only when the current page lies past the first block.
            int pageGroup; //分页用到的变量
            // Collects the numbered page links for the page being flushed and is cleared after
            // each file is written.
            string search = "";
            // Fixed at 0 and passed to each category and product query and to GetCurrentPositions.
            int categoryId = 0;
            // ds is read only in the categoryId > 0 branches, where row 0 of its first table
            // supplies the picture list and the header ad.
            DataSet ds = (new shujuc.CategoryDB()).GetCategoryss(categoryId);
            DataTable dt = (new shujuc.ProductDB()).GetCategoryProductsTable(categoryId);
            // The product count chooses between the single empty page and the paged output, and it
            // is the divisor in the last-item check below. With zero products that modulus is
            // never reached.
            int productcount = dt.Rows.Count;
            string productcont = "";
            // 1-based position of the product in the whole table. Unlike pageItems it is never
            // reset, so the row breaks every four items are counted from the first product
            // overall.
            int itemNo = 1;
            // With no products only one file is written, its pager stays empty, and no page
            // numbering applies.
            if (productcount == 0)
            {
                // The product area receives a fixed decoded fragment instead of product cells.
                productcont = StringDecoder.Decode("PGRpdiBhbGlnbj0iY2VudGVyIj6bwZP2TFt4ZbCL8JQ8YnLqg66RvpD3zv8=");
                pagerhtml = "";
                // Output directory is the mapped application root joined with an app-settings
                // value and a separator. The template path below is built the same way from
                // another setting.
                string lujing = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA=="))
                    + System.Configuration.ConfigurationManager.AppSettings[StringDecoder.Decode("VgBpAHIAdAB1AGEAbABEAGkAcgA=")] + StringDecoder.Decode("LwA=");
                // The same named code page is used both to read the template and to write the
                // page, so template text and database text end up in one encoding.
                Encoding encoding = Encoding.GetEncoding(StringDecoder.Decode("ZwBiADIAMwAxADIA"));
                // The template file name is a fixed literal, so the empty page and every numbered
                // page are filled from the same template.
                string templatePath = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==")
                    + ConfigurationManager.AppSettings[StringDecoder.Decode("dABlAG0AcAA=")] + "/" + StringDecoder.Decode("776soo5Y"));//模板文件名称
                StreamReader sr = null;
                StreamWriter sw = null;
                string tz = string.Empty;
                // The whole template is read into tz before any placeholder is replaced. On
                // failure the message is written to the response and Response.End stops the
                // request before any file is written.
                try
                {
                    sr = new StreamReader(templatePath, encoding);
                    tz = sr.ReadToEnd();
                    sr.Close();
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                    sr.Close();
                }
                //下面是一级列表页面的生成
                string wen = StringDecoder.Decode("");
                string piclist = string.Empty;
                // With a positive categoryId the picture list is taken from row 0 of the category
                // data. Otherwise it comes from WebUtils.GetAD called with 24.
                if (categoryId > 0)
                {
                    piclist = ds.Tables[0].Rows[0][StringDecoder.Decode("")].ToString();
                }
                else
                {
                    piclist = WebUtils.GetAD(24);
                }
                string headad = string.Empty;
                // The header ad follows the same rule, with WebUtils.GetAD(23) as the fallback.
                if (categoryId > 0)
                {
                    headad = ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
                }
                else
                {
                    headad = WebUtils.GetAD(23);
                }
                // Sub-categories of the current category feed both the HasSubCategory value and
                // the category table.
                DataTable dt2 = (new shujuc.CategoryDB()).GetSubCategoriess(categoryId);
                // The row count is compared as a string with a decoded literal, and on a match
                // HasSubCategory is set to another decoded value. Nothing here resets it, so a
                // value set earlier stays in place when the counts do not match.
                if (dt2.Rows.Count.ToString() == StringDecoder.Decode("MAA="))
                {
                    HasSubCategory = StringDecoder.Decode("bgBvAG4AZQA=");
                }
                string Categorylist = string.Empty;
                // Opens the sub-category table. Each row below adds one cell made of a link,
                // optional wrapper fragments, a colour taken from a column, the name, and a count
                // from WebUtils.ProductNum.
                Categorylist += StringDecoder.Decode("PAB0AGEAYgBsAGUAIABpAGQAPQAiAGQAbABTAHUAYgBDAGEAdABMAGkAcwB0ACIAIABjAGwAYQBzAHMAPQAiAHQAZABiAGcAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIAMAAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgAzACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADMAMABwAHgAIgA+ADwAdAByAD4A");
                int categoryNo = 1;
                for (int ki = 0; ki < dt2.Rows.Count; ki++)
                {
                    Categorylist += StringDecoder.Decode("") + dt2.Rows[ki][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()
                                   + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                    // This check and the one after the name test the same condition, so the
                    // opening and closing wrapper fragments are always added in pairs.
                    if (dt2.Rows[ki][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                    {
                        Categorylist += StringDecoder.Decode("PABiAD4A");
                    }
                    Categorylist += StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A")
                                + dt2.Rows[ki][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=")
                                + dt2.Rows[ki][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");
                    if (dt2.Rows[ki][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                    {
                        Categorylist += StringDecoder.Decode("PAAvAGIAPgA=");
                    }
                    Categorylist += StringDecoder.Decode("PAAvAGEAPgAoAA==")
                                + WebUtils.ProductNum(dt2.Rows[ki][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString())
                                + StringDecoder.Decode("KQA8AC8AdABkAD4A");
                    // A row break is added after every seventh cell, so 15 sub-categories give
                    // rows of 7, 7 and 1.
                    if (categoryNo % 7 == 0)
                    {
                        Categorylist += StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                    }
                    categoryNo++;
                }
                Categorylist += StringDecoder.Decode("");
                // Placeholders are replaced one after another across the whole template. Text
                // inserted by an earlier Replace is therefore searched by the later ones, and a
                // placeholder absent from the template has no effect.
                tz = tz.Replace(StringDecoder.Decode("JAB0AGkAdABsAGUA"), config.SiteTitle);
                tz = tz.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
                tz = tz.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
                tz = tz.Replace(StringDecoder.Decode("JAB3AGgAZQByAGUA"), GetResourceString(StringDecoder.Decode("")));
                // The position text is computed from categoryId, here 0.
                tz = tz.Replace(StringDecoder.Decode("JABwAG8AcwA="), GetCurrentPositions(categoryId.ToString()));
                tz = tz.Replace(StringDecoder.Decode("JABwAGkAYwBsAGkAcwB0AA=="), piclist);
                tz = tz.Replace(StringDecoder.Decode("JABoAGUAYQBkAGEAZAA="), headad);
                // HasSubCategory is inserted as it stands, including any value left from an
                // earlier call.
                tz = tz.Replace(StringDecoder.Decode("JABoAGEAcwBjAGEAdABlAA=="), HasSubCategory);
                tz = tz.Replace(StringDecoder.Decode("JABjAGEAdABlAG4AYQBtAGUA"),
                               GetResourceString(StringDecoder.Decode("UwB1AGIAQwBhAHQAZQBnAG8AcgB5AEwAaQBzAHQA")));
                tz = tz.Replace(StringDecoder.Decode("JABsAGkAcwB0AA=="), Categorylist);
                tz = tz.Replace(StringDecoder.Decode("JABjAGEAdABlAGcAbwByAHkAbgBhAG0AZQA="),
                               GetResourceString(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AA==")));
                // productcont and pagerhtml, built above, fill the product area and the pager.
                tz = tz.Replace(StringDecoder.Decode("JAB6AGgAZQBuAGcAaABhAG8AbABpAGUAYgA="), productcont);
                tz = tz.Replace(StringDecoder.Decode("JABmAGkAeQBlAGkAYQBuAA=="), pagerhtml);
                // The shop-stop placeholder gets one decoded literal when config.ShopStop is true
                // and another when it is false.
                tz = tz.Replace(StringDecoder.Decode("JABzAGUAdABzAHQAbwBw"),
                               config.ShopStop ? StringDecoder.Decode("VAByAHUAZQA=") : StringDecoder.Decode(""));
                tz = tz.Replace(StringDecoder.Decode("JAB3AG8AcgBkAA=="), config.ShopStopWords);
                tz = tz.Replace(StringDecoder.Decode("JABzAGUAYQByAGMAaAA="), GetResourceString(StringDecoder.Decode("")));
                tz = tz.Replace(StringDecoder.Decode("JABmAGUAZQBkAGIAYQBjAGsA"), GetResourceString(StringDecoder.Decode("")));
                try
                {
                    // The file goes to lujing + wen. Because append is false, an existing file of
                    // the same name is overwritten rather than extended.
                    sw = new StreamWriter(lujing + wen, false, encoding);
                    sw.Write(tz);
                    sw.Flush();
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                }
                finally
                {
                    // The writer is closed in finally, so the file handle is released even when
                    // the write fails.
                    if (sw != null) sw.Close();
                    sr.Close();
                }
                //一级列表生成结束
            }
            else
            {
                #region 二种情况页面生成，商品数量大于每页显示商品的数量，商品数量小于每页显示商品数量，相等情况一起生成
                // Each product adds one cell to productcont. When the page fills or the table
                // ends, the collected cells are written as one file and the per-page state is
                // cleared.
                for (int i2 = 0; i2 < dt.Rows.Count; i2++)
                {
                    // pageItems is 0 at the start and after each flush, so this opens a new
                    // product table at the first item of every page.
                    if ((pageItems % listPageSize) == 0)
                    {
                        productcont += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");

                    }
                    productcont += StringDecoder.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAdgBhAGwAaQBnAG4APQAiAHQAbwBwACIAPgA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADkAOQAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ACAAPAB0AHIAPgAgADwAdABkACAAdgBhAGwAaQBnAG4APQAiAHQAbwBwACIAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADEAIABiAGcAYwBvAGwAbwByAD0AIwBDAEMAQwBDAEMAQwAgAHcAaQBkAHQAaAA9ADEANgAwACAAaABlAGkAZwBoAHQAPQAxADYAMAA+AA==");
                    // The link and image are built from columns of the current row, and the same
                    // row's name is used again in the caption fragments below.
                    productcont += StringDecoder.Decode("IAA8AHQAcgA+ACAAPAB0AGQAIABiAGcAYwBvAGwAbwByAD0AIwBGAEYARgBGAEYARgA+ADwAZABpAHYAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAPgA8AGEAIAAgAHQAYQByAGcAZQB0AD0AIgBfAGIAbABhAG4AawAiACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=")
                    + dt.Rows[i2][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("");
                    productcont += StringDecoder.Decode("IAA8AGkAbQBnACAAIABzAHIAYwA9ACcA")
                    + dt.Rows[i2][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("")
                    + dt.Rows[i2][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("");
                    productcont += StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+ADwALwB0AGQAPgA8AC8AdAByAD4APAB0AHIAPgA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgBiAG8AdAB0AG8AbQAiAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGIAbwByAGQAZQByAD0AMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgA=");
                    // WebUtils.CutString1 receives the name column and 13, and its result is
                    // placed between decoded fragments next to the product's link.
                    productcont += StringDecoder.Decode("") + WebUtils.gethb() + StringDecoder.Decode("")
                                + string.Format(StringDecoder.Decode(""), dt.Rows[i2][StringDecoder.Decode("")]).ToString()
                                + StringDecoder.Decode("") + dt.Rows[i2][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString()
                                + StringDecoder.Decode("")
                                + WebUtils.CutString1(dt.Rows[i2][StringDecoder.Decode("TgBhAG0AZQA=")].ToString(), 13)
                                + StringDecoder.Decode("");
                    productcont += StringDecoder.Decode("");
                    productcont += StringDecoder.Decode("IAAgADwAdAByAD4AIAA=");
                    // The product column value is converted with Convert.ToInt32 for both the
                    // rating and the review count. It must hold an integer string, or a
                    // FormatException propagates out of this method.
                    productcont += StringDecoder.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQBTAFQAWQBMAEUANgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQA4AD4A")
                                + WebUtils.GetRating(Convert.ToInt32(dt.Rows[i2][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString()))
                                + StringDecoder.Decode("")
                                + new shujuc.ReviewDB().Getplnum(Convert.ToInt32(
                          dt.Rows[i2][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString())).ToString()
                                + StringDecoder.Decode("");
                    productcont += StringDecoder.Decode("IAA8AC8AdAByAD4AIAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+ADwALwB0AHIAPgA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                    // A row break after every fourth product gives four cells per row. Because
                    // itemNo counts across pages, with listPageSize 10 the breaks on page two fall
                    // after its 2nd, 6th and 10th cell (itemNo 12, 16 and 20).
                    if ((itemNo % 4) == 0)
                    {
                        productcont += StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                    }
                    // True at itemNo equal to listPageSize, twice listPageSize and so on, which is
                    // the last cell of each full page.
                    if ((itemNo % listPageSize) == 0)
                    {
                        productcont += StringDecoder.Decode("");
                    }
                    // itemNo runs from 1 to productcount, so this is true only at the last
                    // product.
                    if ((itemNo % productcount) == 0)
                    {
                        productcont += StringDecoder.Decode("");
                    }
                    // pageItems counts the cells on the current page and is reset at each flush,
                    // while done and itemNo keep counting across the whole table.
                    pageItems++;
                    done++;
                    itemNo++;
                    // A page is flushed when it holds listPageSize cells or when the last product
                    // has been added. With 23 products and listPageSize 10, flushes happen after
                    // products 10, 20 and 23.
                    if (pageItems == listPageSize || done == productcount)
                    {
                        // num becomes the number of the page being flushed, which is 1, 2 and then
                        // 3 in that example.
                        num++;
                        // Exact division gives the page count directly, so 20 products at 10 per
                        // page give total 2.
                        if ((productcount % listPageSize) == 0)
                        {
                            total = productcount / listPageSize;
                            // At most maxpage links are listed: all pages when total fits,
                            // otherwise a window chosen from num below.
                            if (total <= maxpage) //页码页数小于最大值
                            {
                                for (i = 1; i < total + 1; i++)
                                {
                                    // Each link points to List_ followed by the page number and a
                                    // decoded suffix, with the number as the link text.
                                    search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                }
                            }
                            else
                            {
                                if ((num <= maxpage) && (total <= maxpage))
                                {
                                    for (i = 1; i < total + 1; i++)
                                    {
                                        search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                    }
                                }
                                else
                                {
                                    // While the current page lies within the first maxpage pages,
                                    // links 1 to maxpage are shown. With total 14 and num 3 that
                                    // is links 1 to 5.
                                    if ((num <= maxpage) && (total > maxpage))
                                    {
                                        for (i = 1; i < maxpage + 1; i++)
                                        {
                                            search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                        }
                                    }
                                    else
                                    {
                                        // Past the first block, pageGroup selects the block of
                                        // five that contains num. num 7 with total 14 gives
                                        // pageGroup 1 and links 6 to 10.
                                        if ((total > maxpage) && (num > maxpage) && (num + maxpage <= total))
                                        {
                                            pageGroup = (num - 1) / maxpage;
                                            for (i = (pageGroup * maxpage) + 1; i < ((pageGroup * maxpage) + maxpage + 1); i++)
                                            {
                                                search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                            }
                                        }
                                        else
                                        {
                                            // When num + maxpage exceeds total, the links run from
                                            // the start of num's block to total. num 12 with total
                                            // 14 gives pageGroup 2 and links 11 to 14.
                                            if (((num + maxpage) > total) && (total > maxpage) && (num > maxpage))
                                            {
                                                pageGroup = (num - 1) / maxpage;
                                                for (i = (pageGroup * maxpage) + 1; i < total + 1; i++)
                                                {
                                                    search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Otherwise one extra page holds the remainder. 23 products at 10 per
                            // page give total 3, with 3 products on the third page.
                            total = (productcount / listPageSize) + 1;
                            // The same window selection as in the exact-division case is applied
                            // to this total.
                            if (total <= maxpage)
                            {
                                for (i = 1; i < total + 1; i++)
                                {
                                    search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                }
                            }
                            else
                            {
                                if ((num <= maxpage) && (total <= maxpage))
                                {
                                    for (i = 1; i < total + 1; i++)
                                    {
                                        search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                    }
                                }
                                else
                                {
                                    if ((num <= maxpage) && (total > maxpage))
                                    {
                                        for (i = 1; i < maxpage + 1; i++)
                                        {
                                            search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                        }
                                    }
                                    else
                                    {
                                        if ((total > maxpage) && (num > maxpage) && (num + maxpage <= total))
                                        {
                                            pageGroup = (num - 1) / maxpage;    //整数部分
                                            for (i = (pageGroup * maxpage) + 1; i < ((pageGroup * maxpage) + maxpage + 1); i++)
                                            {
                                                search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                            }
                                        }
                                        else
                                        {
                                            if (((num + maxpage) > total) && (total > maxpage) && (num > maxpage))
                                            {
                                                pageGroup = (num - 1) / maxpage;
                                                for (i = (pageGroup * maxpage) + 1; i < total + 1; i++)
                                                {
                                                    search += "<a href=List_" + i + StringDecoder.Decode("LgBoAHQAbQBsAD4A") + i + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The first page gets the link list, followed by links built from num + 1
                        // and total when there is more than one page.
                        if (num == 1)
                        {
                            string dsb = string.Empty;
                            if (total == 1)  //一页显示，没有下一页
                            {
                                dsb = "";
                            }
                            else
                            {
                                // dsb joins decoded fragments with the page numbers num + 1 and
                                // total, and each target ends in .html.
                                dsb = StringDecoder.Decode("IAAAMDwAYQAgAGgAcgBlAGYAPQBMAGkAcwB0AF8A") + (num + 1) + StringDecoder.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAgAHwAIAA8AGEAIABoAHIAZQBmAD0ATABpAHMAdABfAA==") + total + ".html>" + StringDecoder.Decode("5pyr6aG1") + "</a>";
                            }
                            pagerhtml = search
                                                + dsb;
                        }
                        else //后面的页面，其中也有最后一页
                        {
                            // done equal to productcount marks the final page. It gets a link
                            // built from num - 1 placed before the list and nothing after it.
                            if (done == productcount)
                            {
                                pagerhtml = StringDecoder.Decode("IAA8AGEAIABoAHIAZQBmAD0ATABpAHMAdABfADEALgBoAHQAbQBsAD4Alpl1mDwALwBhAD4AADB8AAAwPABhACAAaAByAGUAZgA9AEwAaQBzAHQAXwA=") + (num - 1) + ".html>" + StringDecoder.Decode("5LiK6aG15LiK6aG1") + "</a> " + "|" + search;

                            }
                            else
                            {
                                // A middle page gets a link built from num - 1 before the list and
                                // links built from num + 1 and total after it.
                                pagerhtml = StringDecoder.Decode("PABhACAAaAByAGUAZgA9AEwAaQBzAHQAXwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBMAGkAcwB0AF8A") + (num - 1) + ".html>" + StringDecoder.Decode("5LiK6aG1") + "</a>" + search
                                             + StringDecoder.Decode("IAAAMDwAYQAgAGgAcgBlAGYAPQBMAGkAcwB0AF8A") + (num + 1) + StringDecoder.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAAMHwAIAA8AGEAIABoAHIAZQBmAD0ATABpAHMAdABfAA==") + total + ".html>" + StringDecoder.Decode("5pyr6aG1") + "</a>";
                            }
                        }
                        // The pager is prefixed with the product count, the current page number
                        // and total. One fragment built around num is swapped for another built
                        // around num, so the current page's entry differs from the other links.
                        pagerhtml = " 共" + productcount + StringDecoder.Decode("IABhZ7CLVV8gACAAU19NUnWYL2YgAA==") + num + StringDecoder.Decode("LwA=") + total + StringDecoder.Decode("IAB1mCAAADA=") + pagerhtml.Replace(StringDecoder.Decode("PGEgaHJlZj0=") + num + StringDecoder.Decode("PgA=") + num + StringDecoder.Decode("XQA8AC8AYQA+AA=="), StringDecoder.Decode("PABiAD4A") + num + StringDecoder.Decode("PAAvAGIAPgA="));
                        //下面是一级列表页面的生成
                        string Fileslocation = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA=="))
                                               + System.Configuration.ConfigurationManager.AppSettings[StringDecoder.Decode("VgBpAHIAdAB1AGEAbABEAGkAcgA=")] + StringDecoder.Decode("LwA=");
                        Encoding encoding = Encoding.GetEncoding(StringDecoder.Decode("ZwBiADIAMwAxADIA"));
                        // The template is read again for every page because the Replace calls
                        // below consume its placeholders, so each page must start from an unfilled
                        // copy.
                        string templatePath = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==")
                                                                         + ConfigurationManager.AppSettings[StringDecoder.Decode("dABlAG0AcAA=")] + "/" + StringDecoder.Decode("776soo5Y"));
                        StreamReader sr = null;
                        StreamWriter sw = null;
                        string tz = string.Empty;
                        try
                        {
                            sr = new StreamReader(templatePath, encoding);
                            tz = sr.ReadToEnd();
                            sr.Close();
                        }
                        catch (Exception ex)
                        {
                            HttpContext.Current.Response.Write(ex.Message);
                            HttpContext.Current.Response.End();
                            sr.Close();
                        }
                        // The file name contains num, so each page is written to its own file and
                        // a rerun overwrites the same names.
                        string wen = StringDecoder.Decode("776soo5Y8vaQ==") + num + StringDecoder.Decode("LmgAgWvS1YDVpYl1AGcYbmD0ScNl5foz5E5LdQ==");
                        string piclist = string.Empty;
                        // The picture list and header ad are chosen by the same rule as in the
                        // empty case.
                        if (categoryId > 0)
                        {
                            piclist = ds.Tables[0].Rows[0][StringDecoder.Decode("")].ToString();
                        }
                        else
                        {
                            piclist = WebUtils.GetAD(24);
                        }
                        string headad = string.Empty;
                        if (categoryId > 0)
                        {
                            headad = ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
                        }
                        else
                        {
                            headad = WebUtils.GetAD(23);
                        }
                        // Sub-categories are queried again for each page, and the category table
                        // and HasSubCategory are rebuilt from the result.
                        DataTable dt2 = (new shujuc.CategoryDB()).GetSubCategoriess(categoryId);
                        if (dt2.Rows.Count.ToString() == StringDecoder.Decode("MAA="))
                        {
                            HasSubCategory = StringDecoder.Decode("bgBvAG4AZQA=");
                        }
                        string Categorylist = string.Empty;
                        Categorylist += StringDecoder.Decode("PAB0AGEAYgBsAGUAIABpAGQAPQAiAGQAbABTAHUAYgBDAGEAdABMAGkAcwB0ACIAIABjAGwAYQBzAHMAPQAiAHQAZABiAGcAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIAMAAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgAzACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADMAMABwAHgAIgA+ADwAdAByAD4A");
                        int categoryNo = 1;
                        for (int ki = 0; ki < dt2.Rows.Count; ki++)
                        {
                            Categorylist += StringDecoder.Decode("") + dt2.Rows[ki][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()
                                           + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                            if (dt2.Rows[ki][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                            {
                                Categorylist += StringDecoder.Decode("PABiAD4A");
                            }
                            Categorylist += StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A")
                                        + dt2.Rows[ki][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=")
                                        + dt2.Rows[ki][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");
                            if (dt2.Rows[ki][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                            {
                                Categorylist += StringDecoder.Decode("PAAvAGIAPgA=");
                            }
                            Categorylist += StringDecoder.Decode("PAAvAGEAPgAoAA==")
                                        + WebUtils.ProductNum(dt2.Rows[ki][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString())
                                        + StringDecoder.Decode("KQA8AC8AdABkAD4A");
                            if (categoryNo % 7 == 0)
                            {
                                Categorylist += StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                            }
                            categoryNo++;
                        }
                        Categorylist += StringDecoder.Decode("");
                        // The same placeholders are filled as for the empty page, here with this
                        // page's product cells and pager.
                        tz = tz.Replace(StringDecoder.Decode("JAB0AGkAdABsAGUA"), config.SiteTitle);
                        tz = tz.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
                        tz = tz.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
                        tz = tz.Replace(StringDecoder.Decode("JAB3AGgAZQByAGUA"), GetResourceString(StringDecoder.Decode("")));
                        tz = tz.Replace(StringDecoder.Decode("JABwAG8AcwA="), GetCurrentPositions(categoryId.ToString()));
                        tz = tz.Replace(StringDecoder.Decode("JABwAGkAYwBsAGkAcwB0AA=="), piclist);
                        tz = tz.Replace(StringDecoder.Decode("JABoAGUAYQBkAGEAZAA="), headad);
                        tz = tz.Replace(StringDecoder.Decode("JABoAGEAcwBjAGEAdABlAA=="), HasSubCategory);
                        tz = tz.Replace(StringDecoder.Decode("JABjAGEAdABlAG4AYQBtAGUA"),
                                       GetResourceString(StringDecoder.Decode("UwB1AGIAQwBhAHQAZQBnAG8AcgB5AEwAaQBzAHQA")));
                        tz = tz.Replace(StringDecoder.Decode("JABsAGkAcwB0AA=="), Categorylist);
                        tz = tz.Replace(StringDecoder.Decode("JABjAGEAdABlAGcAbwByAHkAbgBhAG0AZQA="),
                                        GetResourceString(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AA==")));
                        tz = tz.Replace(StringDecoder.Decode("JAB6AGgAZQBuAGcAaABhAG8AbABpAGUAYgA="), productcont);
                        tz = tz.Replace(StringDecoder.Decode("JABmAGkAeQBlAGkAYQBuAA=="), pagerhtml);
                        tz = tz.Replace(StringDecoder.Decode("JABzAGUAdABzAHQAbwBw"),
                                       config.ShopStop ? StringDecoder.Decode("VAByAHUAZQA=") : StringDecoder.Decode(""));
                        tz = tz.Replace(StringDecoder.Decode("JAB3AG8AcgBkAA=="), config.ShopStopWords);
                        tz = tz.Replace(StringDecoder.Decode("JABzAGUAYQByAGMAaAA="), GetResourceString(StringDecoder.Decode("")));
                        tz = tz.Replace(StringDecoder.Decode("JABmAGUAZQBkAGIAYQBjAGsA"), GetResourceString(StringDecoder.Decode("")));
                        try
                        {
                            // Each page file is written with the same encoding and the same
                            // overwrite rule as the empty page.
                            sw = new StreamWriter(Fileslocation + wen, false, encoding);
                            sw.Write(tz);
                            sw.Flush();
                        }
                        catch (Exception ex)
                        {
                            HttpContext.Current.Response.Write(ex.Message);
                            HttpContext.Current.Response.End();
                        }
                        finally
                        {
                            if (sw != null) sw.Close();
                            sr.Close();
                        }
                        //一级列表生成结束
                        pageItems = 0;
                        // Clearing pageItems lets the next product open a new table. Clearing
                        // productcont and search keeps this page's cells and links out of the next
                        // file, and pagerhtml is fully reassigned at the next flush.
                        productcont = "";
                        search = "";
                    }
                }
                #endregion
            }
        }
        #endregion
    }
}
