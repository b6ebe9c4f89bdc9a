/*
 * Builds listing files for one product category and writes them to disk. ch parses the category id
 * and loads the category record, its subcategories and its products through CategoryDB and
 * ProductDB. It then fills a page template read from disk, replacing placeholders with text
 * fragments built from that data. With no products it writes a single file; otherwise it walks the
 * product rows, cuts them into pages of YZUx4OHNt items and writes one file per page, each with
 * links to the other pages. Every page file rereads the template and rebuilds its side panels from
 * the database, and each step reads the category object that ch assigns near the start.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using shujuc;
using model;
using util;
using System.IO;
using System.Text;
namespace web.admin
{
	public partial class ProductAdd: System.Web.UI.Page
	{
		/// <summary>
		/// Takes the category id as text. Convert.ToInt32 throws FormatException for non-numeric
		/// input and turns null into 0, and 0 skips every block guarded by cgGuid &gt; 0. The only
		/// result is the files written under the configured folder. On a template read or file
		/// write failure the exception message is written to the response and the request is ended.
		/// </summary>
		void ch(string c)
		{
            // dxzd is set only by the subcategory check and later fills its own placeholder. fh
            // holds the per-page navigation text in the paged path. AboutImage fills that same
            // placeholder when the category has no products.
            string dxzd = "", AboutImage = "", fh = "";
            // Paging counters for the product loop: sss counts items on the current page and is
            // reset after each file, cs2 counts all products processed so far, and cs3 is the
            // number of the page being written, starting at 1.
            int sss = 0, cs2 = 0, cs3 = 0;
            int l2;
            // zs is the size of the page-number window: when a category has more than five pages,
            // at most five page links are listed at a time, in blocks of five.
            int zs = 5;
            // pagec receives the total page count for the category; it is recomputed each time a
            // page is finished, always with the same result, because mes and YZUx4OHNt do not
            // change inside the loop.
            int pagec;
            int wes;
            // In the no-product path strs collects the header-image fragments. In the paged path
            // it collects the page-number links for the current page instead, and it is cleared
            // after each file is written.
            string strs = String.Empty;
            // Every later query and every generated file name uses this parsed integer, so the id
            // text only needs to be parsed once.
            int cgGuid = Convert.ToInt32(c);
            // ds supplies the single category row whose columns feed the image directory, the
            // header image, one more stored fragment and the name placeholder; every read of it
            // goes through Tables[0].Rows[0].
            DataSet ds = new CategoryDB().GetCategoryss(cgGuid);
            // category is not declared in ch, so this assignment is what the later reads of Title,
            // Name, Description, Keywords, CustomField, Jgchoose, Lowp and Hightp in this method
            // see.
            category = new CategoryDB().GetCategoryDetails(cgGuid);
            // called holds every product row of the category. Its row count, mes, decides between
            // writing the single empty-listing file and writing the paged output.
            DataTable called = new ProductDB().GetCategoryProductsTable(cgGuid);
            int mes = called.Rows.Count;
            string Selp = String.Empty;
            // pp is the 1-based position of the current product across the whole category and is
            // never reset between pages, so row breaks and the last-product check depend on the
            // overall index, not the index on the page.
            int pp = 1;
            // With no products there is nothing to page, so exactly one file is written, with a
            // fixed name and no page navigation.
            if (mes == 0)
            {

                // Selp takes a decoded constant instead of product entries; it is used later to
                // fill the listing placeholder.
                Selp = StringCipher.Decode("");
                AboutImage = "";
                string path;
                // Output folder: the site root mapped to a physical path, plus a folder name from
                // AppSettings and a decoded trailing fragment. The file name built below is
                // appended to it.
                path = HttpContext.Current.Server.MapPath(StringCipher.Decode("fgAvAA==")) + ConfigurationManager.AppSettings[StringCipher.Decode("cAByAG8AbAA=")] + StringCipher.Decode("LwA=");
                //读取页面模板
                Encoding encoding1 = Encoding.GetEncoding(StringCipher.Decode("ZwBiADIAMwAxADIA"));
                // The template location is built the same way from another AppSettings key. The
                // template is read with encoding1, and the writer below uses the same encoding, so
                // the output keeps the template's encoding.
                String rd = HttpContext.Current.Server.MapPath(StringCipher.Decode("fgAvAA==") + ConfigurationManager.AppSettings[StringCipher.Decode("dABlAG0AcAA=")] + StringCipher.Decode(""));
                // Both streams are declared outside the try blocks so that the finally block after
                // the write can reach them.
                StreamReader sReader = null;
                StreamWriter sWriter = null;
                string fileContent = string.Empty;
                try
                {
                    // The whole template is read into fileContent in one call; all later work
                    // edits this string in memory before anything is written.
                    sReader = new StreamReader(rd, encoding1);
                    fileContent = sReader.ReadToEnd();
                    sReader.Close();
                }
                catch (Exception ex)
                {
                    // Response.End stops the request, so a missing or unreadable template aborts
                    // generation before any file is written.
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                    sReader.Close();
                }
                //读取页面模板结束
                string file = StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwAxAC4AaAB0AG0AbAA=");


                string imagesCategoryDir = string.Empty;
                // The category row is read only for positive ids; for 0 or negative ids the image
                // directory stays empty text.
                if (cgGuid > 0)
                {
                    // The directory text from a decoded column is inserted into the template later
                    // without any change.
                    imagesCategoryDir = ds.Tables[0].Rows[0][StringCipher.Decode("RABpAHI=")].ToString();
                }

                //页面顶部图片
                if (cgGuid > 0)
                {
                    // The header block runs only when the stored column is neither null nor empty
                    // text. A database null comes back as DBNull, whose ToString is empty text, so
                    // a missing value also skips the block.
                    if (ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")] != null && ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")].ToString() != "")
                    {
                        // Any failure while splitting is caught below, such as a value without a
                        // '.' or with too few '=' pieces, which gives an out-of-range index. In
                        // that case the raw stored value is appended to strs unchanged.
                        try
                        {
                            // The stored value is first normalised by two Replace calls. The
                            // result, str, is used as it is and also as the source of an
                            // alternative variant, tr.
                            string str = ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")].ToString()
                                        .Replace(StringCipher.Decode("IgA="), StringCipher.Decode("JwA="))
                                        .Replace(StringCipher.Decode("cwByAGMA"), StringCipher.Decode("IABiAG8AcgBkAGUAcgA9ADAAIABzAHIAYwA="));
                            // tr is built by one of two layouts, picked by whether a decoded
                            // marker occurs in str.
                            string tr = string.Empty;
                            if (str.IndexOf(StringCipher.Decode("aAByAGUAZgA=")) == -1)
                            {
                                // Only the text before the first '.' and the text between the
                                // first and second '.' survive; anything after a second '.' is
                                // dropped. For 'a.b.c' the result is 'a', then a decoded fragment,
                                // then 'b'.
                                tr = str.Split('.')[0] + StringCipher.Decode("XwB4AC4A") + str.Split('.')[1];
                                // tr.Split('=')[5] is the text between the fifth and sixth '=' of
                                // the rebuilt string. If there are fewer than five '=', the index
                                // throws and the catch falls back to the raw value.
                                tr = StringCipher.Decode("PABwAD4APABpAG0AZwAgAGIAbwByAGQAZQByAD0AMAAgACAAcwByAGMAPQA=") + tr.Split('=')[5];

                            }
                            else
                            {
                                // Here the piece after the sixth '=' (index 6) is split at its
                                // first '.', and the decoded fragment is inserted at that point,
                                // as in the branch above but applied to that piece alone.
                                tr = str.Split('=')[6].Split('.')[0] + StringCipher.Decode("XwB4AC4A") + str.Split('=')[6].Split('.')[1];
                                // The variant keeps the text before the first '=' and the text
                                // between the first and second '=', rejoins them with decoded
                                // separators and then appends the reworked piece.
                                string[] strh = new string[5] { str.Split('=')[0], StringCipher.Decode("PQA="), str.Split('=')[1], StringCipher.Decode("PQAgACAAYgBvAHIAZABlAHIAPQAwACAAIABzAHIAYwA9AA=="), tr };
                                tr = string.Concat(strh);
                                // A final Replace on the joined variant removes a decoded fragment
                                // from it.
                                tr = tr.Replace(StringCipher.Decode(""), "");
                            }
                            // Both variants go into strs between fixed decoded fragments: str
                            // after one fragment, tr after a later one. So both must be built
                            // before this point, or the catch takes over.
                            strs += StringCipher.Decode("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                            strs += StringCipher.Decode("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                            strs += StringCipher.Decode("ewA=");
                            strs += StringCipher.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + str + StringCipher.Decode("IgApADsA");
                            strs += StringCipher.Decode("CQB9AA==");
                            strs += StringCipher.Decode("");
                            strs += StringCipher.Decode("CQB7AA==");
                            strs += StringCipher.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + tr + StringCipher.Decode("IgApADsA");
                            strs += StringCipher.Decode("CQB9AA==");
                            strs += StringCipher.Decode("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
                        }
                        catch { strs += ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")].ToString(); }
                    }
                }


                // lmp copies another column of the category row into its own placeholder, again
                // only for positive ids.
                string lmp = string.Empty;
                if (cgGuid > 0)
                {
                    lmp = ds.Tables[0].Rows[0][StringCipher.Decode("YgBqAA==")].ToString();
                }


                // p2ds lists the subcategories shown in the current-category menu;
                // GetSubCategoriessd, called further down, feeds a separate panel.
                DataTable p2ds = new CategoryDB().GetSubCategoriess(cgGuid);
                //当前类别菜单
                string xuanxiang = string.Empty;
                // The row count is compared, as text, with a decoded constant. On a match only
                // fixed fragments are appended and dxzd is set; otherwise one linked entry is
                // built per subcategory row.
                if (p2ds.Rows.Count.ToString() == StringCipher.Decode("MAA="))
                {
                    dxzd = StringCipher.Decode("");
                    xuanxiang += StringCipher.Decode("");
                }

                else
                {
                    // An opening fragment is appended once before the loop; the matching closing
                    // fragment is appended once after it.
                    xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ADsAIgA+ADwAdAByAD4A");
                    xuanxiang += StringCipher.Decode("");
                    xuanxiang += StringCipher.Decode("");

                    // Each entry links to a file named from the subcategory's id column, shows
                    // values from two further columns, and ends with that subcategory's product
                    // count from WebUtils.ProductNum.
                    for (int i = 0; i < p2ds.Rows.Count; i++)
                    {

                        // The id column appears between a decoded prefix and a decoded suffix, so
                        // the link target changes with each subcategory id.
                        xuanxiang += StringCipher.Decode("IAA8AGwAaQBlAGkAIABpAGQAPQACUqhSpHyAcgBvAEkAbgBmAG8A") + p2ds.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + StringCipher.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                        // A decoded flag column is tested before and after the name with the same
                        // comparison, so the opening and closing fragments are always added as a
                        // pair.
                        if (p2ds.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                        {
                            xuanxiang += StringCipher.Decode("PABiAD4A");
                        }

                        // Two column values are inserted between decoded fragments, the second one
                        // being the name column.
                        xuanxiang += StringCipher.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + p2ds.Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("PgA=") + p2ds.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGYAbwBuAHQAPgA=");
                        if (p2ds.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                        {
                            xuanxiang += StringCipher.Decode("PAAvAGIAPgA=");
                        }

                        // WebUtils.ProductNum receives the id as text, the same id used in the
                        // link above.
                        xuanxiang += StringCipher.Decode("PAAvAGEAPgAoAA==") + WebUtils.ProductNum(p2ds.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringCipher.Decode("KQA=");
                    }
                    xuanxiang += StringCipher.Decode("");
                }

                // Custom filter fields are listed only when the category has a non-empty
                // CustomField value; its entries are field ids separated by '|'.
                if (category.CustomField != null && category.CustomField != "")
                {
                    // Split keeps empty entries, so 'a||b' yields three entries, the middle one
                    // empty.
                    string[] lel = category.CustomField.Split('|');



                    foreach (string ele in lel)
                    {

                        // Each entry must parse as an integer. An empty entry, such as one left by
                        // a leading or trailing '|', makes Convert.ToInt32 throw FormatException,
                        // and nothing after it in this method runs.
                        model.ProductFieldDetails pfd = new ProductFieldDB().GetProductFieldDetails(Convert.ToInt32(ele));
                        // Fields not flagged for advanced search are skipped entirely and add no
                        // heading and no value links.
                        if (pfd.AddToAdvSearch == true)
                        {
                            // FieldValues is a ','-separated list, and each value becomes one
                            // filter link. Values are not trimmed, so 'A, B' yields 'A' and ' B'.
                            string[] checkboxc = pfd.FieldValues.Split(',');
                            // Each searchable field opens its own block, and the field name is
                            // inserted as its heading on the next line.
                            xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                            xuanxiang += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A") + pfd.FieldName.ToString() + StringCipher.Decode("OgA8AC8AcwBwAGEAbgA+ADwALwBiAD4APAAvAHQAZAA+AA==");
                            xuanxiang += StringCipher.Decode("");
                            foreach (string str in checkboxc)
                            {
                                // The filter key joins a decoded separator, the field id, the
                                // separator again and the value. For field 7 with value Red this
                                // gives separator, '7', separator, 'Red'. The key is URL-encoded
                                // for the link and passed raw to Getnum for the count.
                                string type = StringCipher.Decode("fAA=") + ele + StringCipher.Decode("fAA=") + str;
                                // The link text carries the category id, and the encoded key
                                // follows on the next line.
                                xuanxiang += StringCipher.Decode("IAA8AGkAbQBnACAAcwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwAvAGoAaQBhAG4ALgBqAHAAZwAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAC4ALgAvAEwAaQBzAHQAcgBlAGwAZQBwAHIAbwAuAGEAcwBwAHgAPwBjAGEAdABpAGQAPQA=") + cgGuid + StringCipher.Decode("");
                                xuanxiang += Server.UrlEncode(type) + StringCipher.Decode("");
                                // The raw value is shown as the link text, followed by the product
                                // count from ProductDB.Getnum for this category and key.
                                xuanxiang += str + StringCipher.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum(cgGuid, type) + StringCipher.Decode("KQA=");
                            }

                            xuanxiang += StringCipher.Decode("");
                        }

                    }
                }


                // getAllpp returns values for this category, and each becomes a link with a count.
                // The same query runs again further down for another panel.
                DataSet ss11 = new ProductDB().getAllpp(cgGuid);
                if (ss11.Tables[0].Rows.Count > 0)
                {
                    // A header row is written only when getAllpp has rows; an empty result adds
                    // nothing to xuanxiang.
                    xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                    xuanxiang += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4AwVRMcjoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                    xuanxiang += StringCipher.Decode("");

                    for (int i = 0; i < ss11.Tables[0].Rows.Count; i++)
                    {

                        xuanxiang += StringCipher.Decode("") + cgGuid + StringCipher.Decode("");
                        // The value goes into the link URL-encoded and is shown raw on the next
                        // line.
                        xuanxiang += Server.UrlEncode(ss11.Tables[0].Rows[i][StringCipher.Decode("")].ToString()) + StringCipher.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==");
                        xuanxiang += ss11.Tables[0].Rows[i][StringCipher.Decode("")].ToString();

                        // Getnum1 is passed the URL-encoded form of the value, while the text
                        // shown is the raw form.
                        xuanxiang += StringCipher.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum1(cgGuid, Server.UrlEncode(ss11.Tables[0].Rows[i][StringCipher.Decode("")].ToString())) + StringCipher.Decode("KQA=");
                    }

                    xuanxiang += StringCipher.Decode("");
                }


                // Jgchoose is a ','-separated list stored on the category. Each entry becomes a
                // link with a count from Getnum2, which gets the entry as it is, without encoding.
                if (category.Jgchoose != null && category.Jgchoose != "")
                {
                    string[] purc = category.Jgchoose.Split(',');
                    xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgA2ACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADYAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsATQBBAFIARwBJAE4ALQBMAEUARgBUADoAOABwAHgAIgA+ADwAdAByAD4A");
                    xuanxiang += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A9048aDoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                    xuanxiang += StringCipher.Decode("");
                    foreach (string wze in purc)
                    {
                        xuanxiang += StringCipher.Decode("") + cgGuid + StringCipher.Decode("");
                        // The entry is appended twice, once into the link and once as the visible
                        // text.
                        xuanxiang += wze + StringCipher.Decode("");
                        // Getnum2 receives the category id and the raw entry; its result is
                        // appended after the entry text.
                        xuanxiang += wze + StringCipher.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum2(cgGuid, wze) + StringCipher.Decode("KQA=");
                    }

                    xuanxiang += StringCipher.Decode("");
                }


                //当前热销排行榜
                string redrc = string.Empty;
                //产品列表
                DataTable dt6d = BindTopSaleProductListt(8, cgGuid);



                // dt6d, from BindTopSaleProductListt(8, cgGuid), is used only when it has more
                // than 10 rows. With 10 or fewer, including none, the list comes from GetTopListt
                // instead; if that is empty too, redrc stays empty text.
                if (dt6d.Rows.Count > 10)
                {
                    redrc += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                    // mn2 % 1 is zero for every integer, so the row break below follows every
                    // product and each product sits on its own row.
                    int mn2 = 1;
                    for (int i = 0; i < dt6d.Rows.Count; i++)
                    {

                        redrc += StringCipher.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                        redrc += StringCipher.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                        redrc += StringCipher.Decode("");
                        // The key column is used twice per product, here and in the link further
                        // down, each time followed by the name column.
                        redrc += dt6d.Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                        redrc += dt6d.Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("");
                        redrc += dt6d.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("");
                        redrc += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=");
                        redrc += dt6d.Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                        redrc += dt6d.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==");
                        // WebUtils.gethb is called once per product and its result is placed
                        // before the formatted value.
                        redrc += WebUtils.gethb();
                        redrc += StringCipher.Decode("");
                        // A further column is formatted through a decoded format string, with that
                        // column as the single argument.
                        redrc += string.Format(StringCipher.Decode("oqvE47/cCg=="), dt6d.Rows[i][StringCipher.Decode("")]).ToString();
                        redrc += StringCipher.Decode("");
                        redrc += StringCipher.Decode("IAA8AC8AdABkAD4A");
                        if (mn2 % 1 == 0)
                        {
                            redrc += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                        }

                        mn2++;

                    }
                    // The closing fragment is appended once after the loop, matching the opening
                    // fragment appended before it.
                    redrc += StringCipher.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                }
                else
                {
                    // Fallback source: GetTopListt with a decoded key and the number 10. Its rows
                    // are rendered with exactly the same layout as the rows above.
                    DataSet ss = new ProductDB().GetTopListt(cgGuid, StringCipher.Decode("SABvAHQA"), 10);
                    if (ss.Tables[0].Rows.Count > 0)
                    {
                        redrc += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                        int mn2 = 1;
                        for (int i = 0; i < ss.Tables[0].Rows.Count; i++)
                        {

                            redrc += StringCipher.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                            redrc += StringCipher.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                            redrc += StringCipher.Decode("");
                            redrc += ss.Tables[0].Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                            redrc += ss.Tables[0].Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("");
                            redrc += ss.Tables[0].Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("");
                            redrc += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=");
                            redrc += ss.Tables[0].Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                            redrc += ss.Tables[0].Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==");
                            redrc += WebUtils.gethb();
                            redrc += StringCipher.Decode("");
                            redrc += string.Format(StringCipher.Decode("oqvE47/cCg=="), ss.Tables[0].Rows[i][StringCipher.Decode("")]).ToString();
                            redrc += StringCipher.Decode("");
                            redrc += StringCipher.Decode("IAA8AC8AdABkAD4A");
                            if (mn2 % 1 == 0)
                            {
                                redrc += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                            }

                            mn2++;

                        }
                        redrc += StringCipher.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                    }
                }



                string pphtm = string.Empty;
                // GetPp supplies the entries for another panel, laid out four per row.
                DataSet pp2 = new ProductDB().GetPp(cgGuid);
                if (pp2.Tables[0].Rows.Count > 0)
                {
                    pphtm += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");
                    int pporder = 1;
                    for (int i = 0; i < pp2.Tables[0].Rows.Count; i++)
                    {

                        pphtm += StringCipher.Decode("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADQANwAgAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgAOQAgAGgAZQBpAGcAaAB0AD0AIgA2ADAAIgAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAIABpAGQAPQAnAGIAcgBhAG4AZAAnAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANAA3ACAAPgA8AGQAaQB2ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A");
                        pphtm += cgGuid + StringCipher.Decode("");
                        // The value goes into the link URL-encoded and is shown raw on the next
                        // line.
                        pphtm += Server.UrlEncode(pp2.Tables[0].Rows[i][StringCipher.Decode("")].ToString()) + StringCipher.Decode("");
                        pphtm += pp2.Tables[0].Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("");

                        // pporder counts from 1, so a row break follows items 4, 8, 12 and so on.
                        // With 10 entries the rows hold 4, 4 and 2.
                        if (pporder % 4 == 0)
                        {
                            pphtm += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                        }

                        pporder++;
                    }

                    pphtm += StringCipher.Decode("");
                }
                else
                {
                    // When GetPp returns no rows, the whole panel becomes one decoded message
                    // instead of a table.
                    pphtm = StringCipher.Decode("5Yt7fAtOoWwJZ6hjUIPBVExy");
                }

                //所有二级类别菜单


                string subtop = string.Empty;
                DataTable subtd = new DataTable();
                // The empty DataTable created on the line above is replaced at once; only the
                // table returned by GetSubCategoriessd is used.
                subtd = new CategoryDB().GetSubCategoriessd(cgGuid);
                if (subtd.Rows.Count > 0)
                {

                    // Each subcategory row becomes its own small table, so no row counter is
                    // needed here.
                    for (int i = 0; i < subtd.Rows.Count; i++)
                    {

                        subtop += StringCipher.Decode("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAOQA1ACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+AA==");
                        subtop += StringCipher.Decode("IAAgADwAdAByAD4AIAA=");
                        subtop += StringCipher.Decode("IAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA4ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGwAYQBzAHMAPQB6AHQANQA+ALcAPAAvAHQAZAA+AA==");
                        subtop += StringCipher.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADgAMgAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyAD4A");
                        // The link target is built from the subcategory's id column between a
                        // decoded prefix and suffix.
                        subtop += StringCipher.Decode("IAAgADwAYQAgAGgAcgBlAGYAIAA9ACAAIgAuAC4ALwBwAHIAbwBMAGkAcwB0AC8AcAByAG8ATABpAHMAdABfAA==") + subtd.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringCipher.Decode("XwAxAC4AaAB0AG0AbAAiAD4A");
                        if (subtd.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                        {
                            subtop += StringCipher.Decode("PABiAD4A");
                        }

                        // The name is followed by the subcategory's product count from
                        // WebUtils.ProductNum. The same paired flag test as in the menu wraps it.
                        subtop += StringCipher.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + subtd.Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("PgA=") + subtd.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(subtd.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringCipher.Decode("KQA=");
                        if (subtd.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                        {
                            subtop += StringCipher.Decode("PAAvAGIAPgA=");
                        }

                        subtop += StringCipher.Decode("IAA8AC8AYQA+AA==");
                        subtop += StringCipher.Decode("IAA8AC8AdABkAD4A");
                        subtop += StringCipher.Decode("");
                        subtop += StringCipher.Decode("");
                    }
                }
                else
                {
                    // With no subcategory rows, a decoded message stands in for the whole panel.
                    subtop += StringCipher.Decode("5Yt7fAtOgmb2ZaFsCWd2UdZOxn4GUnt8");
                }


                //同类产品排行榜
                string tlphtm = string.Empty;
                // This repeats the getAllpp query used for the filter menu, but lays the results
                // out two per row.
                DataSet tlpp = new ProductDB().getAllpp(cgGuid);
                if (tlpp.Tables[0].Rows.Count > 0)
                {
                    tlphtm += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAPgA8AHQAcgA+AA==");
                    int tlOrder = 1;
                    for (int i = 0; i < tlpp.Tables[0].Rows.Count; i++)
                    {
                        tlphtm += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA4ACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABjAGwAYQBzAHMAPQAiAHoAdAA1ACIAPgC3ADwALwB0AGQAPgA=");
                        tlphtm += StringCipher.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADYANwAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyACAAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A");
                        tlphtm += cgGuid + StringCipher.Decode("");
                        // Again the value is URL-encoded for the link and shown raw on the next
                        // line.
                        tlphtm += Server.UrlEncode(tlpp.Tables[0].Rows[i][StringCipher.Decode("")].ToString()) + StringCipher.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==");
                        tlphtm += tlpp.Tables[0].Rows[i][StringCipher.Decode("")].ToString();

                        tlphtm += StringCipher.Decode("");
                        // The count again comes from Getnum1, which is given the URL-encoded
                        // value.
                        tlphtm += new ProductDB().Getnum1(cgGuid, Server.UrlEncode(tlpp.Tables[0].Rows[i][StringCipher.Decode("")].ToString())) + StringCipher.Decode("");
                        // tlOrder starts at 1, so rows break after entries 2, 4, 6 and so on; an
                        // odd total leaves one entry on the last row.
                        if (tlOrder % 2 == 0)
                        {
                            tlphtm += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                        }

                        tlOrder++;

                    }
                    tlphtm += StringCipher.Decode("");
                }
                else
                {
                    // When there are no entries, the panel becomes a single decoded message.
                    tlphtm = StringCipher.Decode("5Yt7fAtOgmb2ZaFsCWfBVExy");
                }


                //热卖排行榜
                string remai = string.Empty;

                // GetTopListt is asked for 5 rows under a decoded key that differs from the one
                // used for the fallback list above.
                DataSet rm = new ProductDB().GetTopListt(cgGuid, StringCipher.Decode(""), 5);
                if (rm.Tables[0].Rows.Count > 0)
                {
                    remai += StringCipher.Decode("");
                    int remai2 = 1;
                    for (int i = 0; i < rm.Tables[0].Rows.Count; i++)
                    {
                        remai += StringCipher.Decode("");
                        // Each entry uses the key and name columns between decoded fragments.
                        remai += rm.Tables[0].Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                        remai += rm.Tables[0].Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGEAPgA8AC8AdABkAD4A");
                        // remai2 % 1 is zero for every integer, so every entry closes its row and
                        // starts a new one.
                        if (remai2 % 1 == 0)
                        {
                            remai += StringCipher.Decode("PAAvAHQAcgA+ACAAPAB0AHIAPgA=");
                        }

                        remai2++;
                    }
                    // remai stays empty text when GetTopListt returns no rows, because nothing is
                    // appended outside this if.
                    remai += StringCipher.Decode("PAAvAHQAcgA+ACAAPAAvAHQAYQBiAGwAZQA+AA==");
                }

                //替换模版里面的变量
                fileContent = fileContent.Replace(StringCipher.Decode("RwB1AGkA"), remai);
                // From here each Replace swaps one decoded placeholder for a fragment built above.
                // The calls run in sequence on the growing text, so a fragment that happens to
                // contain a later placeholder's text would be replaced again by that later call.
                fileContent = fileContent.Replace(StringCipher.Decode("JABjAGQAZAA="), cgGuid.ToString());
                // The title placeholder gets the category Title, or Name when Title is empty,
                // followed by a decoded separator and config.SiteTitle.
                if (category.Title.ToString() != "" && category.Title.ToString() != null)
                {
                    fileContent = fileContent.Replace(StringCipher.Decode("NwB0AA=="), category.Title.ToString() + StringCipher.Decode("LQAtAC0A") + config.SiteTitle);
                }
                else
                {
                    fileContent = fileContent.Replace(StringCipher.Decode("NwB0AA=="), category.Name.ToString() + StringCipher.Decode("LQAtAC0A") + config.SiteTitle);
                }
                // When the category's Description or Keywords are empty, the site-wide
                // config.MetaDescription and config.MetaKeywords are used instead.
                if (category.Description.ToString() != "" && category.Description.ToString() != null)
                {
                    fileContent = fileContent.Replace(StringCipher.Decode("JABjAG8AbgB0AGUAbgB0AA=="), category.Description.ToString());
                }
                else
                {
                    fileContent = fileContent.Replace(StringCipher.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
                }
                if (category.Keywords.ToString() != "" && category.Keywords.ToString() != null)
                {
                    fileContent = fileContent.Replace(StringCipher.Decode("JABrAGUAeQB3AG8AcgBkAA=="), category.Keywords.ToString());
                }
                else
                {
                    fileContent = fileContent.Replace(StringCipher.Decode("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
                }
                // Lowp and Hightp are inserted as their ToString text.
                fileContent = fileContent.Replace(StringCipher.Decode("JABsAHAA"), category.Lowp.ToString());
                fileContent = fileContent.Replace(StringCipher.Decode("JABoAHAA"), category.Hightp.ToString());
                // GetResourceString supplies text for several placeholders, each looked up by a
                // decoded key.
                fileContent = fileContent.Replace(StringCipher.Decode("JAB3AGgAZQByAGUA"), GetResourceString(StringCipher.Decode("")));
                // GetCurrentPosition receives the category id as text.
                fileContent = fileContent.Replace(StringCipher.Decode("JABwAG8AcwA="), GetCurrentPosition(cgGuid.ToString()));
                fileContent = fileContent.Replace(StringCipher.Decode("JABoAGEAcwBjAGEAdABlAA=="), dxzd);
                fileContent = fileContent.Replace(StringCipher.Decode("JABjAGEAdABlAG4AYQBtAGUA"), GetResourceString(StringCipher.Decode("UwB1AGIAQwBhAHQAZQBnAG8AcgB5AEwAaQBzAHQA")));
                fileContent = fileContent.Replace(StringCipher.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0"), GetResourceString(StringCipher.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AA==")));
                // With no products, Selp holds a decoded constant and AboutImage is empty text, so
                // the listing and navigation placeholders get no product content.
                fileContent = fileContent.Replace(StringCipher.Decode("RgBlAHIAcwA="), Selp);
                fileContent = fileContent.Replace(StringCipher.Decode("cwByAGMA"), AboutImage);
                // config.ShopStop picks between two decoded values for one placeholder, and
                // config.ShopStopWords fills the next one.
                fileContent = fileContent.Replace(StringCipher.Decode(""), config.ShopStop ? StringCipher.Decode("VAByAHUAZQA=") : StringCipher.Decode(""));
                fileContent = fileContent.Replace(StringCipher.Decode("JAB3AG8AcgBkAA=="), config.ShopStopWords);
                fileContent = fileContent.Replace(StringCipher.Decode("JABzAGUAYQByAGMAaAA="), GetResourceString(StringCipher.Decode("U2VhcmNo")));
                fileContent = fileContent.Replace(StringCipher.Decode(""), GetResourceString(StringCipher.Decode("")));
                fileContent = fileContent.Replace(StringCipher.Decode("JAByAHgAcABoAA=="), redrc);
                // imagesCategoryDir and lmp are empty for ids of 0 or below because their reads
                // were skipped; strs then holds whatever the header step produced.
                fileContent = fileContent.Replace(StringCipher.Decode("JABsAGEAZAA="), imagesCategoryDir);
                fileContent = fileContent.Replace(StringCipher.Decode("JABzAGEAZAA="), strs);
                fileContent = fileContent.Replace(StringCipher.Decode("JAByAGEAZAA="), lmp);
                // The menu, the GetPp panel and the subcategory panel fill three further
                // placeholders.
                fileContent = fileContent.Replace(StringCipher.Decode(""), xuanxiang);
                fileContent = fileContent.Replace(StringCipher.Decode(""), pphtm);
                fileContent = fileContent.Replace(StringCipher.Decode(""), subtop);
                // This read of the category row is not behind the cgGuid > 0 guard, so ds must
                // return at least one row for every id this method is given.
                fileContent = fileContent.Replace(StringCipher.Decode("JABuAGEAbQBlAA=="), ds.Tables[0].Rows[0][StringCipher.Decode("bgBhAG0AZQA=")].ToString());
                fileContent = fileContent.Replace(StringCipher.Decode("JABwAHAA"), tlphtm);
                // WebUtils.GetCategories fills one more placeholder with text built outside this
                // class.
                fileContent = fileContent.Replace(StringCipher.Decode(""), WebUtils.GetCategories());
                string mth = string.Empty;
                // mth repeats the Jgchoose entries in a second layout for its own placeholder,
                // using each entry twice and the category id once.
                if (category.Jgchoose != null && category.Jgchoose != "")
                {
                    string[] purc = category.Jgchoose.Split(',');
                    foreach (string wze in purc)
                    {
                        mth += StringCipher.Decode("") + cgGuid.ToString() + StringCipher.Decode("") + wze + StringCipher.Decode("") + wze + StringCipher.Decode("");
                    }
                }
                // When Jgchoose is empty, mth stays empty text and the placeholder is cleared.
                fileContent = fileContent.Replace(StringCipher.Decode(""), mth);

                //模版替换完毕，生成静态页面
                try
                {
                    // Passing false opens the file for overwriting, so each run replaces the
                    // previous output instead of appending to it.
                    sWriter = new StreamWriter(path + file, false, encoding1);
                    sWriter.Write(fileContent);
                    sWriter.Flush();
                }
                catch (Exception ex)
                {
                    // A write failure writes the message to the response and ends the request. The
                    // finally block still runs and closes the writer if it was created.
                    HttpContext.Current.Response.Write(ex.Message);
                    HttpContext.Current.Response.End();
                }
                finally
                {
                    // Closing the writer releases the file; the reader close repeats the one after
                    // ReadToEnd.
                    if (sWriter != null) sWriter.Close();
                    sReader.Close();
                }
            }

            else
            {


                // Each product row is appended to Selp, and a page file is written whenever the
                // page fills up or the last product is reached. With mes = 23 and YZUx4OHNt = 10,
                // files are written after products 10, 20 and 23, with cs3 equal to 1, 2 and 3.
                for (int idx = 0; idx < called.Rows.Count; idx++)
                {
                    // sss is 0 at the start of each page, so the opening fragment is added once,
                    // before the page's first product.
                    if (sss % YZUx4OHNt == 0)
                    {
                        Selp += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADUAPgA8AHQAcgA+AA==");
                    }
                    // Each product is a nested block; the fragments appended through the closing
                    // one at the end of this iteration belong to this one product.
                    Selp += StringCipher.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAdgBhAGwAaQBnAG4APQAiAHQAbwBwACIAPgA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADkAOQAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgAgADwAdAByAD4AIAA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgB0AG8AcAAiAD4APAB0AGEAYgBsAGUAIABiAG8AcgBkAGUAcgA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGgAZQBpAGcAaAB0AD0AMQA2ADAAPgA=");


                    Selp += StringCipher.Decode("IAA8AHQAcgA+ACAAPAB0AGQAIABiAGcAYwBvAGwAbwByAD0AIwBGAEYARgBGAEYARgAgAGEAbABpAGcAbgA9ACIAYwBlAG4AdABlAHIAIgA+ADwAYQAgACAAdABhAHIAZwBlAHQAPQAiAF8AYgBsAGEAbgBrACIAIABoAHIAZQBmAD0AJwAuAC4ALwBwAHIAbwBJAG4AZgBvAC8AcAByAG8ASQBuAGYAbwBfAA==");
                    // The product key column goes into this link target and into a second link
                    // below. It is also parsed for GetRating and ReviewDB.Getplnum, so a
                    // non-numeric key throws.
                    Selp += called.Rows[idx][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                    Selp += called.Rows[idx][StringCipher.Decode("")].ToString() + StringCipher.Decode("");
                    Selp += called.Rows[idx][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("");
                    Selp += StringCipher.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+ADwALwB0AGQAPgA8AC8AdAByAD4APAB0AHIAPgA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgBiAG8AdAB0AG8AbQAiAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGIAbwByAGQAZQByAD0AMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgA=");

                    Selp += StringCipher.Decode("");
                    Selp += WebUtils.gethb();
                    Selp += StringCipher.Decode("");
                    // A further column is formatted with a decoded format string, as in the top
                    // lists.
                    Selp += string.Format(StringCipher.Decode("oqvE47/cCg=="), called.Rows[idx][StringCipher.Decode("")]).ToString();
                    Selp += StringCipher.Decode("");
                    Selp += called.Rows[idx][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                    // WebUtils.CutString1 receives the name column and the number 13 to build the
                    // second link's text.
                    Selp += WebUtils.CutString1(called.Rows[idx][StringCipher.Decode("TgBhAG0AZQA=")].ToString(), 13) + StringCipher.Decode("");
                    Selp += StringCipher.Decode("");

                    Selp += StringCipher.Decode("IAAgADwAdAByAD4AIAA=");
                    Selp += StringCipher.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQBTAFQAWQBMAEUANgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQA4AD4A");
                    // The rating and the review count come from separate lookups, so each product
                    // adds two more calls per page build.
                    Selp += WebUtils.GetRating(Convert.ToInt32(called.Rows[idx][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString()));
                    Selp += StringCipher.Decode("");
                    Selp += new ReviewDB().Getplnum(Convert.ToInt32(called.Rows[idx][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString())).ToString();
                    Selp += StringCipher.Decode("");
                    Selp += StringCipher.Decode("IAA8AC8AdAByAD4AIAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+ADwALwB0AHIAPgA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                    // pp is the overall position, not the position on the page, so row breaks fall
                    // after products 4, 8, 12 across the category. With YZUx4OHNt = 10, the second
                    // page breaks after products 12, 16 and 20.
                    if (pp % 4 == 0)
                    {
                        Selp += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                    }

                    // Pages start right after multiples of YZUx4OHNt, so this test is true exactly
                    // at the last product of a full page.
                    if (pp % YZUx4OHNt == 0)
                    {
                        Selp += StringCipher.Decode("");
                    }


                    //分页操作
                    if (pp % mes == 0)
                    {
                        // This test is true only when pp equals mes, the last product. mes is at
                        // least 1 in this branch, so the modulo never divides by zero.
                        Selp += StringCipher.Decode("");
                    }


                    // pp and cs2 both count products. pp starts at 1 and is tested before this
                    // increment, while cs2 starts at 0 and is tested after it.
                    sss++;
                    cs2++;
                    pp++;
                    // A page ends when it holds YZUx4OHNt products or when cs2 reaches mes, so the
                    // last page may be short.
                    if (sss == YZUx4OHNt || cs2 == mes)
                    {
                        // cs3 becomes the number of the page about to be written.
                        cs3++;
                        // pagec is the total page count: mes / YZUx4OHNt when that divides evenly,
                        // and one more otherwise. For example, 20 products at 10 per page give 2
                        // pages.
                        if (mes % YZUx4OHNt == 0)
                        {
                            pagec = mes / YZUx4OHNt;
                            // When every page fits in the zs window, each number from 1 to pagec
                            // is listed as a link fragment built from the category id and that
                            // number.
                            if (pagec <= zs)
                            {
                                for (l2 = 1; l2 < pagec + 1; l2++)
                                {
                                    strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                    strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                }

                            }
                            else
                            {
                                if (cs3 <= zs && pagec <= zs)
                                {
                                    for (l2 = 1; l2 < pagec + 1; l2++)
                                    {
                                        strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                        strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                    }

                                }
                                else
                                {
                                    // With more pages than zs, while the current page is one of
                                    // the first zs, only links 1 to zs are listed.
                                    if (cs3 <= zs && pagec > zs)
                                    {
                                        for (l2 = 1; l2 < zs + 1; l2++)
                                        {
                                            strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                            strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                        }

                                    }
                                    else
                                    {
                                        // Later pages show the block of zs numbers that contains
                                        // cs3, starting at wes * zs + 1, where wes = (cs3 - 1) /
                                        // zs with integer division. With 12 pages and cs3 = 6, wes
                                        // = 1 and the links are 6 to 10.
                                        if (pagec > zs && cs3 > zs && cs3 + zs <= pagec)
                                        {
                                            wes = Convert.ToInt32((cs3 - 1) / zs);
                                            for (l2 = wes * zs + 1; l2 < wes * zs + zs + 1; l2++)
                                            {
                                                strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                                strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                            }

                                        }
                                        else
                                        {
                                            // When the block would run past the last page, the
                                            // list stops at pagec. With 12 pages and cs3 = 8, 8 +
                                            // 5 > 12 and wes = 1, so the links are 6 to 12; with
                                            // cs3 = 11, wes = 2, so the links are 11 and 12.
                                            if (cs3 + zs > pagec && pagec > zs && cs3 > zs)
                                            {
                                                wes = Convert.ToInt32((cs3 - 1) / zs);
                                                for (l2 = wes * zs + 1; l2 < pagec + 1; l2++)
                                                {
                                                    strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                                    strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }

                        else
                        {
                            // Uneven division: the short last page adds one to the count, for
                            // example 23 / 10 + 1 = 3. The window rules below work as in the even
                            // case.
                            pagec = mes / YZUx4OHNt + 1;
                            if (pagec <= zs)
                            {
                                for (l2 = 1; l2 < pagec + 1; l2++)
                                {
                                    strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                    strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                }

                            }
                            else
                            {
                                if (cs3 <= zs && pagec <= zs)
                                {
                                    for (l2 = 1; l2 < pagec + 1; l2++)
                                    {
                                        strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                        strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                    }

                                }
                                else
                                {
                                    if (cs3 <= zs && pagec > zs)
                                    {
                                        for (l2 = 1; l2 < zs + 1; l2++)
                                        {
                                            strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                            strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                        }

                                    }
                                    else
                                    {
                                        if (pagec > zs && cs3 > zs && cs3 + zs <= pagec)
                                        {
                                            // Same block start as in the even case: with zs = 5
                                            // and cs3 = 7, wes = 1, so the block begins at 6.
                                            wes = Convert.ToInt32((cs3 - 1) / zs);
                                            for (l2 = wes * zs + 1; l2 < wes * zs + zs + 1; l2++)
                                            {
                                                strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                                strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                            }

                                        }
                                        else
                                        {
                                            if (cs3 + zs > pagec && pagec > zs && cs3 > zs)
                                            {
                                                wes = Convert.ToInt32((cs3 - 1) / zs);
                                                for (l2 = wes * zs + 1; l2 < pagec + 1; l2++)
                                                {
                                                    strs += StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + l2 + StringCipher.Decode("");
                                                    strs += l2 + StringCipher.Decode("XQA8AC8AYQA+AA==");
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }


                        // The first page gets no links back. If there is more than one page, it
                        // gets a fragment linking to page cs3 + 1 and to the last page, pagec. A
                        // single-page category takes this branch even though its page is also the
                        // last one.
                        if (cs3 == 1)
                        {
                            string dnzd2 = string.Empty;
                            if (pagec == 1)
                            {
                                dnzd2 = StringCipher.Decode("");
                            }

                            else
                            {
                                dnzd2 = StringCipher.Decode("IAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cgGuid + StringCipher.Decode("XwA=") + (cs3 + 1) + StringCipher.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAgAHwAIAA8AGEAIABoAHIAZQBmAD0AcAByAG8ATABpAHMAdABfAA==") + cgGuid + StringCipher.Decode("XwA=") + pagec + StringCipher.Decode("");

                            }


                            // On the first page the number links come before the forward links.
                            fh = strs + dnzd2;

                        }

                        else if (cs2 == mes)
                        {
                            // The last of several pages gets fragments linking to page 1 and to
                            // page cs3 - 1, placed before the number links.
                            fh = StringCipher.Decode("IAA8AGEAIABoAHIAZQBmAD0AcAByAG8ATABpAHMAdABfAA==") + cgGuid + StringCipher.Decode("XwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cgGuid + StringCipher.Decode("XwA=") + (cs3 - 1) + StringCipher.Decode("LgBoAHQAbQBsAD4AlqyDrzwALwBhAD4A0Hw=") + strs;
                        }

                        else
                        {
                            // A middle page gets links to the first and previous pages, then the
                            // number links, then links to page cs3 + 1 and to the last page.
                            fh = StringCipher.Decode("5ZCO6aG1LwA=") + cgGuid + StringCipher.Decode("XwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cgGuid + StringCipher.Decode("XwA=") + (cs3 - 1) + StringCipher.Decode("LgBoAHQAbQBsAD4AlqyDrzwALwBhAD4A0Hw=") + strs + StringCipher.Decode("IAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cgGuid + StringCipher.Decode("XwA=") + (cs3 + 1) + StringCipher.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAAMHwAIAA8AGEAIABoAHIAZQBmAD0AcAByAG8ATABpAHMAdABfAA==") + cgGuid + StringCipher.Decode("XwA=") + pagec + StringCipher.Decode("LgBoAHQAbQBsAD4A");
                        }



                        // The text is prefixed with mes, cs3 and pagec between decoded fragments.
                        // The current page's own link, built the same way as the number links, is
                        // replaced by a fragment around cs3, so that page is shown differently
                        // from the others.
                        fh = StringCipher.Decode("") + mes + StringCipher.Decode("IABhZ7CLVV8gACAAU19NUnWYL2YgAA==") + cs3 + StringCipher.Decode("LwA=") + pagec + StringCipher.Decode("IAB1mCAAADA=") + fh.Replace(StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + cs3 + StringCipher.Decode("") + cs3 + StringCipher.Decode("XQA8AC8AYQA+AA=="), StringCipher.Decode("PABiAD4A") + cs3 + StringCipher.Decode("PAAvAGIAPgA="));
                        string path;
                        // From here each page repeats the single-file steps, and the template is
                        // reread from disk for every page.
                        path = HttpContext.Current.Server.MapPath(StringCipher.Decode("fgAvAA==")) + ConfigurationManager.AppSettings[StringCipher.Decode("cAByAG8AbAA=")] + StringCipher.Decode("LwA=");
                        //读取页面模板
                        Encoding encoding1 = Encoding.GetEncoding(StringCipher.Decode("ZwBiADIAMwAxADIA"));
                        String rd = HttpContext.Current.Server.MapPath(StringCipher.Decode("fgAvAA==") + ConfigurationManager.AppSettings[StringCipher.Decode("dABlAG0AcAA=")] + StringCipher.Decode(""));
                        StreamReader sReader = null;
                        StreamWriter sWriter = null;
                        string fileContent = string.Empty;
                        try
                        {
                            sReader = new StreamReader(rd, encoding1);
                            fileContent = sReader.ReadToEnd();
                            sReader.Close();



                        }
                        catch (Exception ex)
                        {
                            // A read failure ends the request, so no page from this one onward is
                            // written.
                            HttpContext.Current.Response.Write(ex.Message);
                            HttpContext.Current.Response.End();
                            sReader.Close();
                        }
                        //读取页面模板结束
                        string file = StringCipher.Decode("") + cgGuid + StringCipher.Decode("XwA=") + cs3 + StringCipher.Decode("");





                        string ImgCategoryDir = string.Empty;
                        if (cgGuid > 0)
                        {
                            // The image directory column is read only for positive ids, as in the
                            // single-file branch.
                            ImgCategoryDir = ds.Tables[0].Rows[0][StringCipher.Decode("RABpAHI=")].ToString();
                        }

                        //页面顶部图片
                        string logojs = string.Empty;
                        // The header fragments go into logojs instead of strs, because strs holds
                        // the current page's number links at this point.
                        if (cgGuid > 0)
                        {
                            if (ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")] != null && ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")].ToString() != "")
                            {
                                try
                                {
                                    string str = ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")].ToString()
                                                .Replace(StringCipher.Decode("IgA="), StringCipher.Decode("JwA="))
                                                .Replace(StringCipher.Decode("cwByAGMA"), StringCipher.Decode("IABiAG8AcgBkAGUAcgA9ADAAIABzAHIAYwA="));
                                    string tr = string.Empty;



                                    // Same two layouts as in the single-file branch. Without the
                                    // decoded marker, tr comes from the '.' pieces and the sixth
                                    // '=' piece; with it, tr comes from the first two '=' pieces
                                    // and a reworked piece after the sixth '='. Any out-of-range
                                    // index lands in the catch, which appends the raw value.
                                    if (str.IndexOf(StringCipher.Decode("aAByAGUAZgA=")) == -1)
                                    {
                                        tr = str.Split('.')[0] + StringCipher.Decode("XwB4AC4A") + str.Split('.')[1];
                                        tr = StringCipher.Decode("PABwAD4APABpAG0AZwAgAGIAbwByAGQAZQByAD0AMAAgACAAcwByAGMAPQA=") + tr.Split('=')[5];

                                    }
                                    else
                                    {
                                        tr = str.Split('=')[6].Split('.')[0] + StringCipher.Decode("XwB4AC4A") + str.Split('=')[6].Split('.')[1];
                                        string[] strh = new string[5] { str.Split('=')[0], StringCipher.Decode("PQA="), str.Split('=')[1], StringCipher.Decode("PQAgACAAYgBvAHIAZABlAHIAPQAwACAAIABzAHIAYwA9AA=="), tr };
                                        tr = string.Concat(strh);
                                        tr = tr.Replace(StringCipher.Decode(""), "");
                                    }

                                    // str and tr are placed between the same fixed decoded
                                    // fragments as before, but now go into logojs.
                                    logojs += StringCipher.Decode("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                                    logojs += StringCipher.Decode("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                                    logojs += StringCipher.Decode("ewA=");
                                    logojs += StringCipher.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + str + StringCipher.Decode("IgApADsA");
                                    logojs += StringCipher.Decode("CQB9AA==");
                                    logojs += StringCipher.Decode("");
                                    logojs += StringCipher.Decode("CQB7AA==");
                                    logojs += StringCipher.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + tr + StringCipher.Decode("IgApADsA");
                                    logojs += StringCipher.Decode("CQB9AA==");
                                    logojs += StringCipher.Decode("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
                                }
                                catch { logojs += ds.Tables[0].Rows[0][StringCipher.Decode("SABlAGEAZABBAGQA")].ToString(); }
                            }
                        }
                        string lmp = string.Empty;
                        if (cgGuid > 0)
                        {
                            // The extra category column is read again for each page.
                            lmp = ds.Tables[0].Rows[0][StringCipher.Decode("YgBqAA==")].ToString();
                        }
                        // The menus, filters, top lists and panels below are rebuilt with the same
                        // queries for every page, so a category with N pages runs each query N
                        // times.
                        DataTable p2ds = new CategoryDB().GetSubCategoriess(cgGuid);
                        //当前级别菜单
                        string xuanxiang = string.Empty;
                        // Same text comparison with a decoded constant as in the single-file
                        // branch.
                        if (p2ds.Rows.Count.ToString() == StringCipher.Decode("MAA="))
                        {
                            dxzd = StringCipher.Decode("");
                            xuanxiang += StringCipher.Decode("");
                        }

                        else
                        {
                            xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ADsAIgA+ADwAdAByAD4A");
                            xuanxiang += StringCipher.Decode("");
                            xuanxiang += StringCipher.Decode("");

                            for (int i = 0; i < p2ds.Rows.Count; i++)
                            {

                                // Each subcategory entry links to a file named from its id and
                                // ends with its WebUtils.ProductNum count.
                                xuanxiang += StringCipher.Decode("IAA8AGwAaQBlAGkAIABpAGQAPQACUqhSpHyAcgBvAEkAbgBmAG8A") + p2ds.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + StringCipher.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                                // Paired flag test: both checks are identical, so the opening and
                                // closing fragments stay balanced.
                                if (p2ds.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                                {
                                    xuanxiang += StringCipher.Decode("PABiAD4A");
                                }

                                xuanxiang += StringCipher.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + p2ds.Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("PgA=") + p2ds.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGYAbwBuAHQAPgA=");
                                if (p2ds.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                                {
                                    xuanxiang += StringCipher.Decode("PAAvAGIAPgA=");
                                }

                                xuanxiang += StringCipher.Decode("PAAvAGEAPgAoAA==") + WebUtils.ProductNum(p2ds.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringCipher.Decode("KQA=");
                            }
                            xuanxiang += StringCipher.Decode("");
                        }



                        // CustomField entries are '|'-separated field ids. Each must parse as an
                        // integer, or Convert.ToInt32 throws and neither this page nor any later
                        // page is written.
                        if (category.CustomField != null && category.CustomField != "")
                        {
                            string[] lel = category.CustomField.Split('|');



                            foreach (string ele in lel)
                            {

                                model.ProductFieldDetails pfd = new ProductFieldDB().GetProductFieldDetails(Convert.ToInt32(ele));
                                // Only fields flagged for advanced search add a heading and value
                                // links.
                                if (pfd.AddToAdvSearch == true)
                                {
                                    string[] checkboxc = pfd.FieldValues.Split(',');
                                    xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                                    xuanxiang += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A") + pfd.FieldName.ToString() + StringCipher.Decode("OgA8AC8AcwBwAGEAbgA+ADwALwBiAD4APAAvAHQAZAA+AA==");
                                    xuanxiang += StringCipher.Decode("");
                                    foreach (string str in checkboxc)
                                    {
                                        // Filter key: decoded separator, field id, decoded
                                        // separator, value. It is URL-encoded in the link and
                                        // passed raw to Getnum for the count.
                                        string type = StringCipher.Decode("fAA=") + ele + StringCipher.Decode("fAA=") + str;
                                        xuanxiang += StringCipher.Decode("IAA8AGkAbQBnACAAcwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwAvAGoAaQBhAG4ALgBqAHAAZwAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAC4ALgAvAEwAaQBzAHQAcgBlAGwAZQBwAHIAbwAuAGEAcwBwAHgAPwBjAGEAdABpAGQAPQA=") + cgGuid + StringCipher.Decode("");
                                        xuanxiang += Server.UrlEncode(type) + StringCipher.Decode("");
                                        xuanxiang += str + StringCipher.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum(cgGuid, type) + StringCipher.Decode("KQA=");
                                    }

                                    xuanxiang += StringCipher.Decode("");
                                }

                            }
                        }


                        // getAllpp values, each linked with its value URL-encoded and counted by
                        // Getnum1 using that encoded form.
                        DataSet ss11 = new ProductDB().getAllpp(cgGuid);
                        if (ss11.Tables[0].Rows.Count > 0)
                        {
                            xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                            xuanxiang += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4AwVRMcjoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                            xuanxiang += StringCipher.Decode("");

                            for (int i = 0; i < ss11.Tables[0].Rows.Count; i++)
                            {

                                xuanxiang += StringCipher.Decode("") + cgGuid + StringCipher.Decode("");
                                xuanxiang += Server.UrlEncode(ss11.Tables[0].Rows[i][StringCipher.Decode("")].ToString()) + StringCipher.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==");
                                xuanxiang += ss11.Tables[0].Rows[i][StringCipher.Decode("")].ToString();

                                xuanxiang += StringCipher.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum1(cgGuid, Server.UrlEncode(ss11.Tables[0].Rows[i][StringCipher.Decode("")].ToString())) + StringCipher.Decode("KQA=");
                            }

                            xuanxiang += StringCipher.Decode("");
                        }



                        // Jgchoose entries are ','-separated and passed to Getnum2 without
                        // encoding.
                        if (category.Jgchoose != null && category.Jgchoose != "")
                        {
                            string[] purc = category.Jgchoose.Split(',');
                            xuanxiang += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgA2ACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADYAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsATQBBAFIARwBJAE4ALQBMAEUARgBUADoAOABwAHgAIgA+ADwAdAByAD4A");
                            xuanxiang += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A9048aDoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                            xuanxiang += StringCipher.Decode("");
                            foreach (string wze in purc)
                            {
                                xuanxiang += StringCipher.Decode("") + cgGuid + StringCipher.Decode("");
                                xuanxiang += wze + StringCipher.Decode("");
                                xuanxiang += wze + StringCipher.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum2(cgGuid, wze) + StringCipher.Decode("KQA=");
                            }

                            xuanxiang += StringCipher.Decode("");
                        }




                        //当前热卖排行榜
                        string redrc = string.Empty;

                        //产品列表
                        DataTable dt6d = BindTopSaleProductListt(8, cgGuid);
                        // The list from BindTopSaleProductListt(8, cgGuid) is kept only when it
                        // has more than 10 rows; otherwise GetTopListt with 10 is used.
                        if (dt6d.Rows.Count > 10)
                        {
                            redrc += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                            // mn2 % 1 is zero for every integer, so every product gets its own
                            // row.
                            int mn2 = 1;
                            for (int i = 0; i < dt6d.Rows.Count; i++)
                            {

                                redrc += StringCipher.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                                redrc += StringCipher.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                                redrc += StringCipher.Decode("");
                                redrc += dt6d.Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                                redrc += dt6d.Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("");
                                redrc += dt6d.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("");
                                redrc += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=");
                                redrc += dt6d.Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                                redrc += dt6d.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==");
                                redrc += WebUtils.gethb();
                                redrc += StringCipher.Decode("");
                                redrc += string.Format(StringCipher.Decode("oqvE47/cCg=="), dt6d.Rows[i][StringCipher.Decode("")]).ToString();
                                redrc += StringCipher.Decode("");
                                redrc += StringCipher.Decode("IAA8AC8AdABkAD4A");
                                if (mn2 % 1 == 0)
                                {
                                    redrc += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                                }

                                mn2++;

                            }
                            redrc += StringCipher.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                        }
                        else
                        {
                            // Fallback list, rendered with the same per-product layout as the
                            // branch above.
                            DataSet ss = new ProductDB().GetTopListt(cgGuid, StringCipher.Decode("SABvAHQA"), 10);
                            if (ss.Tables[0].Rows.Count > 0)
                            {
                                redrc += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                                int mn2 = 1;
                                for (int i = 0; i < ss.Tables[0].Rows.Count; i++)
                                {

                                    redrc += StringCipher.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                                    redrc += StringCipher.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                                    redrc += StringCipher.Decode("");
                                    redrc += ss.Tables[0].Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                                    redrc += ss.Tables[0].Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("");
                                    redrc += ss.Tables[0].Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("");
                                    redrc += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=");
                                    redrc += ss.Tables[0].Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                                    redrc += ss.Tables[0].Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==");
                                    redrc += WebUtils.gethb();
                                    redrc += StringCipher.Decode("");
                                    redrc += string.Format(StringCipher.Decode("oqvE47/cCg=="), ss.Tables[0].Rows[i][StringCipher.Decode("")]).ToString();
                                    redrc += StringCipher.Decode("");
                                    redrc += StringCipher.Decode("IAA8AC8AdABkAD4A");
                                    if (mn2 % 1 == 0)
                                    {
                                        redrc += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                                    }

                                    mn2++;

                                }
                                redrc += StringCipher.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                            }
                        }

                        // GetPp entries are laid out four per row, breaking after items 4, 8, 12
                        // and so on.
                        string pphtm = string.Empty;
                        DataSet pp2 = new ProductDB().GetPp(cgGuid);
                        if (pp2.Tables[0].Rows.Count > 0)
                        {
                            pphtm += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");
                            int pporder = 1;
                            for (int i = 0; i < pp2.Tables[0].Rows.Count; i++)
                            {

                                pphtm += StringCipher.Decode("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADQANwAgAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgAOQAgAGgAZQBpAGcAaAB0AD0AIgA2ADAAIgAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAIABpAGQAPQAnAGIAcgBhAG4AZAAnAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANAA3ACAAPgA8AGQAaQB2ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A");
                                pphtm += cgGuid + StringCipher.Decode("");
                                pphtm += Server.UrlEncode(pp2.Tables[0].Rows[i][StringCipher.Decode("")].ToString()) + StringCipher.Decode("");
                                pphtm += pp2.Tables[0].Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("");
                                if (pporder % 4 == 0)
                                {
                                    pphtm += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                                }

                                pporder++;
                            }

                            pphtm += StringCipher.Decode("");
                        }
                        else
                        {
                            // An empty GetPp result is replaced by a decoded message.
                            pphtm = StringCipher.Decode("5Yt7fAtOoWwJZ6hjUIPBVExy");
                        }

                        //所有二级类别菜单
                        string subtop = string.Empty;
                        DataTable subtd = new DataTable();
                        // The new DataTable from the line above is discarded at once; only the
                        // returned table is used.
                        subtd = new CategoryDB().GetSubCategoriessd(cgGuid);
                        if (subtd.Rows.Count > 0)
                        {

                            // Each row becomes its own small table, with a link named from the
                            // subcategory id, the name, a ProductNum count and the paired flag
                            // test.
                            for (int i = 0; i < subtd.Rows.Count; i++)
                            {

                                subtop += StringCipher.Decode("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAOQA1ACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+AA==");
                                subtop += StringCipher.Decode("IAAgADwAdAByAD4AIAA=");
                                subtop += StringCipher.Decode("IAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA4ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGwAYQBzAHMAPQB6AHQANQA+ALcAPAAvAHQAZAA+AA==");
                                subtop += StringCipher.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADgAMgAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyAD4A");
                                subtop += StringCipher.Decode("IAAgADwAYQAgAGgAcgBlAGYAIAA9ACAAIgAuAC4ALwBwAHIAbwBMAGkAcwB0AC8AcAByAG8ATABpAHMAdABfAA==") + subtd.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringCipher.Decode("XwAxAC4AaAB0AG0AbAAiAD4A");
                                if (subtd.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                                {
                                    subtop += StringCipher.Decode("PABiAD4A");
                                }

                                subtop += StringCipher.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + subtd.Rows[i][StringCipher.Decode("")].ToString() + StringCipher.Decode("PgA=") + subtd.Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(subtd.Rows[i][StringCipher.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringCipher.Decode("KQA=");
                                if (subtd.Rows[i][StringCipher.Decode("YgBvAGwAZAA=")].ToString() == StringCipher.Decode("MQA="))
                                {
                                    subtop += StringCipher.Decode("PAAvAGIAPgA=");
                                }

                                subtop += StringCipher.Decode("IAA8AC8AYQA+AA==");
                                subtop += StringCipher.Decode("IAA8AC8AdABkAD4A");
                                subtop += StringCipher.Decode("");
                                subtop += StringCipher.Decode("");
                            }
                        }
                        else
                        {
                            subtop += StringCipher.Decode("5Yt7fAtOgmb2ZaFsCWd2UdZOxn4GUnt8");
                        }


                        //同类产品排行榜
                        string tlphtm = string.Empty;
                        // Second getAllpp query of this page, two entries per row, breaking after
                        // entries 2, 4, 6 and so on.
                        DataSet tlpp = new ProductDB().getAllpp(cgGuid);
                        if (tlpp.Tables[0].Rows.Count > 0)
                        {
                            tlphtm += StringCipher.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAPgA8AHQAcgA+AA==");
                            int tlOrder = 1;
                            for (int i = 0; i < tlpp.Tables[0].Rows.Count; i++)
                            {

                                tlphtm += StringCipher.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA4ACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABjAGwAYQBzAHMAPQAiAHoAdAA1ACIAPgC3ADwALwB0AGQAPgA=");
                                tlphtm += StringCipher.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADYANwAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyACAAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A");
                                tlphtm += cgGuid + StringCipher.Decode("");
                                tlphtm += Server.UrlEncode(tlpp.Tables[0].Rows[i][StringCipher.Decode("")].ToString()) + StringCipher.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==");
                                tlphtm += tlpp.Tables[0].Rows[i][StringCipher.Decode("")].ToString();

                                tlphtm += StringCipher.Decode("");
                                // The count uses Getnum1 with the URL-encoded value, as in the
                                // filter menu.
                                tlphtm += new ProductDB().Getnum1(cgGuid, Server.UrlEncode(tlpp.Tables[0].Rows[i][StringCipher.Decode("")].ToString())) + StringCipher.Decode("");
                                if (tlOrder % 2 == 0)
                                {
                                    tlphtm += StringCipher.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                                }

                                tlOrder++;
                            }
                            tlphtm += StringCipher.Decode("");
                        }
                        else
                        {
                            tlphtm = StringCipher.Decode("5Yt7fAtOgmb2ZaFsCWfBVExy");
                        }


                        //热卖排行榜
                        string remai = string.Empty;
                        // Five rows from GetTopListt under a decoded key; every entry closes its
                        // row, because remai2 % 1 is zero for every integer.
                        DataSet rm = new ProductDB().GetTopListt(cgGuid, StringCipher.Decode(""), 5);
                        if (rm.Tables[0].Rows.Count > 0)
                        {
                            remai += StringCipher.Decode("");
                            int remai2 = 1;
                            for (int i = 0; i < rm.Tables[0].Rows.Count; i++)
                            {
                                remai += StringCipher.Decode("");
                                remai += rm.Tables[0].Rows[i][StringCipher.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringCipher.Decode("");
                                remai += rm.Tables[0].Rows[i][StringCipher.Decode("TgBhAG0AZQA=")].ToString() + StringCipher.Decode("PAAvAGEAPgA8AC8AdABkAD4A");
                                if (remai2 % 1 == 0)
                                {
                                    remai += StringCipher.Decode("PAAvAHQAcgA+ACAAPAB0AHIAPgA=");
                                }

                                remai2++;

                            }
                            // The closing fragment is added only when rows were found; otherwise
                            // remai stays empty text.
                            remai += StringCipher.Decode("PAAvAHQAcgA+ACAAPAAvAHQAYQBiAGwAZQA+AA==");
                        }

                        //替换模版里面的变量
                        fileContent = fileContent.Replace(StringCipher.Decode("RwB1AGkA"), remai);
                        // Placeholders are filled in the same order as in the single-file branch,
                        // with two differences: the placeholder that got AboutImage there gets the
                        // page navigation fh here, and the header placeholder gets logojs instead
                        // of strs.
                        fileContent = fileContent.Replace(StringCipher.Decode("JABjAGQAZAA="), cgGuid.ToString());
                        // The title falls back to Name when Title is empty; either is followed by
                        // a decoded separator and config.SiteTitle.
                        if (category.Title.ToString() != "" && category.Title.ToString() != null)
                        {
                            fileContent = fileContent.Replace(StringCipher.Decode("NwB0AA=="), category.Title.ToString() + StringCipher.Decode("LQAtAC0A") + config.SiteTitle);
                        }
                        else
                        {
                            fileContent = fileContent.Replace(StringCipher.Decode("NwB0AA=="), category.Name.ToString() + StringCipher.Decode("LQAtAC0A") + config.SiteTitle);
                        }
                        if (category.Description.ToString() != "" && category.Description.ToString() != null)
                        {
                            fileContent = fileContent.Replace(StringCipher.Decode("JABjAG8AbgB0AGUAbgB0AA=="), category.Description.ToString());
                        }
                        else
                        {
                            fileContent = fileContent.Replace(StringCipher.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
                        }
                        if (category.Keywords.ToString() != "" && category.Keywords.ToString() != null)
                        {
                            fileContent = fileContent.Replace(StringCipher.Decode("JABrAGUAeQB3AG8AcgBkAA=="), category.Keywords.ToString());
                        }
                        else
                        {
                            fileContent = fileContent.Replace(StringCipher.Decode("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
                        }
                        fileContent = fileContent.Replace(StringCipher.Decode("JABsAHAA"), category.Lowp.ToString());
                        fileContent = fileContent.Replace(StringCipher.Decode("JABoAHAA"), category.Hightp.ToString());
                        fileContent = fileContent.Replace(StringCipher.Decode("JAB3AGgAZQByAGUA"), GetResourceString(StringCipher.Decode("")));
                        fileContent = fileContent.Replace(StringCipher.Decode("JABwAG8AcwA="), GetCurrentPosition(cgGuid.ToString()));
                        fileContent = fileContent.Replace(StringCipher.Decode("JABoAGEAcwBjAGEAdABlAA=="), dxzd);
                        fileContent = fileContent.Replace(StringCipher.Decode("JABjAGEAdABlAG4AYQBtAGUA"), GetResourceString(StringCipher.Decode("UwB1AGIAQwBhAHQAZQBnAG8AcgB5AEwAaQBzAHQA")));
                        fileContent = fileContent.Replace(StringCipher.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0"), GetResourceString(StringCipher.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AA==")));
                        // Selp holds only this page's products, because it is cleared after each
                        // file.
                        fileContent = fileContent.Replace(StringCipher.Decode("RgBlAHIAcwA="), Selp);
                        // fh carries the counts and page links built for this page.
                        fileContent = fileContent.Replace(StringCipher.Decode("cwByAGMA"), fh);
                        fileContent = fileContent.Replace(StringCipher.Decode(""), config.ShopStop ? StringCipher.Decode("VAByAHUAZQA=") : StringCipher.Decode(""));
                        fileContent = fileContent.Replace(StringCipher.Decode("JAB3AG8AcgBkAA=="), config.ShopStopWords);
                        fileContent = fileContent.Replace(StringCipher.Decode("JABzAGUAYQByAGMAaAA="), GetResourceString(StringCipher.Decode("U2VhcmNo")));
                        fileContent = fileContent.Replace(StringCipher.Decode(""), GetResourceString(StringCipher.Decode("")));
                        fileContent = fileContent.Replace(StringCipher.Decode("JAByAHgAcABoAA=="), redrc);
                        fileContent = fileContent.Replace(StringCipher.Decode("JABsAGEAZAA="), ImgCategoryDir);
                        fileContent = fileContent.Replace(StringCipher.Decode("JABzAGEAZAA="), logojs);
                        fileContent = fileContent.Replace(StringCipher.Decode("JAByAGEAZAA="), lmp);
                        fileContent = fileContent.Replace(StringCipher.Decode(""), xuanxiang);
                        fileContent = fileContent.Replace(StringCipher.Decode(""), pphtm);
                        fileContent = fileContent.Replace(StringCipher.Decode(""), subtop);
                        // This row read has no cgGuid guard, so ds must return a row for the
                        // category.
                        fileContent = fileContent.Replace(StringCipher.Decode("JABuAGEAbQBlAA=="), ds.Tables[0].Rows[0][StringCipher.Decode("bgBhAG0AZQA=")].ToString());
                        fileContent = fileContent.Replace(StringCipher.Decode("JABwAHAA"), tlphtm);
                        fileContent = fileContent.Replace(StringCipher.Decode(""), WebUtils.GetCategories());
                        string mth = string.Empty;
                        if (category.Jgchoose != null && category.Jgchoose != "")
                        {
                            string[] purc = category.Jgchoose.Split(',');
                            foreach (string wze in purc)
                            {
                                // The Jgchoose entries are repeated for the mth placeholder, each
                                // entry twice, as in the single-file branch.
                                mth += StringCipher.Decode("") + cgGuid.ToString() + StringCipher.Decode("") + wze + StringCipher.Decode("") + wze + StringCipher.Decode("");
                            }
                        }
                        fileContent = fileContent.Replace(StringCipher.Decode(""), mth);

                        //模版替换完毕，生成静态页面
                        try
                        {
                            // Any existing file with this page's name is overwritten.
                            sWriter = new StreamWriter(path + file, false, encoding1);
                            sWriter.Write(fileContent);
                            sWriter.Flush();
                        }
                        catch (Exception ex)
                        {
                            // A failed write reports the message and ends the request, so later
                            // pages are not written.
                            HttpContext.Current.Response.Write(ex.Message);
                            HttpContext.Current.Response.End();
                        }
                        finally
                        {
                            if (sWriter != null) sWriter.Close();
                            // The reader was already closed after reading; this close repeats it.
                            sReader.Close();
                        }




                        // Resetting sss, Selp and strs starts the next page empty. cs2, cs3, pp
                        // and pagec carry on, so page numbers and positions keep counting across
                        // files.
                        sss = 0;
                        Selp = "";
                        strs = "";
                    }


                }
            }
        }
	}
}
