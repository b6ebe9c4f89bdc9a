/*
 * Builds one static product page. creathtml reads a template file and loads the product, its first
 * category and the site configuration. It turns scores, custom fields, images, related items,
 * reviews, news and, when Sjid is positive, shop data into fragment strings, then swaps each one
 * into the template with string.Replace. Each Replace scans the whole current text, including
 * fragments inserted earlier, so the order of the calls decides what a token can match. The result
 * is written to a file named from the product id, in the encoding used to read the template.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using shujuc;
using model;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Configuration;

namespace web
{
    public partial class Create
    {
        /// <summary>
        /// pid is the product id as text. It is parsed with Convert.ToInt32 and int.Parse in
        /// several places, and the first parse comes before the template is read, so a value that
        /// is not a whole number throws FormatException before any file is touched. The method uses
        /// the current HttpContext for MapPath and for error output, so it has to run inside an
        /// ASP.NET request. Its results are the written file and the config, category and
        /// productDetails members it assigns.
        /// </summary>
        public void creathtml(string pid)
        {
            // config is assigned to a member, not a local. This method later reads MarkUnit,
            // SiteTitle, MetaDescription, MetaKeywords, Path, ShopStopWords, ShopStop, Issysj and
            // SiteUrl from it, so it has to be loaded before any of those steps.
            config = new ConfigDB().GetSystemConfig();
            model.ProductDetails prd = new ProductDB().GetProductDetails(System.Convert.ToInt32(pid));
            // rd is kept only to fetch the category details two lines below, once the first
            // category id is known.
            CategoryDB rd = new CategoryDB();
            // The product id is parsed again here. The category used is whichever one
            // GetFirstProductCategoryID returns. Its details go into the category member, whose
            // ProductAd fills the "$adzone$" token near the end.
            int categoryid = new CatProductDB().GetFirstProductCategoryID(int.Parse(pid));
            category = rd.GetCategoryDetails(categoryid);
            // The output directory is MapPath of one b.af value, followed by the app setting named
            // by a second b.af value and then a third b.af value, joined as plain strings. A
            // missing app setting returns null, which string concatenation treats as empty. The
            // output path is later formed as htmlDirectory + newFileName with nothing added
            // between them, so anything that joins the two must come from this string.
            string htmlDirectory = System.Web.HttpContext.Current.Server.MapPath(b.af("fgAvAA==")) + ConfigurationManager.AppSettings[b.af("cAByAG8AaQA=")] + b.af("LwA=");
            // The same Encoding object reads the template and writes the page, so the output keeps
            // the template's character encoding. An encoding name the runtime does not recognise
            // throws here, before either file is opened.
            Encoding charset = Encoding.GetEncoding(b.af("ZwBiADIAMwAxADIA"));
            // The template path is mapped from the app setting named by a b.af value. If that file
            // is missing, the StreamReader below throws and the catch ends the response.
            string viewFile = System.Web.HttpContext.Current.Server.MapPath(b.af("fgAvAA==") + ConfigurationManager.AppSettings[b.af("dABlAG0AcAA=")] + b.af(""));
            // Both streams are declared outside the try blocks so that the finally at the end of
            // the method can reach them to close them.
            System.IO.StreamReader Reader = null;
            System.IO.StreamWriter Writer = null;
            // html holds the whole template and is rewritten by every Replace call below. It
            // starts empty so that it has a value on every path.
            string html = string.Empty;
            // Reading the whole template at once lets every later step work on one in-memory
            // string instead of on the file.
            try
            {
                Reader = new System.IO.StreamReader(viewFile, charset);
                // ReadToEnd decodes the file with charset. The reader is closed as soon as the
                // text is in memory, so the template file is not held open while the long build
                // below runs.
                html = Reader.ReadToEnd();
                Reader.Close();
            }
            catch (Exception e)
            {
                // The exception message becomes the response body, and Response.End then stops the
                // request. A template that cannot be read therefore ends generation with no page
                // written.
                System.Web.HttpContext.Current.Response.Write(e.Message);
                System.Web.HttpContext.Current.Response.End();
                Reader.Close();
            }
            // The file name puts the untrimmed pid between two b.af values, so it keeps pid
            // exactly as passed. A later call with the same pid writes to the same file name.
            string newFileName = b.af("cAByAG8ASQBuAGYAbwBfAA==") + pid + b.af("");
            // productDetails is loaded into a member from the trimmed pid. Every section below
            // reads this member, not the local loaded at the start.
            productDetails = new ProductDB().GetProductDetails(int.Parse(pid.Trim()));

            // score stays empty unless the condition below holds. An empty string passed to
            // Replace removes its token from the page, so nothing is shown.
            string score = string.Empty;

            #region 积分
            // The row is built only when the product has a positive Score and config.MarkUnit
            // equals 1. For example, Score 0, or Score 20 with MarkUnit 2, leaves score empty.
            if (productDetails.Score > 0 && config.MarkUnit == 1)
            {
                score += b.af("PAB0AHIAPgA=");
                // The label text comes from GetResourceString. The Score value itself is appended
                // on the next line, between two b.af fragments.
                score = score + b.af("PAB0AGQAIAB3AGkAZAB0AGgAPQAiADYAMAAiACAAaABlAGkAZwBoAHQAPQAiADIAMgAiAD4APABpAG0AZwAgAHMAcgBjAD0AIgAuAC4ALwBJAG0AYQBnAGUAcwAvAGEAcgByAG8AdwBfADUALgBnAGkAZgAiACAAdwBpAGQAdABoAD0AIgA2ACIAIABoAGUAaQBnAGgAdAA9ACIAOQAiACAALwA+ACAA") + GetResourceString(b.af("QwByAGUAZABpAHQA")) + b.af("");
                score = score + b.af("") + productDetails.Score + b.af("PAAvAGIAPgAqTu95BlI8AC8AdABkAD4A");
                // The row is closed inside the same branch, so the fragment is either complete or
                // absent.
                score += b.af("PAAvAHQAcgA+AA==");
            }
            #endregion

            #region 相关产品
            // relatedProducts fills its token near the end. It stays empty when the product lists
            // no related ids or the query returns no rows.
            string relatedProducts = string.Empty;
            // The list is built only when RelatedProductIDs is neither null nor empty. The whole
            // string is passed unchanged to GetRelatedProducts.
            if (productDetails.RelatedProductIDs != null && productDetails.RelatedProductIDs != "")
            {
                // Only the first table of the returned DataSet is read, here and in the row loop
                // below.
                DataSet dsr = new ProductDB().GetRelatedProducts(productDetails.RelatedProductIDs);
                // With zero rows the opening fragments are never added and the list stays empty,
                // so the token is removed rather than left with an empty container.
                if (dsr.Tables[0].Rows.Count > 0)
                {
                    relatedProducts += b.af("PABkAGkAdgAgAGMAbABhAHMAcwA9ACIAcwBiAG8AeABfADEAIgA+AA==");
                    relatedProducts += b.af("");
                    relatedProducts += b.af("");
                    relatedProducts += b.af("PAB1AGwAIABpAGQAPQAiAEYAaQBfAHAAcgBvACIAIABjAGwAYQBzAHMAPQAiAGoAYwBhAHIAbwB1AHMAZQBsAC0AcwBrAGkAbgAtAHQAYQBuAGcAbwAiAD4A");
                    // Each row adds one list item. The ProductID column is used in both links of
                    // the item, and the item ends with WebUtils.gethb() followed by a
                    // string.Format of another column.
                    for (int i = 0; i < dsr.Tables[0].Rows.Count; i++)
                    {
                        relatedProducts += b.af("PABsAGkAPgA8AGQAbAA+ADwAZAB0AD4APABhACAAIAB0AGEAcgBnAGUAdAA9ACIAXwBiAGwAYQBuAGsAIgAgACAAIABoAHIAZQBmAD0AIgBwAHIAbwBJAG4AZgBvAF8A") + dsr.Tables[0].Rows[i][b.af("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + b.af("") + dsr.Tables[0].Rows[i][b.af("")].ToString()
                            + b.af("IgAgAC8APgA8AC8AYQA+ADwALwBkAHQAPgA8AGQAZAAgAGMAbABhAHMAcwA9ACIAcABfAE4AYQBtAGUAIgA+ADwAYQAgACAAIAB0AGEAcgBnAGUAdAA9ACIAXwBiAGwAYQBuAGsAIgAgAGgAcgBlAGYAPQAiAHAAcgBvAEkAbgBmAG8AXwA=") + dsr.Tables[0].Rows[i][b.af("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + b.af("") + dsr.Tables[0].Rows[i][b.af("TgBhAG0AZQA=")].ToString()
                            + b.af("") + GetResourceString(b.af("")) + b.af("OgA8AGUAbQA+ADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACIAIwA2ADYAOQA5AEMAQwAiACAAPgA=") + WebUtils.gethb() + string.Format(b.af(""), dsr.Tables[0].Rows[i][b.af("")]).ToString() + b.af("");
                    }
                    // The list is closed only on this path, which runs only when at least one row
                    // was added.
                    relatedProducts += b.af("");
                }
            }
            #endregion

            #region 自定义属性
            // CustomFieldValues and Pj collect two separate sections, which fill two different
            // tokens later.
            string CustomFieldValues = string.Empty;
            string Pj = string.Empty;
            // Any non-null table, even one with no rows, produces the opening and closing
            // fragments. A null table leaves the section empty.
            if (productDetails.CustomFieldValues != null)
            {
                // dt is the table held on productDetails; each of its rows describes one field and
                // its stored value.
                DataTable dt = productDetails.CustomFieldValues;
                CustomFieldValues += b.af("");
                CustomFieldValues += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQA3ADUAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANgA+ADwALwB0AGQAPgA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                CustomFieldValues += b.af("PAB0AGEAYgBsAGUAIABiAGcAYwBvAGwAbwByAD0AJwAjAEYARgBGAEYARgAwACcAIABhAGwAaQBnAG4APQBsAGUAZgB0ACAAaQBkAD0AIgBUAG8AcABTAGEAbABlAFAAcgBvAGQAdQBjAHQAMQBfAGQAbABUAG8AcABTAGEAbABlAFAAcgBvAGQAdQBjAHQAdABzACIAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAiADEAIgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ACIAMQAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAgAHMAdAB5AGwAZQA9ACIAdwBpAGQAdABoADoAOQA1ACUAOwBiAG8AcgBkAGUAcgA6ADEAcAB4ACAAIwBDADYARQAyAEYARgAgAHMAbwBsAGkAZAA7ACIAPgA=");
                // Rows are processed in table order, and each row adds either one complete table
                // row or nothing.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The empty catch drops silently any row whose field id does not parse or
                    // whose lookup throws, and the loop moves on to the next row. Fragments
                    // already appended for that row before the failure stay in the string.
                    try
                    {
                        // The field id column is converted with Convert.ToInt32 after ToString. A
                        // database NULL becomes an empty string, which throws and is then
                        // swallowed by the catch.
                        ProductFieldDetails pkeyFieldDetails = new ProductFieldDB().GetProductFieldDetails(Convert.ToInt32(dt.Rows[i][b.af("")].ToString()));
                        // Only fields whose isRadio value, as text, equals one b.af value are
                        // rendered. Every other row adds nothing to the section.
                        if (pkeyFieldDetails.isRadio.ToString() == b.af("MgA="))
                        {
                            CustomFieldValues += b.af("IAA8AHQAcgA+AA==");
                            CustomFieldValues += b.af("PAB0AGQAIAB2AGEAbABpAGcAbgA9ACIAdABvAHAAIgAgAGMAbwBsAHMAcABhAG4APQAiADIAIgA+AA==");
                            CustomFieldValues += b.af("PAB0AGEAYgBsAGUAIABiAGcAYwBvAGwAbwByAD0AJwAjAEYARgBGAEYARgAwACcAIABhAGwAaQBnAG4APQBsAGUAZgB0ACAAaQBkAD0AIgBUAG8AcABTAGEAbABlAFAAcgBvAGQAdQBjAHQAMQBfAGQAbABUAG8AcABTAGEAbABlAFAAcgBvAGQAdQBjAHQAdABzACIAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAiADYAIgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ACIANgAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAgAHMAdAB5AGwAZQA9ACIAdwBpAGQAdABoADoAMQAwADAAJQA7AGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsAIgA+ADwAdAByAD4A");
                            CustomFieldValues = CustomFieldValues + b.af("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIANgAwACIAIABhAGwAaQBnAG4APQAnAGMAZQBuAHQAZQByACcAPgA8AGIAPgA=") + dt.Rows[i][b.af("")].ToString() + b.af("");
                            // The value is split in two stages: '/' separates a list from a
                            // trailing note, and ',' separates the list items. For
                            // "red,blue/extra", kpilst is ["red,blue","extra"] and pvalue is
                            // ["red","blue"], which gives item 1 red, item 2 blue and then extra.
                            // Any part after a second '/' is not used.
                            string pvale = dt.Rows[i][b.af("")].ToString();
                            string[] kpilst = pvale.Split('/');
                            string[] pvalue = kpilst[0].Split(',');
                            // key numbers the items from 1. An empty value still gives one item
                            // numbered 1, because Split always returns at least one element.
                            int key = 1;

                            CustomFieldValues += b.af("PAB0AGQAIABjAGwAYQBzAHMAPQAiAGEAbABpAGcAbgBDAGUAbgB0AGUAcgBUAG8AcAAiACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+AA==");
                            foreach (string s in pvalue)
                            {
                                // Each item is its number, a b.af fragment, the item text and
                                // another fragment, so the numbering follows the order of the
                                // comma-separated pieces.
                                CustomFieldValues = CustomFieldValues + key + b.af("ATA=") + s + b.af("");
                                key += 1;
                            }
                            // The note is added only when the value contains a '/'. It is appended
                            // after one more b.af fragment.
                            if (kpilst.Length > 1)
                            {
                                CustomFieldValues = CustomFieldValues + b.af("PABiAHIAPgA=") + kpilst[1].ToString();
                            }
                            // These fragments close the row opened at the top of this branch, so
                            // each rendered field is one complete row.
                            CustomFieldValues += b.af("");
                            CustomFieldValues += b.af("PAAvAHQAZAA+AA==");
                            CustomFieldValues += b.af("PAAvAHQAcgA+AA==");
                        }
                    }
                    catch
                    { }
                }
                // The closing fragments are appended once after the loop and outside the per-row
                // try, so they are present however many rows failed.
                CustomFieldValues += b.af("IAA8AC8AdABhAGIAbABlAD4A");
                CustomFieldValues += b.af("IAA8AC8AdAByAD4APAAvAHQAZAA+AA==");
            }
            // Pj is built only when the product's Pj string is non-empty. That string is passed to
            // GetProductFieldValuesb, and a null result means nothing is added.
            if (productDetails.Pj != null && productDetails.Pj != "")
            {
                DataTable dtkey = new ProductDB().GetProductFieldValuesb(productDetails.Pj);
                if (dtkey != null)
                {
                    // Each dtkey row becomes one row of option inputs, with its label taken from
                    // one column and its item ids from another.
                    for (int i = 0; i < dtkey.Rows.Count; i++)
                    {
                        Pj += b.af("PAB0AHIAIAA+AA==");
                        Pj += b.af("IAA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgB0AG8AcAAiACAAYwBvAGwAcwBwAGEAbgA9ACIAMgAiAD4A");
                        Pj += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAnADEAMAAwACUAJwAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIAMwAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgAzACIAPgA8AHQAcgA+ADwAdABkACAAaABlAGkAZwBoAHQAPQA1AD4APAAvAHQAZAA+ADwALwB0AHIAPgA8AC8AdABhAGIAbABlAD4APAB0AGEAYgBsAGUAIABiAGcAYwBvAGwAbwByAD0AJwAjAEYARgBGAEYARgBGACcAIABhAGwAaQBnAG4APQBsAGUAZgB0ACAAaQBkAD0AIgBUAG8AcABTAGEAbABlAFAAcgBvAGQAdQBjAHQAMQBfAGQAbABUAG8AcABTAGEAbABlAFAAcgBvAGQAdQBjAHQAdABzACIAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAiADYAIgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ACIANgAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAgAHMAdAB5AGwAZQA9ACIAdwBpAGQAdABoADoAOQA1ACUAOwBiAG8AcgBkAGUAcgA6ADEAcAB4ACAAIwBDADYARQAyAEYARgAgAHMAbwBsAGkAZAA7ACIAPgA8AHQAcgA+AA==");
                        Pj = Pj + b.af("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIANgAwACIAIABhAGwAaQBnAG4APQAnAGMAZQBuAHQAZQByACcAIAA+ADwAYgA+AA==") + dtkey.Rows[i][b.af("")].ToString() + b.af("");
                        // j counts items within one row and restarts at 1 for every row of dtkey.
                        int j = 1;
                        string pvale = dtkey.Rows[i][b.af("")].ToString();
                        // The value is split on ',' into item ids. Each piece goes through
                        // Convert.ToInt32 with no catch around it in this loop, so a non-numeric
                        // or empty piece makes creathtml throw FormatException.
                        string[] kpilst = pvale.Split(',');


                        if (kpilst.Length > 0)
                        {
                            Pj += b.af("PAB0AGQAIABjAGwAYQBzAHMAPQAiAGEAbABpAGcAbgBDAGUAbgB0AGUAcgBUAG8AcAAiACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+AA==");
                            foreach (string s in kpilst)
                            {
                                // A new ProductDB is created for each item.
                                // GetCustomFieldItemDetails supplies the FieldID,
                                // CustomFieldItemID, Selected, ItemName and Price values used for
                                // the input.
                                CustomFieldItemDetails ckeyitem = new ProductDB().GetCustomFieldItemDetails(Convert.ToInt32(s));
                                // GetButtonType receives the item's FieldID as text, and its
                                // result is placed between two b.af fragments. FieldID appears
                                // twice in the input and CustomFieldItemID once.
                                Pj = Pj + b.af("PABpAG4AcAB1AHQAIABpAGQAPQAiAGMAYgB4AE0AdQBsAHQAaQBwAGwAZQAiACAAdAB5AHAAZQA9ACcA") + GetButtonType(ckeyitem.FieldID.ToString()) + b.af("") + ckeyitem.CustomFieldItemID.ToString()
                                    + b.af("JwAgAG4AYQBtAGUAPQAnAEYAaQBlAGwAZAA=") + ckeyitem.FieldID.ToString() + b.af("JwA=");
                                // A selected item gets one extra b.af fragment before the tag is
                                // closed on the next line; an unselected item gets nothing.
                                if (ckeyitem.Selected) { Pj += b.af(""); }
                                else { Pj += ""; };
                                Pj = Pj + b.af("PgA=") + ckeyitem.ItemName.ToString();
                                // The price is shown only when its text differs from both b.af
                                // values. Remove then drops the last two characters, so "12.5000"
                                // becomes "12.50". A price text shorter than two characters would
                                // make Remove throw ArgumentOutOfRangeException.
                                if (ckeyitem.Price.ToString() != b.af("MAA=") && ckeyitem.Price.ToString() != b.af("MAAuADAAMAAwADAA"))
                                {
                                    // GetCurrency supplies the prefix, and a closing b.af value
                                    // ends the bracketed price.
                                    Pj = Pj + b.af("KAA=") + GetCurrency() + ckeyitem.Price.ToString().Remove(ckeyitem.Price.ToString().Length - 2, 2) + b.af("Q1EpAA==");
                                }
                                else
                                { Pj += ""; }
                                // Because j starts at 1 and is increased after each item, the
                                // fragment goes in after items 2, 4, 6 and so on, which gives two
                                // items per line.
                                if (j % 2 == 0)
                                {
                                    Pj += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAnADEAMAAwACUAJwAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANQA+ADwALwB0AGQAPgA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                                }
                                j += 1;

                            }


                        }
                        // The row's fragments close after the item loop, so every dtkey row
                        // produces one complete row even when its items add little.
                        Pj += b.af("");
                        Pj += b.af("");
                        Pj += b.af("IAA8AC8AdAByAD4A");
                    }

                }

            }

            #endregion

            #region 产品图片列表
            // ProductImgList holds the image strip, which fills its token near the end.
            string ProductImgList = string.Empty;

            // BindRelatedImgs supplies the extra images whether or not a main image exists.
            DataTable dtimg = BindRelatedImgs();
            int i2 = 0;
            // The main image entry needs all four tests to pass: ThumbnailImg and ProductImg must
            // both be non-null and non-empty. The entry itself is built from Thumbnailimgc and
            // ThumbnailImg.
            if (productDetails.ThumbnailImg != null && productDetails.ProductImg != "" && productDetails.ThumbnailImg != "" && productDetails.ProductImg != null)
            {
                ProductImgList = ProductImgList + b.af("IAAgADwAYQAgAHMAdAB5AGwAZQA9ACcAYgBvAHIAZABlAHIAOgAgADEAcAB4ACAAcwBvAGwAaQBkACAAIwBDAEMAQwBDAEMAQwAnACAAaAByAGUAZgA9ACcAIwAnACAAbwBuAE0AbwB1AHMAZQBvAHYAZQByAD0AIgBjAGgASQBtAGcAKAAnAC4ALgAvAHUAcABsAG8AYQBkAC8A") + productDetails.Thumbnailimgc.ToString() + b.af("") + productDetails.ThumbnailImg.ToString() + b.af("");
            }
            // Each related image row adds one entry built from two of its columns, one of them
            // ImgName. i2 ends equal to the row count.
            for (int i = 0; i < dtimg.Rows.Count; i++)
            {
                ProductImgList = ProductImgList + b.af("IAAgADwAYQAgAHMAdAB5AGwAZQA9ACcAYgBvAHIAZABlAHIAOgAgADEAcAB4ACAAcwBvAGwAaQBkACAAIwBDAEMAQwBDAEMAQwAnACAAaAByAGUAZgA9ACcAIwAnACAAbwBuAE0AbwB1AHMAZQBvAHYAZQByAD0AIgBjAGgASQBtAGcAKAAnAC4ALgAvAHUAcABsAG8AYQBkAC8AcgBlAGwAYQB0AGUAZABJAG0AZwBzAC8A") + dtimg.Rows[i][b.af("")].ToString() + b.af("") + dtimg.Rows[i]["ImgName"].ToString() + b.af("");
                i2++;
            }

            #endregion

            #region 商品评论
            // Four review lists follow with the same layout. Each comes from a different rdb query
            // for the same product and fills its own token near the end. A change to the markup of
            // one list has to be copied to the other three to keep them alike.
            string Top10Productpls = string.Empty;
            // Only the first table of the DataSet is read. With no rows the list stays empty and
            // its token is removed.
            DataSet dspls = rdb.GetTop10Productplsshpall(System.Convert.ToInt32(pid));
            if (dspls.Tables[0].Rows.Count > 0)
            {
                // Each review row produces one self-contained table, opened by the first fragment
                // in the loop and closed by the last.
                for (int i = 0; i < dspls.Tables[0].Rows.Count; i++)
                {
                    Top10Productpls += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls += b.af("PAB0AHIAIAA+ACAA");
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("IAAgACAAJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgADwAYgA+ACAA");
                    // Values passed through HttpUtility.HtmlEncode appear as text, so characters
                    // such as < and & in them cannot open tags.
                    Top10Productpls = Top10Productpls + b.af("IAAgACAAB2iYmBr/") + HttpUtility.HtmlEncode(dspls.Tables[0].Rows[i][b.af("VQBzAGUAcgBOAGEAbQBlAA==")].ToString());
                    Top10Productpls += b.af("");
                    // The column passed to GetRatingg is converted with Convert.ToInt32. A NULL or
                    // non-numeric value throws FormatException out of creathtml, because this loop
                    // has no catch.
                    Top10Productpls = Top10Productpls + b.af("IAAgACAAxIsGUhr/") + GetRatingg(System.Convert.ToInt32(dspls.Tables[0].Rows[i][b.af("UwBjAG8AcgBlAA==")].ToString()));
                    // The same column is inserted into the link and converted to int for Getmname
                    // and Getgname, so a row where it is not a whole number throws
                    // FormatException.
                    Top10Productpls = Top10Productpls + b.af("IAAgACAAIAA8AC8AYgA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7ANFTA14FgBr/IAA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dspls.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString();
                    Top10Productpls = Top10Productpls + b.af("") + Getmname(System.Convert.ToInt32(dspls.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                    Top10Productpls += b.af("IAAgACAAIAA8AC8AYQA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7AA==");
                    Top10Productpls = Top10Productpls + b.af("") + Getgname(System.Convert.ToInt32(dspls.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString()));
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("IAAgADwAdABkACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9AC4ALgAvAEkAbQBhAGcAZQBzAC8AbABhAGIAZQBsAGIAZwAuAGcAaQBmACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AGIAbwByAGQAZQByAC0AcgBpAGcAaAB0ADoAMQBwAHgAIAAjAEUAMABFADAARQAwACAAcwBvAGwAaQBkADsAYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4AIAA=");
                    Top10Productpls += b.af("IAAgACAAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjADkAOQA5ADkAOQA5AD4A");
                    Top10Productpls = Top10Productpls + b.af("IAAgACAA") + HttpUtility.HtmlEncode(dspls.Tables[0].Rows[i][b.af("QQBkAGQAVABpAG0AZQA=")].ToString());
                    Top10Productpls += b.af("IAAgACAAPAAvAGYAbwBuAHQAPgAgADwALwB0AGQAPgA=");
                    Top10Productpls += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgAGMAbwBsAHMAcABhAG4APQAyAD4AJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgAA==");
                    Top10Productpls += b.af("IAAgACAAIAAmAG4AYgBzAHAAOwAgADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACMAZgBmADkAOQAwADAAPgAYT7lwPABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AGv88AC8AcwBwAGEAbgA+ADwALwBmAG8AbgB0AD4APABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AIAA=");
                    Top10Productpls = Top10Productpls + b.af("IAAgACAAIAA=") + HttpUtility.HtmlEncode(dspls.Tables[0].Rows[i][b.af("")].ToString());
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls += b.af("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AHQAaAB1AG0AYgBuAGEAaQBsAFQAaQB0AGwAZQA+ACYAbgBiAHMAcAA7ACAA");
                    Top10Productpls += b.af("");
                    // When the column tested here is empty, a fixed b.af fragment is used in its
                    // place. DBNull.ToString returns an empty string, so a NULL value takes this
                    // branch too.
                    if (dspls.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString() == "")
                    {
                        Top10Productpls += b.af("");
                    }
                    else
                    {
                        Top10Productpls += HttpUtility.HtmlEncode(dspls.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString());
                    }
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("PAAvAHQAcgA+AA==");
                    Top10Productpls += b.af("IAAgADwAdAByAD4AIAA=");
                    Top10Productpls += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADMANQAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA=");
                    Top10Productpls += b.af("IAAgACAAIAAgACAAJgBuAGIAcwBwADsAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjAGYAZgA2ADYAMAAwAD4AO2DTfhr/PAAvAGYAbwBuAHQAPgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB0AGgAdQBtAGIAbgBhAGkAbABUAGkAdABsAGUAPgAgAA==");
                    Top10Productpls = Top10Productpls + b.af("IAAgAA==") + HttpUtility.HtmlEncode(dspls.Tables[0].Rows[i][b.af("UgBlAHAAbAB5AA==")].ToString()) + b.af("IAA=");
                    Top10Productpls += b.af("IAAgACAAIAAgADwALwBzAHAAYQBuAD4APAAvAHQAZAA+AA==");
                    Top10Productpls += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADEANAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls += b.af("IAAgACAAIAAgACAAIAA8AHQAcgA+AA==");
                    Top10Productpls += b.af("IAAgACAAIAAgACAAIAAgADwAdABkAD4A");
                    // Getallhf receives the review's id column, converted to int, and returns the
                    // replies. Each reply becomes a nested table inside the review.
                    DataTable dthf = Getallhf(System.Convert.ToInt32(dspls.Tables[0].Rows[i][b.af("")].ToString()));
                    if (dthf.Rows.Count > 0)
                    {
                        // With zero replies this loop is skipped, and only the surrounding cell
                        // fragments are added.
                        for (int k = 0; k < dthf.Rows.Count; k++)
                        {
                            Top10Productpls += b.af("CQAJAAkACQAJAAkACQAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQA2ACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4A");
                            Top10Productpls += b.af("IAAgACAAIAAgACAAIAAgACAAPAB0AHIAPgAgAA==");
                            Top10Productpls += b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA2ACUAIAByAG8AdwBzAHAAYQBuAD0AMgA+ADwAZABpAHYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AGgAZgA+ACAA");
                            // Replies are numbered k + 1, so the first reply shows 1 and the third
                            // shows 3.
                            Top10Productpls = Top10Productpls + b.af("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgAA==") + (k + 1);
                            Top10Productpls += b.af("");
                            // Each reply's id column is inserted into the link and converted for
                            // Getmname. The reply's time and text columns are HTML-encoded on the
                            // lines that follow.
                            Top10Productpls = Top10Productpls + b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AOAA0ACUAPgA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dthf.Rows[k][b.af("bQBpAGQA")].ToString() + b.af("PgA=");
                            Top10Productpls = Top10Productpls + b.af("") + Getmname(System.Convert.ToInt32(dthf.Rows[k][b.af("bQBpAGQA")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                            Top10Productpls = Top10Productpls + b.af("IAA8AC8AYQA+ACAA3lYNWfSLGv88AGYAbwBuAHQAIABjAG8AbABvAHIAPQA5ADkAOQA5ADkAOQA+AA==") + HttpUtility.HtmlEncode(dthf.Rows[k][b.af("YQBkAGQAdABpAG0AZQA=")].ToString()) + b.af("PAAvAGYAbwBuAHQAPgA8AC8AdABkAD4A");
                            Top10Productpls += b.af("IAAgACAAIAAgACAAIAA8AC8AdAByAD4A");
                            Top10Productpls += b.af("IAAgACAAIAAgADwAdAByAD4AIAA=");
                            Top10Productpls = Top10Productpls + b.af("IAAgACAAIAAgACAAIAA8AHQAZAA+AA==") + HttpUtility.HtmlEncode(dthf.Rows[k][b.af("aABuAHIA")].ToString()) + b.af("PAAvAHQAZAA+AA==");
                            Top10Productpls += b.af("");
                            Top10Productpls += b.af("IAAgACAAIAA8AC8AdABhAGIAbABlAD4AIAA=");
                        }
                    }
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls += b.af("IAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                    Top10Productpls += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls += b.af("");
                    Top10Productpls = Top10Productpls + b.af("IAAgACAAIAAgACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBoAGYALgBhAHMAcAB4AD8AcgBpAGQAPQA=") + dspls.Tables[0].Rows[i][b.af("")].ToString() + b.af("JwA+ACAA");
                    Top10Productpls += b.af("IAAgACAAIAA8AGkAbQBnACAAcwByAGMAPQAnAC4ALgAvAGkAbQBhAGcAZQBzAC8AYgB1AHQAdABvAG4AXwByAGUAdAB1AHIAbgAuAGcAaQBmACcAIABiAG8AcgBkAGUAcgA9ADAAPgA8AC8AYQA+ACAA");
                    // The link above and Gethfn both use the review's id column. Here it must be a
                    // whole number for Convert.ToInt32.
                    Top10Productpls = Top10Productpls + b.af("IAAgACAAIAAgACgA") + Gethfn(System.Convert.ToInt32(dspls.Tables[0].Rows[i][b.af("")].ToString())) + b.af("");
                    Top10Productpls += b.af("");
                    Top10Productpls += b.af("IAA8AC8AdABhAGIAbABlAD4A");
                }
            }

            // The second list repeats the first list's layout for rows from
            // GGetTop10Productplsshp, and its result fills a different token.
            string Top10Productpls1 = string.Empty;
            DataSet dszt = rdb.GGetTop10Productplsshp(System.Convert.ToInt32(pid));
            if (dszt.Tables[0].Rows.Count > 0)
            {
                // The row handling matches the first list field for field, including the
                // conversions that throw on NULL or non-numeric values.
                for (int i = 0; i < dszt.Tables[0].Rows.Count; i++)
                {
                    Top10Productpls1 += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls1 += b.af("PAB0AHIAIAA+ACAA");
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("IAAgACAAJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgADwAYgA+ACAA");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAB2iYmBr/") + HttpUtility.HtmlEncode(dszt.Tables[0].Rows[i][b.af("VQBzAGUAcgBOAGEAbQBlAA==")].ToString());
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAxIsGUhr/") + GetRatingg(System.Convert.ToInt32(dszt.Tables[0].Rows[i][b.af("UwBjAG8AcgBlAA==")].ToString()));
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAA8AC8AYgA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7ANFTA14FgBr/IAA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dszt.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString();
                    Top10Productpls1 = Top10Productpls1 + b.af("") + Getmname(System.Convert.ToInt32(dszt.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                    Top10Productpls1 += b.af("IAAgACAAIAA8AC8AYQA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7AA==");
                    Top10Productpls1 = Top10Productpls1 + b.af("") + Getgname(System.Convert.ToInt32(dszt.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString()));
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("IAAgADwAdABkACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9AC4ALgAvAEkAbQBhAGcAZQBzAC8AbABhAGIAZQBsAGIAZwAuAGcAaQBmACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AGIAbwByAGQAZQByAC0AcgBpAGcAaAB0ADoAMQBwAHgAIAAjAEUAMABFADAARQAwACAAcwBvAGwAaQBkADsAYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4AIAA=");
                    Top10Productpls1 += b.af("IAAgACAAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjADkAOQA5ADkAOQA5AD4A");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAA") + HttpUtility.HtmlEncode(dszt.Tables[0].Rows[i][b.af("QQBkAGQAVABpAG0AZQA=")].ToString());
                    Top10Productpls1 += b.af("IAAgACAAPAAvAGYAbwBuAHQAPgAgADwALwB0AGQAPgA=");
                    Top10Productpls1 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls1 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls1 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgAGMAbwBsAHMAcABhAG4APQAyAD4AJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgAA==");
                    Top10Productpls1 += b.af("IAAgACAAIAAmAG4AYgBzAHAAOwAgADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACMAZgBmADkAOQAwADAAPgAYT7lwPABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AGv88AC8AcwBwAGEAbgA+ADwALwBmAG8AbgB0AD4APABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AIAA=");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAA=") + HttpUtility.HtmlEncode(dszt.Tables[0].Rows[i][b.af("")].ToString());
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls1 += b.af("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AHQAaAB1AG0AYgBuAGEAaQBsAFQAaQB0AGwAZQA+ACYAbgBiAHMAcAA7ACAA");
                    Top10Productpls1 += b.af("");
                    if (dszt.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString() == "")
                    {
                        Top10Productpls1 += b.af("");
                    }
                    else
                    {
                        Top10Productpls1 += HttpUtility.HtmlEncode(dszt.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString());
                    }
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("PAAvAHQAcgA+AA==");
                    Top10Productpls1 += b.af("IAAgADwAdAByAD4AIAA=");
                    Top10Productpls1 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADMANQAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA=");
                    Top10Productpls1 += b.af("IAAgACAAIAAgACAAJgBuAGIAcwBwADsAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjAGYAZgA2ADYAMAAwAD4AO2DTfhr/PAAvAGYAbwBuAHQAPgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB0AGgAdQBtAGIAbgBhAGkAbABUAGkAdABsAGUAPgAgAA==");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgAA==") + HttpUtility.HtmlEncode(dszt.Tables[0].Rows[i][b.af("UgBlAHAAbAB5AA==")].ToString()) + b.af("IAA=");
                    Top10Productpls1 += b.af("IAAgACAAIAAgADwALwBzAHAAYQBuAD4APAAvAHQAZAA+AA==");
                    Top10Productpls1 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADEANAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls1 += b.af("IAAgACAAIAAgACAAIAA8AHQAcgA+AA==");
                    Top10Productpls1 += b.af("IAAgACAAIAAgACAAIAAgADwAdABkAD4A");
                    // Replies are fetched per review exactly as in the first list, numbered from
                    // 1.
                    DataTable dthf1 = Getallhf(System.Convert.ToInt32(dszt.Tables[0].Rows[i][b.af("")].ToString()));
                    if (dthf1.Rows.Count > 0)
                    {
                        for (int k = 0; k < dthf1.Rows.Count; k++)
                        {
                            Top10Productpls1 += b.af("CQAJAAkACQAJAAkACQAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQA2ACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4A");
                            Top10Productpls1 += b.af("IAAgACAAIAAgACAAIAAgACAAPAB0AHIAPgAgAA==");
                            Top10Productpls1 += b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA2ACUAIAByAG8AdwBzAHAAYQBuAD0AMgA+ADwAZABpAHYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AGgAZgA+ACAA");
                            Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgAA==") + (k + 1);
                            Top10Productpls1 += b.af("");
                            Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AOAA0ACUAPgA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dthf1.Rows[k][b.af("bQBpAGQA")].ToString() + b.af("PgA=");
                            Top10Productpls1 = Top10Productpls1 + b.af("") + Getmname(System.Convert.ToInt32(dthf1.Rows[k][b.af("bQBpAGQA")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                            Top10Productpls1 = Top10Productpls1 + b.af("IAA8AC8AYQA+ACAA3lYNWfSLGv88AGYAbwBuAHQAIABjAG8AbABvAHIAPQA5ADkAOQA5ADkAOQA+AA==") + HttpUtility.HtmlEncode(dthf1.Rows[k][b.af("YQBkAGQAdABpAG0AZQA=")].ToString()) + b.af("PAAvAGYAbwBuAHQAPgA8AC8AdABkAD4A");
                            Top10Productpls1 += b.af("IAAgACAAIAAgACAAIAA8AC8AdAByAD4A");
                            Top10Productpls1 += b.af("IAAgACAAIAAgADwAdAByAD4AIAA=");
                            Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAAgACAAIAA8AHQAZAA+AA==") + HttpUtility.HtmlEncode(dthf1.Rows[k][b.af("aABuAHIA")].ToString()) + b.af("PAAvAHQAZAA+AA==");
                            Top10Productpls1 += b.af("");
                            Top10Productpls1 += b.af("IAAgACAAIAA8AC8AdABhAGIAbABlAD4AIAA=");
                        }
                    }
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls1 += b.af("IAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                    Top10Productpls1 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls1 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAAgACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBoAGYALgBhAHMAcAB4AD8AcgBpAGQAPQA=") + dszt.Tables[0].Rows[i][b.af("")].ToString() + b.af("JwA+ACAA");
                    Top10Productpls1 += b.af("IAAgACAAIAA8AGkAbQBnACAAcwByAGMAPQAnAC4ALgAvAGkAbQBhAGcAZQBzAC8AYgB1AHQAdABvAG4AXwByAGUAdAB1AHIAbgAuAGcAaQBmACcAIABiAG8AcgBkAGUAcgA9ADAAPgA8AC8AYQA+ACAA");
                    Top10Productpls1 = Top10Productpls1 + b.af("IAAgACAAIAAgACgA") + Gethfn(System.Convert.ToInt32(dszt.Tables[0].Rows[i][b.af("")].ToString())) + b.af("");
                    Top10Productpls1 += b.af("");
                    Top10Productpls1 += b.af("IAA8AC8AdABhAGIAbABlAD4A");
                }
            }

            // The third list repeats the same layout for rows from GGetTop10Productplsscp.
            string Top10Productpls2 = string.Empty;
            DataSet dscp = rdb.GGetTop10Productplsscp(System.Convert.ToInt32(pid));
            if (dscp.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dscp.Tables[0].Rows.Count; i++)
                {
                    Top10Productpls2 += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls2 += b.af("PAB0AHIAIAA+ACAA");
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("IAAgACAAJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgADwAYgA+ACAA");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAB2iYmBr/") + HttpUtility.HtmlEncode(dscp.Tables[0].Rows[i][b.af("VQBzAGUAcgBOAGEAbQBlAA==")].ToString());
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAxIsGUhr/") + GetRatingg(System.Convert.ToInt32(dscp.Tables[0].Rows[i][b.af("UwBjAG8AcgBlAA==")].ToString()));
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAA8AC8AYgA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7ANFTA14FgBr/IAA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dscp.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString();
                    Top10Productpls2 = Top10Productpls2 + b.af("") + Getmname(System.Convert.ToInt32(dscp.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                    Top10Productpls2 += b.af("IAAgACAAIAA8AC8AYQA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7AA==");
                    Top10Productpls2 = Top10Productpls2 + b.af("") + Getgname(System.Convert.ToInt32(dscp.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString()));
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("IAAgADwAdABkACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9AC4ALgAvAEkAbQBhAGcAZQBzAC8AbABhAGIAZQBsAGIAZwAuAGcAaQBmACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AGIAbwByAGQAZQByAC0AcgBpAGcAaAB0ADoAMQBwAHgAIAAjAEUAMABFADAARQAwACAAcwBvAGwAaQBkADsAYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4AIAA=");
                    Top10Productpls2 += b.af("IAAgACAAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjADkAOQA5ADkAOQA5AD4A");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAA") + HttpUtility.HtmlEncode(dscp.Tables[0].Rows[i][b.af("QQBkAGQAVABpAG0AZQA=")].ToString());
                    Top10Productpls2 += b.af("IAAgACAAPAAvAGYAbwBuAHQAPgAgADwALwB0AGQAPgA=");
                    Top10Productpls2 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls2 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls2 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgAGMAbwBsAHMAcABhAG4APQAyAD4AJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgAA==");
                    Top10Productpls2 += b.af("IAAgACAAIAAmAG4AYgBzAHAAOwAgADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACMAZgBmADkAOQAwADAAPgAYT7lwPABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AGv88AC8AcwBwAGEAbgA+ADwALwBmAG8AbgB0AD4APABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AIAA=");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAA=") + HttpUtility.HtmlEncode(dscp.Tables[0].Rows[i][b.af("")].ToString());
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls2 += b.af("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AHQAaAB1AG0AYgBuAGEAaQBsAFQAaQB0AGwAZQA+ACYAbgBiAHMAcAA7ACAA");
                    Top10Productpls2 += b.af("");
                    if (dscp.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString() == "")
                    {
                        Top10Productpls2 += b.af("");
                    }
                    else
                    {
                        Top10Productpls2 += HttpUtility.HtmlEncode(dscp.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString());
                    }
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("PAAvAHQAcgA+AA==");
                    Top10Productpls2 += b.af("IAAgADwAdAByAD4AIAA=");
                    Top10Productpls2 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADMANQAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA=");
                    Top10Productpls2 += b.af("IAAgACAAIAAgACAAJgBuAGIAcwBwADsAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjAGYAZgA2ADYAMAAwAD4AO2DTfhr/PAAvAGYAbwBuAHQAPgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB0AGgAdQBtAGIAbgBhAGkAbABUAGkAdABsAGUAPgAgAA==");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgAA==") + HttpUtility.HtmlEncode(dscp.Tables[0].Rows[i][b.af("UgBlAHAAbAB5AA==")].ToString()) + b.af("IAA=");
                    Top10Productpls2 += b.af("IAAgACAAIAAgADwALwBzAHAAYQBuAD4APAAvAHQAZAA+AA==");
                    Top10Productpls2 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADEANAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls2 += b.af("IAAgACAAIAAgACAAIAA8AHQAcgA+AA==");
                    Top10Productpls2 += b.af("IAAgACAAIAAgACAAIAAgADwAdABkAD4A");
                    // Replies are fetched per review and numbered from 1, as in the other lists.
                    DataTable dthf2 = Getallhf(System.Convert.ToInt32(dscp.Tables[0].Rows[i][b.af("")].ToString()));
                    if (dthf2.Rows.Count > 0)
                    {
                        for (int k = 0; k < dthf2.Rows.Count; k++)
                        {
                            Top10Productpls2 += b.af("CQAJAAkACQAJAAkACQAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQA2ACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4A");
                            Top10Productpls2 += b.af("IAAgACAAIAAgACAAIAAgACAAPAB0AHIAPgAgAA==");
                            Top10Productpls2 += b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA2ACUAIAByAG8AdwBzAHAAYQBuAD0AMgA+ADwAZABpAHYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AGgAZgA+ACAA");
                            Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgAA==") + (k + 1);
                            Top10Productpls2 += b.af("");
                            Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AOAA0ACUAPgA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dthf2.Rows[k][b.af("bQBpAGQA")].ToString() + b.af("PgA=");
                            Top10Productpls2 = Top10Productpls2 + b.af("") + Getmname(System.Convert.ToInt32(dthf2.Rows[k][b.af("bQBpAGQA")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                            Top10Productpls2 = Top10Productpls2 + b.af("IAA8AC8AYQA+ACAA3lYNWfSLGv88AGYAbwBuAHQAIABjAG8AbABvAHIAPQA5ADkAOQA5ADkAOQA+AA==") + HttpUtility.HtmlEncode(dthf2.Rows[k][b.af("YQBkAGQAdABpAG0AZQA=")].ToString()) + b.af("PAAvAGYAbwBuAHQAPgA8AC8AdABkAD4A");
                            Top10Productpls2 += b.af("IAAgACAAIAAgACAAIAA8AC8AdAByAD4A");
                            Top10Productpls2 += b.af("IAAgACAAIAAgADwAdAByAD4AIAA=");
                            Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAAgACAAIAA8AHQAZAA+AA==") + HttpUtility.HtmlEncode(dthf2.Rows[k][b.af("aABuAHIA")].ToString()) + b.af("PAAvAHQAZAA+AA==");
                            Top10Productpls2 += b.af("");
                            Top10Productpls2 += b.af("IAAgACAAIAA8AC8AdABhAGIAbABlAD4AIAA=");
                        }
                    }
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls2 += b.af("IAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                    Top10Productpls2 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls2 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAAgACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBoAGYALgBhAHMAcAB4AD8AcgBpAGQAPQA=") + dscp.Tables[0].Rows[i][b.af("")].ToString() + b.af("JwA+ACAA");
                    Top10Productpls2 += b.af("IAAgACAAIAA8AGkAbQBnACAAcwByAGMAPQAnAC4ALgAvAGkAbQBhAGcAZQBzAC8AYgB1AHQAdABvAG4AXwByAGUAdAB1AHIAbgAuAGcAaQBmACcAIABiAG8AcgBkAGUAcgA9ADAAPgA8AC8AYQA+ACAA");
                    Top10Productpls2 = Top10Productpls2 + b.af("IAAgACAAIAAgACgA") + Gethfn(System.Convert.ToInt32(dscp.Tables[0].Rows[i][b.af("")].ToString())) + b.af("");
                    Top10Productpls2 += b.af("");
                    Top10Productpls2 += b.af("IAA8AC8AdABhAGIAbABlAD4A");
                }
            }

            // The fourth list repeats the same layout for rows from GGetTop10Productplsszp.
            string Top10Productpls3 = string.Empty;
            DataSet dszp = rdb.GGetTop10Productplsszp(System.Convert.ToInt32(pid));
            if (dszp.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dszp.Tables[0].Rows.Count; i++)
                {
                    Top10Productpls3 += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls3 += b.af("PAB0AHIAIAA+ACAA");
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("IAAgACAAJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgADwAYgA+ACAA");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAB2iYmBr/") + HttpUtility.HtmlEncode(dszp.Tables[0].Rows[i][b.af("VQBzAGUAcgBOAGEAbQBlAA==")].ToString());
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAxIsGUhr/") + GetRatingg(System.Convert.ToInt32(dszp.Tables[0].Rows[i][b.af("UwBjAG8AcgBlAA==")].ToString()));
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAA8AC8AYgA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7ANFTA14FgBr/IAA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dszp.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString();
                    Top10Productpls3 = Top10Productpls3 + b.af("") + Getmname(System.Convert.ToInt32(dszp.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                    Top10Productpls3 += b.af("IAAgACAAIAA8AC8AYQA+ACYAbgBiAHMAcAA7ACYAbgBiAHMAcAA7AA==");
                    Top10Productpls3 = Top10Productpls3 + b.af("") + Getgname(System.Convert.ToInt32(dszp.Tables[0].Rows[i][b.af("TQBlAG0AYgBlAHIASQBEAA==")].ToString()));
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("IAAgADwAdABkACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9AC4ALgAvAEkAbQBhAGcAZQBzAC8AbABhAGIAZQBsAGIAZwAuAGcAaQBmACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AGIAbwByAGQAZQByAC0AcgBpAGcAaAB0ADoAMQBwAHgAIAAjAEUAMABFADAARQAwACAAcwBvAGwAaQBkADsAYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4AIAA=");
                    Top10Productpls3 += b.af("IAAgACAAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjADkAOQA5ADkAOQA5AD4A");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAA") + HttpUtility.HtmlEncode(dszp.Tables[0].Rows[i][b.af("QQBkAGQAVABpAG0AZQA=")].ToString());
                    Top10Productpls3 += b.af("IAAgACAAPAAvAGYAbwBuAHQAPgAgADwALwB0AGQAPgA=");
                    Top10Productpls3 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls3 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls3 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgAGMAbwBsAHMAcABhAG4APQAyAD4AJgBuAGIAcwBwADsAIAAmAG4AYgBzAHAAOwAgAA==");
                    Top10Productpls3 += b.af("IAAgACAAIAAmAG4AYgBzAHAAOwAgADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACMAZgBmADkAOQAwADAAPgAYT7lwPABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AGv88AC8AcwBwAGEAbgA+ADwALwBmAG8AbgB0AD4APABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4AIAA=");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAA=") + HttpUtility.HtmlEncode(dszp.Tables[0].Rows[i][b.af("")].ToString());
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls3 += b.af("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADIAOAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AHQAaAB1AG0AYgBuAGEAaQBsAFQAaQB0AGwAZQA+ACYAbgBiAHMAcAA7ACAA");
                    Top10Productpls3 += b.af("");
                    if (dszp.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString() == "")
                    {
                        Top10Productpls3 += b.af("");
                    }
                    else
                    {
                        Top10Productpls3 += HttpUtility.HtmlEncode(dszp.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString());
                    }
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("PAAvAHQAcgA+AA==");
                    Top10Productpls3 += b.af("IAAgADwAdAByAD4AIAA=");
                    Top10Productpls3 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADMANQAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA=");
                    Top10Productpls3 += b.af("IAAgACAAIAAgACAAJgBuAGIAcwBwADsAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjAGYAZgA2ADYAMAAwAD4AO2DTfhr/PAAvAGYAbwBuAHQAPgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB0AGgAdQBtAGIAbgBhAGkAbABUAGkAdABsAGUAPgAgAA==");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgAA==") + HttpUtility.HtmlEncode(dszp.Tables[0].Rows[i][b.af("UgBlAHAAbAB5AA==")].ToString()) + b.af("IAA=");
                    Top10Productpls3 += b.af("IAAgACAAIAAgADwALwBzAHAAYQBuAD4APAAvAHQAZAA+AA==");
                    Top10Productpls3 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADEANAAgACAAYwBvAGwAcwBwAGEAbgA9ADIAIAA+ADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                    Top10Productpls3 += b.af("IAAgACAAIAAgACAAIAA8AHQAcgA+AA==");
                    Top10Productpls3 += b.af("IAAgACAAIAAgACAAIAAgADwAdABkAD4A");
                    // Replies are fetched per review and numbered from 1, as in the other lists.
                    DataTable dthf3 = Getallhf(System.Convert.ToInt32(dszp.Tables[0].Rows[i][b.af("")].ToString()));
                    if (dthf3.Rows.Count > 0)
                    {
                        for (int k = 0; k < dthf3.Rows.Count; k++)
                        {
                            Top10Productpls3 += b.af("CQAJAAkACQAJAAkACQAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQAwADAAJQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQA2ACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQB0AG8AcAA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4A");
                            Top10Productpls3 += b.af("IAAgACAAIAAgACAAIAAgACAAPAB0AHIAPgAgAA==");
                            Top10Productpls3 += b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA2ACUAIAByAG8AdwBzAHAAYQBuAD0AMgA+ADwAZABpAHYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AGgAZgA+ACAA");
                            Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgAA==") + (k + 1);
                            Top10Productpls3 += b.af("");
                            Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAAgACAAIAAgADwAdABkACAAdwBpAGQAdABoAD0AOAA0ACUAPgA8AGEAIABoAHIAZQBmAD0ALgAuAC8AQQBsAGwATgBlAHcAUABsAC4AYQBzAHAAeAA/AG0AaQBkAD0A") + dthf3.Rows[k][b.af("bQBpAGQA")].ToString() + b.af("PgA=");
                            Top10Productpls3 = Top10Productpls3 + b.af("") + Getmname(System.Convert.ToInt32(dthf3.Rows[k][b.af("bQBpAGQA")].ToString())) + b.af("PAAvAGYAbwBuAHQAPgA=");
                            Top10Productpls3 = Top10Productpls3 + b.af("IAA8AC8AYQA+ACAA3lYNWfSLGv88AGYAbwBuAHQAIABjAG8AbABvAHIAPQA5ADkAOQA5ADkAOQA+AA==") + HttpUtility.HtmlEncode(dthf3.Rows[k][b.af("YQBkAGQAdABpAG0AZQA=")].ToString()) + b.af("PAAvAGYAbwBuAHQAPgA8AC8AdABkAD4A");
                            Top10Productpls3 += b.af("IAAgACAAIAAgACAAIAA8AC8AdAByAD4A");
                            Top10Productpls3 += b.af("IAAgACAAIAAgADwAdAByAD4AIAA=");
                            Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAAgACAAIAA8AHQAZAA+AA==") + HttpUtility.HtmlEncode(dthf3.Rows[k][b.af("aABuAHIA")].ToString()) + b.af("PAAvAHQAZAA+AA==");
                            Top10Productpls3 += b.af("");
                            Top10Productpls3 += b.af("IAAgACAAIAA8AC8AdABhAGIAbABlAD4AIAA=");
                        }
                    }
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls3 += b.af("IAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                    Top10Productpls3 += b.af("IAA8AC8AdAByAD4A");
                    Top10Productpls3 += b.af("IAA8AHQAcgA+ACAA");
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAAgACYAbgBiAHMAcAA7ACAAJgBuAGIAcwBwADsAIAA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBoAGYALgBhAHMAcAB4AD8AcgBpAGQAPQA=") + dszp.Tables[0].Rows[i][b.af("")].ToString() + b.af("JwA+ACAA");
                    Top10Productpls3 += b.af("IAAgACAAIAA8AGkAbQBnACAAcwByAGMAPQAnAC4ALgAvAGkAbQBhAGcAZQBzAC8AYgB1AHQAdABvAG4AXwByAGUAdAB1AHIAbgAuAGcAaQBmACcAIABiAG8AcgBkAGUAcgA9ADAAPgA8AC8AYQA+ACAA");
                    Top10Productpls3 = Top10Productpls3 + b.af("IAAgACAAIAAgACgA") + Gethfn(System.Convert.ToInt32(dszp.Tables[0].Rows[i][b.af("")].ToString())) + b.af("");
                    Top10Productpls3 += b.af("");
                    Top10Productpls3 += b.af("IAA8AC8AdABhAGIAbABlAD4A");
                }
            }
            #endregion

            #region 产品评论

            // ProductReview stays empty, and its token is removed, unless the product allows
            // reviews.
            string ProductReview = string.Empty;
            // When CanReview is true, the opening table is added before the query runs, so a
            // reviewable product with no reviews still gets an empty table.
            if (productDetails.CanReview)
            {
                ProductReview += b.af("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADkANQAlACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADEAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIAMQAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAgAGEAbABpAGcAbgA9ACIAYwBlAG4AdABlAHIAIgAgAGIAZwBjAG8AbABvAHIAPQAiACMARgBGAEYARgBGAEYAIgA+AA==");
                // GetTop10ProductReviewss takes the product id, and only its first table is read.
                DataSet dspp = rdb.GetTop10ProductReviewss(System.Convert.ToInt32(pid));
                if (dspp.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dspp.Tables[0].Rows.Count; i++)
                    {
                        ProductReview += b.af("CQA8AHQAcgA+AA==");
                        ProductReview += b.af("");
                        ProductReview += b.af("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAMAAwACUAIABiAG8AcgBkAGUAcgA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADYAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwAD4A");
                        ProductReview += b.af("IAA8AHQAcgAgAGIAZwBjAG8AbABvAHIAPQBGADMARgAzAEYAMwA+ACAA");
                        ProductReview += b.af("");
                        ProductReview += b.af("");
                        ProductReview += b.af("IAA8AC8AZABpAHYAPgA8AC8AdABkAD4A");
                        // GetResourceString("User") labels the author, and the author column is
                        // HTML-encoded.
                        ProductReview = ProductReview + b.af("PAB0AGQAIAB3AGkAZAB0AGgAPQAyADEAJQA+AA==") + GetResourceString("User") + b.af("Gv8gAA==") + HttpUtility.HtmlEncode(dspp.Tables[0].Rows[i][b.af("VQBzAGUAcgBOAGEAbQBlAA==")].ToString());
                        ProductReview += b.af("PAAvAHQAZAA+AA==");
                        ProductReview += b.af("PAB0AGQAIAB3AGkAZAB0AGgAPQA3ADMAJQA+ADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACMAOQA5ADkAOQBDAEMAPgBFAC0ATQBhAGkAbAA6ACAA");
                        // When the Email column equals a b.af value, a fixed fragment replaces the
                        // address. Any other value, including an empty one, is shown HTML-encoded.
                        if (dspp.Tables[0].Rows[i]["Email"].ToString() == b.af("MQA="))
                        {
                            ProductReview += b.af("IACQls+FIAA=");
                        }
                        else
                        {
                            ProductReview += HttpUtility.HtmlEncode(dspp.Tables[0].Rows[i]["Email"].ToString());
                        }
                        ProductReview += b.af("IAAgADwALwBmAG8AbgB0AD4AIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAjADkAOQA5ADkAOQA5AD4AIAA=");
                        // The time column is HTML-encoded like the other row values of this list.
                        ProductReview += HttpUtility.HtmlEncode(dspp.Tables[0].Rows[i][b.af("QQBkAGQAVABpAG0AZQA=")].ToString());
                        ProductReview += b.af("");
                        ProductReview += b.af("PAAvAHQAcgA+AA==");
                        ProductReview += b.af("IAA8AHQAcgA+ACAA");
                        ProductReview += b.af("");
                        ProductReview += b.af("IAAgACAAPAAvAHMAcABhAG4APgA8AC8AdABkAD4A");
                        ProductReview += b.af("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMwAzACAAYwBvAGwAcwBwAGEAbgA9ADIAPgCoVOKLhVG5WzwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AHQAaAB1AG0AYgBuAGEAaQBsAFQAaQB0AGwAZQA+ADoAIAA=");
                        // The review text column is HTML-encoded with no empty-value branch, so an
                        // empty value leaves the cell with only its label.
                        ProductReview += HttpUtility.HtmlEncode(dspp.Tables[0].Rows[i][b.af("QgBvAGQAeQA=")].ToString());
                        ProductReview += b.af("IAAgACAAPAAvAHMAcABhAG4APgA8AC8AdABkAD4A");
                        ProductReview += b.af("PAAvAHQAcgA+AA==");
                        ProductReview += b.af("IAA8AHQAcgA+ACAA");
                        ProductReview += b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADMANAAgAHMAdAB5AGwAZQA9AGIAbwByAGQAZQByAC0AYgBvAHQAdABvAG0AOgAxAHAAeAAgACMARQAwAEUAMABFADAAIABzAG8AbABpAGQAOwA+ACAA");
                        ProductReview += b.af("IAAgACAAIAAgADwAZABpAHYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AHQAaAB1AG0AYgBuAGEAaQBsAFQAaQB0AGwAZQA+ADwAaQBtAGcAIABzAHIAYwA9AC4ALgAvAEkAbQBhAGcAZQBzAC8AcgBlAGYAZQByAF8AaQB0AGUAbQBfADAANgAuAGcAaQBmACAAdwBpAGQAdABoAD0AMQA0ACAAaABlAGkAZwBoAHQAPQAxADMAPgAgAA==");
                        ProductReview += b.af("");
                        // The label comes from GetResourceString with a b.af key, followed by the
                        // HTML-encoded reply column.
                        ProductReview = ProductReview + b.af("IAAgACAAPAB0AGQAIABoAGUAaQBnAGgAdAA9ADMANAAgAGMAbwBsAHMAcABhAG4APQAyACAAcwB0AHkAbABlAD0AYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBFADAARQAwAEUAMAAgAHMAbwBsAGkAZAA7AD4APABzAHAAYQBuACAAYwBsAGEAcwBzAD0AdABoAHUAbQBiAG4AYQBpAGwAVABpAHQAbABlAD4APABzAHQAcgBvAG4AZwA+AA==") + GetResourceString(b.af("UgBlAHAAbAB5AA==")) + b.af("OgA8AC8AcwB0AHIAbwBuAGcAPgAgAA==");
                        ProductReview += b.af("IAAgACAAIAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQByAGUAZAA+ACAA");
                        ProductReview += HttpUtility.HtmlEncode(dspp.Tables[0].Rows[i][b.af("UgBlAHAAbAB5AA==")].ToString());
                        ProductReview += b.af("IAAgACAAPAAvAGYAbwBuAHQAPgAgADwALwBzAHAAYQBuAD4APAAvAHQAZAA+AA==");
                        ProductReview += b.af("PAAvAHQAcgA+AA==");
                        ProductReview += b.af("");
                        ProductReview += b.af("PAAvAHQAcgA+AA==");
                    }
                }
                // These closing fragments are appended once after the loop, so the table opened
                // above is closed even with zero rows.
                ProductReview += b.af("PAAvAHQAYQBiAGwAZQA+AA==");
                ProductReview += b.af("PABkAGkAdgAgAGkAZAA9ACIAbwB2AGUAcgBEAGkAdgAiACAAcwB0AHkAbABlAD0AIgBaAC0ASQBOAEQARQBYADoAMQAwADAAMAAwADAAOwAgAFYASQBTAEkAQgBJAEwASQBUAFkAOgAgAGgAaQBkAGQAZQBuADsAIABQAE8AUwBJAFQASQBPAE4AOgAgAGEAYgBzAG8AbAB1AHQAZQA7AGwAZQBmAHQAOgAxADAAcAB4ADsAdABvAHAAOgAxADAAOwAiAD4APAAvAGQAaQB2AD4A");
                ProductReview += b.af("PAAvAHQAZAA+AA==");
                ProductReview += b.af("PAAvAHQAcgA+AA==");
            }
            #endregion

            // yx is built only when Yxdjq equals 1 and Yxsl is positive. For example, Yxdjq 1 with
            // Yxsl 0 leaves it empty.
            string yx = string.Empty;
            if (productDetails.Yxdjq == 1 && productDetails.Yxsl > 0)
            {
                yx += b.af("PAB0AHIAPgA=");
                yx = yx + b.af("PAB0AGQAIAB3AGkAZAB0AGgAPQAiADEANAA4ACIAIABoAGUAaQBnAGgAdAA9ACIAMgA1ACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AdABvAHAAOgAxAHAAeAAgACMAQwBDAEMAQwBDAEMAIABkAG8AdAB0AGUAZAA7ACIAPgA8AGkAbQBnACAAcwByAGMAPQAiAC4ALgAvAEkAbQBhAGcAZQBzAC8AYQByAHIAbwB3AF8ANQAuAGcAaQBmACIAIAB3AGkAZAB0AGgAPQAiADYAIgAgAGgAZQBpAGcAaAB0AD0AIgA5ACIAIAAvAD4AIAA=") + GetResourceString(b.af("ZABqAHMAbQA=")) + b.af("");
                // Yxsl is formatted with string.Format using a b.af format string.
                yx = yx + b.af("PAB0AGQAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AdABvAHAAOgAxAHAAeAAgACMAQwBDAEMAQwBDAEMAIABkAG8AdAB0AGUAZAA7ACIAPgC1Yoht5YtGVcFU9048aABnGlnPa/ZOf08odTwAYgA+ADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACcAIwA2ADYAOQA5AEMAQwAnAD4A") + string.Format(b.af(""), productDetails.Yxsl).ToString() + b.af("PAAvAGYAbwBuAHQAPgA8AC8AYgA+AENR407RkThSPAAvAHQAZAA+AA==");
                yx += b.af("PAAvAHQAcgA+AA==");
            }
            // This is the first Replace on the template. No other section has been inserted yet,
            // so its token is matched only against template text.
            html = html.Replace(b.af("JABxAHQAcwBtAA=="), yx);

            // Zengs is inserted as stored, and only when it is non-empty.
            string Zengs = string.Empty;
            if (productDetails.Zengs != null && productDetails.Zengs != "")
            {
                Zengs += b.af("PAB0AHIAPgA=");
                Zengs += b.af("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA0ADEAIgAgAGgAZQBpAGcAaAB0AD0AIgAyADUAIgAgAHMAdAB5AGwAZQA9ACIAYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBDAEMAQwBDAEMAQwAgAGQAbwB0AHQAZQBkADsAIgA+ADwAaQBtAGcAIABzAHIAYwA9ACIALgAuAC8ASQBtAGEAZwBlAHMALwBhAHIAcgBvAHcAXwA1AC4AZwBpAGYAIgAgAHcAaQBkAHQAaAA9ACIANgAiACAAaABlAGkAZwBoAHQAPQAiADkAIgAgAC8APgA=");
                Zengs += b.af("IAA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAiACMANgA2ADkAOQBDAEMAIgAgAD4AYI0BkMFUOgA8AC8AZgBvAG4AdAA+ADwALwB0AGQAPgA=");
                Zengs = Zengs + b.af("IAA8AHQAZAAgAHMAdAB5AGwAZQA9ACIAYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBDAEMAQwBDAEMAQwAgAGQAbwB0AHQAZQBkADsAIgA+AA==") + productDetails.Zengs + b.af("PAAvAHQAZAA+AA==");
                Zengs += b.af("IAA8AC8AdAByAD4A");
            }

            string Yhq = string.Empty;
            // The Yhq row is built only for a positive Yhq, which is formatted with string.Format
            // using a b.af format string.
            if (productDetails.Yhq > 0)
            {
                Yhq += b.af("PAB0AHIAPgA=");
                Yhq += b.af("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA0ADEAIgAgAGgAZQBpAGcAaAB0AD0AIgAyADUAIgAgAHMAdAB5AGwAZQA9ACIAYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBDAEMAQwBDAEMAQwAgAGQAbwB0AHQAZQBkADsAIgA+ADwAaQBtAGcAIABzAHIAYwA9ACIALgAuAC8ASQBtAGEAZwBlAHMALwBhAHIAcgBvAHcAXwA1AC4AZwBpAGYAIgAgAHcAaQBkAHQAaAA9ACIANgAiACAAaABlAGkAZwBoAHQAPQAiADkAIgAgAC8APgA=");
                Yhq += b.af("");
                Yhq = Yhq + b.af("IAA8AHQAZAAgAHMAdAB5AGwAZQA9ACIAYgBvAHIAZABlAHIALQBiAG8AdAB0AG8AbQA6ADEAcAB4ACAAIwBDAEMAQwBDAEMAQwAgAGQAbwB0AHQAZQBkADsAIgA+AM9rLY1wTgBO9k5GVcFUYI0BkDwAYgA+ADwAZgBvAG4AdAAgAGMAbwBsAG8AcgA9ACcAIwA2ADYAOQA5AEMAQwAnAD4A") + string.Format(b.af(""), productDetails.Yhq).ToString() + b.af("PAAvAGYAbwBuAHQAPgA8AC8AYgA+AENR407RkThSPAAvAHQAZAA+AA==");
                Yhq += b.af("IAA8AC8AdAByAD4A");
            }

            // From here on, fragments and product fields replace their tokens one by one. Each
            // Replace changes every occurrence in the current text.
            html = html.Replace(b.af("JAB6AGQAagBxAA=="), Yhq);
            html = html.Replace(b.af("JAB6AGcAdwA="), Zengs);
            // pid is inserted exactly as passed, untrimmed.
            html = html.Replace(b.af("JABoAGkAZAA="), pid);
            // Title is preferred. A null or empty Title falls back to Name.
            if (productDetails.Title != "" && productDetails.Title != null)
            {
                html = html.Replace(b.af("JABwAHIAbwBuAGEAbQBlAA=="), productDetails.Title);
            }
            else
            {
                html = html.Replace(b.af("JABwAHIAbwBuAGEAbQBlAA=="), productDetails.Name);
            }
            // A Sjid of 0 uses only config.SiteTitle. Any other value puts the name GetSjnameByID
            // returns first, then a b.af separator, then config.SiteTitle.
            if (productDetails.Sjid == 0)
            {
                html = html.Replace(b.af(""), config.SiteTitle);
            }
            else
            {
                html = html.Replace(b.af(""), new supply().GetSjnameByID(productDetails.Sjid) + b.af("IAAN/yAA") + config.SiteTitle);
            }
            // config.SiteTitle fills a second token on its own, whatever Sjid is.
            html = html.Replace(b.af("JABnADEA"), config.SiteTitle);

            // Jieshao is preferred, with config.MetaDescription used when it is null or empty.
            if (productDetails.Jieshao != "" && productDetails.Jieshao != null)
            {
                html = html.Replace(b.af("JABjAG8AbgB0AGUAbgB0AA=="), productDetails.Jieshao);
            }
            else
            {
                html = html.Replace(b.af("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
            }
            // Keywords is preferred, with config.MetaKeywords used when it is null or empty.
            if (productDetails.Keywords != "" && productDetails.Keywords != null)
            {
                html = html.Replace(b.af("JABrAGUAeQB3AG8AcgBkAA=="), productDetails.Keywords);
            }
            else
            {
                html = html.Replace(b.af("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
            }
            string news2 = string.Empty;
            // News is a comma-separated list of news ids. With News "5,x,9", id 5 is shown as item
            // 1, x fails Convert.ToInt32 and is skipped, and 9 is shown as item 2, followed by a
            // row break.
            if (productDetails.News != "" && productDetails.News != null)
            {
                string[] rids = productDetails.News.ToString().Split(',');
                news2 += b.af("PAB0AGEAYgBsAGUAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgAgAGkAZAA9ACIAVABvAHAAUwBhAGwAZQBQAHIAbwBkAHUAYwB0ADEAXwBkAGwAVABvAHAAUwBhAGwAZQBQAHIAbwBkAHUAYwB0AHQAcwAiACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgAwACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADIAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAHcAaQBkAHQAaAA6ADEAMAAwACUAOwBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7ACIAPgA8AHQAcgA+AA==");
                // i counts only the items that rendered, because it is increased inside the try
                // after the item is appended.
                int i = 1;
                foreach (string id in rids)
                {

                    // The empty catch skips any id that does not parse or whose lookup throws,
                    // without adding a number or a break for it.
                    try
                    {
                        NewsDetails nd = new NewsDB().GetNewsDetails(Convert.ToInt32(id));
                        // Each item links to a page named from the raw id string and shows the
                        // news Title.
                        news2 = news2 + b.af("PAB0AGQAIABjAGwAYQBzAHMAPQAiAGEAbABpAGcAbgBDAGUAbgB0AGUAcgBUAG8AcAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAiACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+AA==") + i.ToString()
                            + b.af("ATA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBuAGUAdwBzAEkAbgBmAG8ALwBzAGgAbwB3AE4AZQB3AHMASQBuAGYAbwBfAA==") + id + b.af("LgBoAHQAbQBsACcAIAB0AGEAcgBnAGUAdAA9AF8AYgBsAGEAbgBrAD4A") + nd.Title.ToString() + b.af("PAAvAGEAPgA8AC8AdABkAD4A");
                        // A row break follows every second item that rendered, which gives two
                        // items per row.
                        if (i % 2 == 0)
                        {
                            news2 += b.af("PAAvAHQAcgA+ADwAdAByAD4A");
                        }
                        i++;
                    }
                    catch
                    {
                    }
                }
                // One closing fragment is appended after the loop, on the non-empty path only.
                news2 += b.af("");
            }

            // The token is the literal "$news2$". An empty News leaves news2 empty, so the token
            // is removed.
            html = html.Replace("$news2$", news2);
            // A null or empty ShortDesc replaces the literal "$description$" with nothing.
            // Otherwise ShortDesc replaces the token given by a b.af key.
            if (productDetails.ShortDesc == null || productDetails.ShortDesc == "")
            {
                html = html.Replace("$description$", "");
            }
            else
            {
                html = html.Replace(b.af("JABkAGUAcwBjAHIAaQBwAHQAaQBvAG4A"), productDetails.ShortDesc);
            }

            // The labels below come from GetResourceString, some keyed by literal names such as
            // "Tell" and "Search" and some by b.af values. Each replaces one token.
            html = html.Replace(b.af("JABkAGgAMQA="), GetResourceString("Tell"));

            html = html.Replace(b.af("JABoAG8AbQBlAA=="), GetResourceString(b.af("SABvAG0AZQA=")));

            html = html.Replace(b.af("JABzAGUAYQByAGMAaAA="), GetResourceString("Search"));

            html = html.Replace(b.af("JABzAHAAbABpAHMAdAA="), GetResourceString("EnterOneKeyword"));

            html = html.Replace(b.af("JABwAGEAdABoAA=="), config.Path);

            html = html.Replace(b.af("JAB0AGgAdQBtAGIAbgBhAGkAbAA="), productDetails.Thumbnailimgc.ToString());

            html = html.Replace(b.af("JABwAHIAbwBkAHUAYwB0AG4AYQBtAGUA"), productDetails.Name);

            html = html.Replace(b.af("JABzAHAAawBjAA=="), GetResourceString("UnitPrice"));

            // Storage and Hits are numbers shown through ToString, so they appear in the current
            // culture's default format.
            html = html.Replace(b.af("JABrAGMA"), productDetails.Storage.ToString());

            html = html.Replace(b.af("JABzAHQAbwBjAGsA"), GetResourceString(b.af("bABsAGMAcwA=")));

            html = html.Replace(b.af("JABjAHMA"), productDetails.Hits.ToString());

            html = html.Replace(b.af("JABkAG0A"), GetResourceString(b.af("cwBwAGQAbQA=")));

            html = html.Replace(b.af("JABzAHAAcwBjAGMA"), GetResourceString("SalesVolume"));

            html = html.Replace(b.af("JABzAHAAbgBhAG0AZQA="), GetResourceString(b.af("UAByAG8AZAB1AGMAdABOAGEAbQBlAA==")));

            html = html.Replace(b.af("JABzAHAAYgByAGEAbgBkAA=="), GetResourceString(b.af("UAByAG8AZAB1AGMAdABCAHIAYQBuAGQA")));

            // Brand is URL-encoded with Server.UrlEncode inside the link's query and inserted
            // unchanged as the link text.
            html = html.Replace(b.af("JABwAHIAbwBiAHIAYQBuAGQA"), b.af("PABhACAAaAByAGUAZgA9ACcALgAuAC8ATABpAHMAdAByAGUAbABlAHAAcgBvAC4AYQBzAHAAeAA/AGMAYQB0AGkAZAA9ACYAdAB5AHAAZQA9ACYAcABhAGcAZQBuAD0AJgB6AGQAPQAmAGwAYgA9ACYAcABwAD0A") + System.Web.HttpContext.Current.Server.UrlEncode(productDetails.Brand)
                + b.af("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwAgAHQAYQByAGcAZQB0AD0AXwBiAGwAYQBuAGsAPgA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQAwADAAOQA5AGMAYwA+AA==") + productDetails.Brand + b.af("PAAvAGYAbwBuAHQAPgA8AC8AYQA+AA=="));

            // getml receives the product id as an int, and its result string fills the token.
            html = html.Replace(b.af("JABwAGEAbAA="), new ProductDB().getml(System.Convert.ToInt32(pid)));

            html = html.Replace(b.af("JABzAHAAdQBuAGkAdAA="), GetResourceString(b.af("UAByAG8AZAB1AGMAdABVAG4AaQB0AA==")));

            html = html.Replace(b.af("JABwAHIAbwB1AG4AaQB0AA=="), productDetails.Unit);

            html = html.Replace(b.af("JABzAHAAcwBqAA=="), GetResourceString("MarketPrice"));

            // MarketPrice uses the "{0:N}" format, which groups thousands and keeps two decimals
            // in the current culture; in an en-US culture 1234.5 becomes "1,234.50". The value is
            // preceded by WebUtils.gethb() and a space and followed by one b.af fragment.
            html = html.Replace(b.af("JABwAHIAbwBzAGoA"), WebUtils.gethb() + " " + String.Format("{0:N}", productDetails.MarketPrice) + b.af("PAAvAHMAPgA="));

            html = html.Replace(b.af("JABzAHAAcABzAGoA"), GetResourceString("MemberPrice"));

            // MemberPrice uses the same prefix and "{0:N}" format as the market price, without the
            // trailing fragment.
            html = html.Replace(b.af("JABwAHIAbwBoAGoA"), WebUtils.gethb() + " " + String.Format("{0:N}", productDetails.MemberPrice));

            html = html.Replace(b.af("JABzAHAAcABmAA=="), GetResourceString(b.af("UAByAG8AZAB1AGMAdABSAGEAdABpAG4AZwA=")));

            // GetRating takes the product id, whereas the review lists call GetRatingg with each
            // review's own value.
            html = html.Replace(b.af("JABwAHIAbwBwAGYA"), GetRating(System.Convert.ToInt32(pid)));

            // The sections built above are inserted here. Any that stayed empty remove their
            // tokens.
            html = html.Replace(b.af("JABjAGQAdAA="), score);

            html = html.Replace(b.af(""), relatedProducts);

            html = html.Replace(b.af("JAByAHAAcABrAA=="), CustomFieldValues);

            html = html.Replace(b.af("JABtAGQAcQA="), Pj);

            html = html.Replace(b.af("JABzAHAAbQA="), GetResourceString("ProductSLike"));

            html = html.Replace(b.af("JABzAG8AdQA="), GetResourceString(b.af("QQBkAGQAVABvAEYAYQB2AG8AdQByAGkAdABlAA==")));

            // ProductID fills this token and a second token further down with the same text.
            html = html.Replace(b.af("JABwAHIAbwBpAGQA"), productDetails.ProductID.ToString());

            html = html.Replace(b.af("JAByAHQAcAA="), ProductImgList);

            // Description is inserted as stored.
            html = html.Replace(b.af("JAByAHAAcABpAAB="), productDetails.Description);

            html = html.Replace(b.af("JABwAHIAbwByAGUAdgBpAGUAdwA="), ProductReview);

            // category.ProductAd comes from the first category looked up at the start and fills
            // "$adzone$".
            html = html.Replace("$adzone$", category.ProductAd);

            // config.ShopStopWords fills its token whatever the ShopStop flag is.
            html = html.Replace(b.af("JAB3AG8AcgBkAA=="), config.ShopStopWords);

            // GetResourceString("Sendmail") fills two different tokens with the same label.
            html = html.Replace(b.af("JABzAHAAcwBvAHUA"), GetResourceString("Sendmail"));

            html = html.Replace(b.af("JABwAHIAbwBzAG8AdQA="), GetResourceString("Sendmail"));

            html = html.Replace(b.af("JABkAG4AYQBtAGUA"), productDetails.Name);

            html = html.Replace(b.af("JABpAGQA"), productDetails.ProductID.ToString());

            html = html.Replace(b.af("JABkAHQA"), productDetails.ProductImg);

            // The product Name is URL-encoded here, while other tokens receive it unchanged.
            html = html.Replace(b.af("JABzAGgAbwBwAG4AYQBtAGUA"), System.Web.HttpContext.Current.Server.UrlEncode(productDetails.Name));

            // getxg receives the product id as an int, and its result fills the token.
            html = html.Replace(b.af("JAB4AGcA"), new ProductDB().getxg(System.Convert.ToInt32(pid)));
            // The ShopStop flag chooses between two b.af values for the same token.
            if (config.ShopStop)
                html = html.Replace(b.af("JABzAHQAbwBwAA=="), b.af("VAByAHUAZQA="));
            else
                html = html.Replace(b.af("JABzAHQAbwBwAA=="), b.af(""));

            #region 折扣

            // Sjid 0 always shows the getdis result. A non-zero Sjid shows it only when
            // config.Issysj is not 0; with Issysj 0 the token is removed. IsDiscount is converted
            // with Convert.ToInt32 for getdis.
            if (productDetails.Sjid == 0)
            {
                html = html.Replace(b.af("JABkAGEAegBoAGUA"), getdis(System.Convert.ToInt32(productDetails.IsDiscount)));
            }
            else
            {
                if (config.Issysj == 0)
                {
                    html = html.Replace(b.af("JABkAGEAegBoAGUA"), "");
                }
                else
                {
                    html = html.Replace(b.af("JABkAGEAegBoAGUA"), getdis(System.Convert.ToInt32(productDetails.IsDiscount)));
                }
            }
            #endregion

            // ProductNo, Spcs and Bzqd are inserted as stored.
            html = html.Replace(b.af("JABzAHAAZABtAA=="), productDetails.ProductNo);
            html = html.Replace(b.af("JABwAHIAbwBjAHMA"), productDetails.Spcs);
            html = html.Replace(b.af("JABwAHIAbwBiAHoA"), productDetails.Bzqd);

            // The literal "$pl$" gets the Getzxnum count for the product, and the next token gets
            // the Getplnum count.
            html = html.Replace("$pl$", rdb.Getzxnum(System.Convert.ToInt32(pid)).ToString());

            html = html.Replace(b.af("JAByAHMA"), rdb.Getplnum(System.Convert.ToInt32(pid)).ToString());

            // The four review lists fill four different tokens. The order of these calls differs
            // from the order the lists were built in, which is harmless as long as no list
            // contains another list's token.
            html = html.Replace(b.af("JABoAHAA"), Top10Productpls1);

            html = html.Replace(b.af("JAB6AHAA"), Top10Productpls3);

            html = html.Replace(b.af("JABjAHAA"), Top10Productpls2);

            html = html.Replace(b.af("JABxAHAA"), Top10Productpls);

            // Gethpq, Gethp, Getzp and Getcp each receive the product id and fill one token each.
            html = html.Replace(b.af("JABzADEA"), Gethpq(System.Convert.ToInt32(pid)));

            html = html.Replace(b.af("JABzADIA"), Gethp(System.Convert.ToInt32(pid)));

            html = html.Replace(b.af("JABzADMA"), Getzp(System.Convert.ToInt32(pid)));

            html = html.Replace(b.af("JABzADQA"), Getcp(System.Convert.ToInt32(pid)));

            // Only a positive Sjid loads the shop data. Zero or a negative value goes to the else
            // branch.
            if (productDetails.Sjid > 0)
            {
                // These three Replace calls set two fixed values and the Sjid text before the shop
                // lookups.
                html = html.Replace(b.af(""), b.af("bgBvAG4AZQA="));
                html = html.Replace(b.af(""), "");
                html = html.Replace(b.af(""), productDetails.Sjid.ToString());

                supply gngs = new supply();
                // The reader from GetAdminDetails is closed in the finally below, so an exception
                // while building the shop fragments does not leave it open.
                IDataReader dr = gngs.GetAdminDetails(productDetails.Sjid);
                // The link is built from a b.af prefix and the value Getmb returns for Sjid.
                html = html.Replace(b.af(""), b.af("LgAuAC8AVQBzAGUAcgBXAGUAYgAvAA==") + gngs.Getmb(productDetails.Sjid).ToString());
                try
                {
                    // Replace removes every occurrence of its token. Only the first row that
                    // reaches each Replace therefore fills the page, and later rows find nothing
                    // left for those tokens.
                    while (dr.Read())
                    {
                        string dpmc = dr[b.af("")].ToString();
                        html = html.Replace(b.af("JABkAHAAbQA="), dpmc);
                        string scriptmc = string.Empty;
                        // A database NULL comes back from the reader as DBNull, not null, and
                        // DBNull.ToString is empty. The empty-string test is therefore what sends
                        // NULL to the else branch.
                        if (dr[b.af("aABlAGEAZABBAGQA")] != null && dr[b.af("aABlAGEAZABBAGQA")].ToString() != "")
                        {
                            scriptmc += b.af("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                            // Both branches assemble scriptmc from b.af pieces in the same order,
                            // differing only in the prefixes and the columns they insert.
                            scriptmc += b.af("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                            scriptmc += b.af("ewA=");
                            scriptmc = scriptmc + b.af("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAdABkACAAdwBpAGQAdABoAD0AJwAxADAAMAAlACcAIABoAGUAaQBnAGgAdAA9ACcAMQA0ADUAJwAgAHYAYQBsAGkAZwBuAD0AJwBiAG8AdAB0AG8AbQAnACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9ACcALgAuAC8AdQBwAGwAbwBhAGQALwBoAGUAYQBkAEEAZABzAC8A") + dr[b.af("aABlAGEAZABBAGQA")].ToString() + b.af("");
                            scriptmc += b.af("CQB9AA==");
                            scriptmc += b.af("");
                            scriptmc += b.af("CQB7AA==");
                            scriptmc = scriptmc + b.af("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAdABkACAAdwBpAGQAdABoAD0AJwAxADAAMAAlACcAIABoAGUAaQBnAGgAdAA9ACcAMQA0ADUAJwAgAHYAYQBsAGkAZwBuAD0AJwBiAG8AdAB0AG8AbQAnACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9ACcALgAuAC8AdQBwAGwAbwBhAGQALwBoAGUAYQBkAEEAZABzAC8A") + dr[b.af("")].ToString() + b.af("");
                            scriptmc += b.af("CQB9AA==");
                            scriptmc += b.af("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");

                        }
                        else
                        {
                            scriptmc += b.af("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                            scriptmc += b.af("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                            scriptmc += b.af("ewA=");
                            scriptmc = scriptmc + b.af("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAdABkACAAdwBpAGQAdABoAD0AJwAxADAAMAAlACcAIABoAGUAaQBnAGgAdAA9ACcAMQA0ADUAJwAgAHYAYQBsAGkAZwBuAD0AJwBiAG8AdAB0AG8AbQAnACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9ACcALgAuAC8AVQBzAGUAcgBXAGUAYgAvAA==") + dr[b.af("bQBiAA==")].ToString() + b.af("");
                            scriptmc += b.af("CQB9AA==");
                            scriptmc += b.af("");
                            scriptmc += b.af("CQB7AA==");
                            scriptmc = scriptmc + b.af("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAdABkACAAdwBpAGQAdABoAD0AJwAxADAAMAAlACcAIABoAGUAaQBnAGgAdAA9ACcAMQA0ADUAJwAgAHYAYQBsAGkAZwBuAD0AJwBiAG8AdAB0AG8AbQAnACAAYgBhAGMAawBnAHIAbwB1AG4AZAA9ACcALgAuAC8AVQBzAGUAcgBXAGUAYgAvAA==") + dr[b.af("bQBiAA==")].ToString() + b.af("");
                            scriptmc += b.af("CQB9AA==");
                            scriptmc += b.af("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
                        }
                        // The assembled script replaces its token once, for the first row.
                        html = html.Replace(b.af("JABkAGIAagA="), scriptmc);

                        string zhuanye = dr[b.af("")].ToString();
                        // The column value is inserted unchanged.
                        html = html.Replace(b.af(""), zhuanye);

                        ShippingAreaDB areadb = new ShippingAreaDB();
                        // GetShippingAreaName is called once for each of two columns, and the two
                        // names are joined with nothing between them. Both columns must parse as
                        // int, or Convert.ToInt32 throws.
                        string lianji = areadb.GetShippingAreaName(System.Convert.ToInt32(dr[b.af("cwBoAGUAbgBnAA==")].ToString())) + areadb.GetShippingAreaName(System.Convert.ToInt32(dr[b.af("YwBpAHQAeQA=")].ToString()));
                        html = html.Replace(b.af(""), lianji);

                        string rzxx = dr[b.af("")].ToString();
                        // The column is split on '/' and each piece becomes one row numbered from
                        // 1. "A/B" gives rows 1 and 2, and an empty value gives one row with empty
                        // text.
                        string[] yicheng = rzxx.Split('/');
                        int rz = 1;
                        string rzhtml = string.Empty;
                        foreach (string s in yicheng)
                        {

                            rzhtml += b.af("IAA8AHQAcgA+ACAA");
                            rzhtml += b.af("PAB0AGQAIABhAGwAaQBnAG4APQAiAGwAZQBmAHQAIgAgAGMAbABhAHMAcwA9ACIAegB0ADUAIgA+AKJbDWcgADoAPAAvAHQAZAA+AA==");
                            // Each piece is placed between a b.af prefix and a fixed link suffix,
                            // and rz is inserted on the next line.
                            rzhtml = rzhtml + b.af("") + s + b.af("JgBhAG0AcAA7AHMAaQB0AGUAPQAxAHcAcwBvAGYAdAAuAGMAbgAmAGEAbQBwADsAbQBlAG4AdQA9AHkAZQBzACIAIAB0AGEAcgBnAGUAdAA9ACIAXwBiAGwAYQBuAGsAIgA+ADwAaQBtAGcAIABzAHIAYwA9ACIALgAuAC8AaQBtAGEAZwBlAHMALwB6AG8AdQBfADIAOAAuAEoAUABHACIAIAB3AGkAZAB0AGgAPQAiADEANgAiACAAaABlAGkAZwBoAHQAPQAiADEAOAAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAvAD4APAAvAGEAPgA8AC8AdABkAD4A");
                            rzhtml = rzhtml + b.af("") + rz + b.af("");
                            rzhtml += b.af("PAAvAHQAcgA+AA==");
                            rz++;
                        }

                        // The rows replace their token once; like the other values in this loop,
                        // only the first reader row is used.
                        html = html.Replace(b.af("JABxAHEA"), rzhtml);

                        // str7 joins config.SiteUrl, a b.af path, a column value, another b.af
                        // value and Sjid, with no separators added beyond those pieces.
                        string str7 = config.SiteUrl + b.af("LwBVAHMAZQByAFcAZQBiAC8A") + dr[b.af("bQBiAA==")].ToString() + b.af("") + productDetails.Sjid.ToString();
                        html = html.Replace(b.af("JAB1AGwA"), str7);

                    }
                }
                finally
                {
                    // The reader is closed on every path out of the try, including exceptions.
                    dr.Close();
                }

                // SBindLeftNav builds the navigation fragment, and it fills its token right away.
                string leftnav = SBindLeftNav();
                html = html.Replace(b.af("JABsAG0A"), leftnav);

                string jl = string.Empty;
                OrderDB order = new OrderDB();
                // Order counts of 0–49 use SGetRating(0), 50–99 use SGetRating(4), and 100 or more
                // use SGetRating(5); for example, 75 orders give SGetRating(4). The count is
                // fetched again in each test, and the three ranges do not overlap.
                if (order.SjGetAllOrderCount(productDetails.Sjid) < 50)
                {
                    jl = SGetRating(0);
                }
                if (order.SjGetAllOrderCount(productDetails.Sjid) >= 50 && order.SjGetAllOrderCount(productDetails.Sjid) < 100)
                {
                    jl = SGetRating(4);
                }
                if (order.SjGetAllOrderCount(productDetails.Sjid) >= 100)
                {
                    jl = SGetRating(5);
                }

                // jl stays empty only if none of the three tests matched, which with the same
                // count on each call cannot happen.
                html = html.Replace(b.af("JAB5AGgAeAB5AA=="), jl);

                sjcateDB scdb = new sjcateDB();
                string dpcatedb = string.Empty;
                // db is the Getmb value for Sjid, and it is reused in the background and link of
                // each category.
                string db = gngs.Getmb(productDetails.Sjid);
                // cateid starts at 0 and increases once per top category, so the first category's
                // element id ends in 0 and the second in 1.
                IDataReader idb = scdb.GetTopNewsCategories(productDetails.Sjid);
                int cateid = 0;
                while (idb.Read())
                {
                    dpcatedb += b.af("IAA8AHQAcgAgAGMAbABhAHMAcwA9ACIAcwBtACIAPgAgAA==");
                    dpcatedb = dpcatedb + b.af("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMgAwACIAIABoAGUAaQBnAGgAdAA9ACIAMwAxACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABiAGEAYwBrAGcAcgBvAHUAbgBkAD0AIgAuAC4ALwBVAHMAZQByAFcAZQBiAC8A") + db + b.af("") + db + b.af("");
                    dpcatedb += b.af("IAA8AHQAZAAgAGMAbwBsAHMAcABhAG4APQAiADIAIgAgAGEAbABpAGcAbgA9ACIAbABlAGYAdAAiACAAYwBsAGEAcwBzAD0AIgBiAG4AIgA+ADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AIgAxADYANQAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ACIAMAAiACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgAxACIAIABiAGcAYwBvAGwAbwByAD0AIgAjAEQARQBEAEYARABFACIAPgA=");
                    dpcatedb += b.af("IAAgACAAPAB0AHIAPgAgAA==");
                    dpcatedb += b.af("IAAgACAAIAA8AHQAZAAgAGIAZwBjAG8AbABvAHIAPQAiACMARQBGAEYANwBGAEYAIgA+ADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AIgAxADYANQAiACAAYgBvAHIAZABlAHIAPQAiADAAIgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ACIAMAAiACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgAwACIAPgA=");
                    dpcatedb += b.af("IAAgACAAIAA8AHQAcgA+ACAA");
                    // The category link joins db, Sjid and the CategoryID column, and the cateid
                    // value is inserted after them.
                    dpcatedb = dpcatedb + b.af("IAAgACAAIAAgACAAPAB0AGQAIAB3AGkAZAB0AGgAPQAiADEAMgA2ACIAIABoAGUAaQBnAGgAdAA9ACIAMgA1ACIAPgAAMDwAYQAgAGgAcgBlAGYAPQAiAC4ALgAvAFUAcwBlAHIAVwBlAGIALwA=") + db + b.af("LwBwAHIAbwBMAGkAcwB0AC4AYQBzAHAAeAA/AHMAagBpAGQAPQA=") + productDetails.Sjid.ToString()
                        + b.af("JgBDAGEAdABJAEQAPQA=") + idb[b.af("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + b.af("") + cateid + b.af("KQA7ACIAPgA8AHMAdAByAG8AbgBnAD4A") + idb[b.af("QwBhAHQAZQBnAG8AcgB5AE4AYQBtAGUA")].ToString() + b.af("PAAvAHMAdAByAG8AbgBnAD4APAAvAGEAPgA8AC8AdABkAD4A");
                    dpcatedb += b.af("");
                    dpcatedb += b.af("IAAgACAAIAA8AC8AdAByAD4A");
                    dpcatedb += b.af("");
                    dpcatedb += b.af("");
                    dpcatedb += b.af("IAA8AC8AdAByAD4A");
                    dpcatedb = dpcatedb + b.af("IAA8AHQAYgBvAGQAeQAgAGkAZAA9ACIAbQA=") + cateid + b.af("IgAgAHMAdAB5AGwAZQA9ACIAZABpAHMAcABsAGEAeQA6ADsAIAAiAD4A");
                    // A subcategory reader is opened for each top category, with its CategoryID
                    // and the Sjid. The CategoryID must parse as int.
                    IDataReader SubCate = scdb.GetSubcate(Convert.ToInt32(idb[b.af("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()), productDetails.Sjid);
                    while (SubCate.Read())
                    {
                        dpcatedb += b.af("IAAgADwAdAByAD4AIAA=");
                        // Each subcategory row uses db for its image path and links with Sjid and
                        // its own CategoryID.
                        dpcatedb = dpcatedb + b.af("") + db + b.af("LwBpAG0AYQBnAGUAcwAvADEAMgAuAGoAcABnACIAIAB3AGkAZAB0AGgAPQAiADMAIgAgAGgAZQBpAGcAaAB0AD0AIgAyACIAIAAvAD4APAAvAHQAZAA+AA==");
                        dpcatedb += b.af("IAAgADwAdABkACAAdwBpAGQAdABoAD0AIgAxADIAIgAgAGgAZQBpAGcAaAB0AD0AIgAyADMAIgAgAGEAbABpAGcAbgA9ACIAbABlAGYAdAAiACAAYwBsAGEAcwBzAD0AIgBsAGkAbgBlADEAMgAiAD4APAAvAHQAZAA+AA==");
                        dpcatedb = dpcatedb + b.af("IAAgADwAdABkACAAdwBpAGQAdABoAD0AIgAxADYAMAAiACAAYQBsAGkAZwBuAD0AIgBsAGUAZgB0ACIAIABjAGwAYQBzAHMAPQAiAGwAaQBuAGUAMQAyACIAPgA8AGEAIABoAHIAZQBmAD0AIgAuAC4ALwBVAHMAZQByAFcAZQBiAC8A") + db + b.af("LwBwAHIAbwBMAGkAcwB0AC4AYQBzAHAAeAA/AHMAagBpAGQAPQA=") + productDetails.Sjid.ToString()
                            + b.af("JgBDAGEAdABJAEQAPQA=") + SubCate[b.af("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + b.af("") + SubCate[b.af("QwBhAHQAZQBnAG8AcgB5AE4AYQBtAGUA")].ToString() + b.af("PAAvAGEAPgA8AC8AdABkAD4A");
                        dpcatedb += b.af("");
                    }
                    // Each subcategory reader is closed before the next top category opens its
                    // own.
                    SubCate.Close();
                    dpcatedb += b.af("IAA8AC8AdABiAG8AZAB5AD4A");
                    cateid++;
                }
                // The category reader is closed after all categories, and the fragment then
                // replaces its token.
                idb.Close();
                html = html.Replace(b.af("JABkAGgAaAA="), dpcatedb);

                string dpad2 = string.Empty;
                // SjGetADs is called with 3, true and Sjid. Each row adds one column value between
                // two b.af fragments.
                IDataReader ad2dr = new ADDB().SjGetADs(3, true, productDetails.Sjid);
                while (ad2dr.Read())
                {
                    dpad2 += b.af("IAA8AHQAcgA+ACAAPAB0AGQAPgAgADwAZABpAHYAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAPgA=");
                    dpad2 += ad2dr[b.af("")].ToString();
                    dpad2 += b.af("");
                }
                // The ad reader is closed before its fragment is inserted.
                ad2dr.Close();
                html = html.Replace(b.af("JABkAGgAaAA="), dpcatedb);
                // dpad2 stays empty when there are no ad rows, which removes its token.
                html = html.Replace(b.af("JABhAGQAMgA="), dpad2);
                string links = string.Empty;
                links = SGetLinks();
            }
            else
            {
                // Without a positive Sjid, the two tokens get fixed values, and the shop tokens
                // handled above stay in the page unchanged.
                html = html.Replace(b.af(""), "");
                html = html.Replace(b.af(""), b.af("bgBvAG4AZQA="));
            }

            // This runs after all replacements, so the file always gets the fully substituted
            // text.
            try
            {
                // append is false, so an existing file with the same name is overwritten. The same
                // charset the template was read with is used.
                Writer = new StreamWriter(htmlDirectory + newFileName, false, charset);
                Writer.Write(html);
            }
            catch (Exception e)
            {
                // A write failure sends the message and ends the response; the finally still runs.
                System.Web.HttpContext.Current.Response.Write(e.Message);
                System.Web.HttpContext.Current.Response.End();
            }
            finally
            {
                // Writer is still null if the StreamWriter constructor threw, so it is closed only
                // when it was created.
                if (Writer != null) Writer.Close();
                Reader.Close();
            }
        }
    }
}
