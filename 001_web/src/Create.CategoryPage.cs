/*
 * Generates static HTML listing pages for one product category from a template file, driven by the
 * category's product rows. When the category has no products, one page is built and written under
 * a name formed from the category id. Otherwise the products are walked in order and cut into
 * pages of categoryPageSize items. Each time a page fills, or the last product is reached, a pager
 * and all side sections are built, the template's placeholders are replaced, and one file is
 * written whose name holds the category id and page number. The method sets the shared fields
 * config, category and HasSubCategory and reads categoryPageSize; the side sections come from many
 * separate database calls that are repeated for every page.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text.RegularExpressions;

using shujuc;
using model;

namespace web
{
public partial class Create 
{
	
  /// <summary>
  /// Builds and writes the listing file or files for the category whose id is given as text in
  /// cidd. The id is parsed with Convert.ToInt32 many times, so text that is not an integer throws
  /// FormatException at the first data call, before anything is written. Pages are written one by
  /// one as the product loop fills them, so a failure partway leaves the earlier page files on
  /// disk.
  /// </summary>
  public void createcd(string cidd)
  {

    // Configuration is reloaded on each call and kept in the shared config field; its site title
    // and meta fields fill template placeholders in both branches below.
    config = new ConfigDB().GetSystemConfig();

    // cShtml ends up holding the pager markup for the page now being built; it stays empty for a
    // category with no products.
    string cShtml = "";
    // Pager counters: xh counts items on the current page and is reset after each page is written,
    // gs is the 1-based number of the page being closed, cnt counts every product handled so far
    // and is never reset, and pageGroup is the zero-based index of the window of page links shown.
    int xh = 0, gs = 0,pageGroup=0,cnt=0;
    // sn is the width of the window of numbered page links; cd receives the total page count once
    // a page closes. If categoryPageSize were 12 and 90 products were listed, cd would be 8 and
    // the pager would show at most 5 numbered links at a time.
    int sn = 5,cd;

    // One table holds every product of the category; its row count decides which branch runs and
    // is the divisor and end test for the whole paging logic.
    DataTable dt_all = new ProductDB().GetCategoryProductsTable(Convert.ToInt32(cidd));
    int rowc = dt_all.Rows.Count;

    // 当栏目下沒有產品的時候 
    
    String pageLinks = "";

    // Item counter starting at 1, used to close a table row after every fourth product and to
    // detect the end of a page and of the list.
    int itemNo = 1;
    string ss = "";
    // A category with no products still gets exactly one generated page, built from the same
    // template and filled with the same side sections as the paged branch.
    if (rowc == 0)
    {
      ss = StringDecoder.Decode("");
      cShtml = "";

      // Category record used for the title, meta text, head block and footer text. Where the id is
      // positive, the code reads Rows[0] without checking the row count, so such an id must match
      // a stored category row or an IndexOutOfRangeException is thrown.
      DataSet dciu = new CategoryDB().GetCategoryss(Convert.ToInt32(cidd)); 
      // Output folder: the site root mapped on the server, plus the VirtualDir app setting, plus a
      // decoded fixed part. The file name built below is appended to this path.
      string spath=System.Web.HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA=="))+System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]+StringDecoder.Decode("");
      // The same named encoding is used to read the template and to write the result, so the
      // generated page keeps the template's character set.
      Encoding defenc=Encoding.GetEncoding(StringDecoder.Decode("ZwBiADIAMwAxADIA"));
      // The shared category field is refreshed here; its CustomField and Jgchoose values drive the
      // filter blocks and the us block below.
      category=new CategoryDB().GetCategoryDetails(Convert.ToInt32(cidd));
      
      // Template path from the site root plus an app setting whose key is decoded at run time. All
      // the placeholders replaced further down must exist in this file, or the matching sections
      // are silently left out.
      string moban=System.Web.HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==")+System.Configuration.ConfigurationManager.AppSettings[StringDecoder.Decode("dABlAG0AcAA=")]+StringDecoder.Decode(""));
      StreamReader sreader=null;
      StreamWriter swriter=null;
      string fileContent=string.Empty;
      try
      {
      // The whole template is read into memory; the page is built as one string and only written
      // at the end.
      sreader=new StreamReader(moban,defenc);
      fileContent=sreader.ReadToEnd();
      sreader.Close();
      }
      catch(Exception ex)
      {
          // A read failure writes the exception message into the current HTTP response and ends
          // it, so a missing template stops generation inside the request that asked for it.
          System.Web.HttpContext.Current.Response.Write(ex.Message);
          System.Web.HttpContext.Current.Response.End();
          sreader.Close();
      }
      
      // File name for the single page of an empty category: a decoded prefix, the category id and
      // a decoded suffix, written under spath below.
      string htmlname=StringDecoder.Decode("")+cidd+StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA=");
      string smetetitle=string.Empty;
      // Category ids of zero or less skip every lookup guarded this way; smetetitle, sheadadd_rg,
      // sfmed and stuij then stay empty.
      if(Convert.ToInt32(cidd)>0)
      {
          smetetitle=dciu.Tables[0].Rows[0][StringDecoder.Decode("")].ToString();
      }
      
      // sheadadd_rg collects one bracketed entry per image fragment of the head-ad field,
      // separated by a single character; it fills one template placeholder.
      string sheadadd_rg=string.Empty;
      if(Convert.ToInt32(cidd)>0)
      {
          // Only a non-empty head-ad value is parsed. A DBNull value is not null, but its
          // ToString() is empty, so the second test is the one that filters it out.
          if(dciu.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")]!=null&&dciu.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString()!="")
          {
              string s_s=dciu.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
              // The field is cut at a fixed decoded separator, ignoring case. The loop skips the
              // last piece, which is whatever follows the final separator, so a field with no
              // separator yields no entries at all.
              string[] sarr=System.Text.RegularExpressions.Regex.Split(s_s,StringDecoder.Decode("IgAgAC8APgA="), RegexOptions.IgnoreCase);
              for(int i=0;i<sarr.Length-1;i++)
              {
                  string iamgesrc=string.Empty;
                  string hrefsrc=string.Empty;
                  string word=string.Empty;
                  // Fragments without a decoded marker get a fixed decoded default word. Otherwise
                  // group 1 of a regex match is used, and a failed match gives an empty word
                  // because an unsuccessful group's Value is an empty string.
                  if(sarr[i].ToString().IndexOf(StringDecoder.Decode("aAByAGUAZgA="))==-1)
                  {
                      word=StringDecoder.Decode("IwA=");
                  }
                  else
                  {
                      Match m=System.Text.RegularExpressions.Regex.Match(sarr[i],StringDecoder.Decode(""));
                      word=m.Groups[1].Value;
                  }
                  // A decoded suffix is appended to the fragment before the image regex runs over
                  // it.
                  string str = sarr[i]+StringDecoder.Decode("PgA=");
                  string iamgesrc1=StringDecoder.Decode("");
                  // Matching is case-insensitive, and Singleline lets a pattern's dot run across
                  // line breaks inside the fragment.
                  MatchCollection itemMatches = Regex.Matches(str, iamgesrc1, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                  // If several matches are found, the last one wins; with none, iamgesrc and
                  // hrefsrc stay empty and the entry below is still emitted, just with empty
                  // paths.
                  foreach (Match itemMatch in itemMatches)
                  {
                    iamgesrc=itemMatch.Groups[StringDecoder.Decode("cwByAGMA")].ToString();
                    // The link target is the image source with a decoded infix inserted between
                    // its first two dot-separated parts. For example "pic.jpg" becomes "pic", then
                    // the infix, then "jpg". Parts after a second dot are dropped, and a source
                    // with no dot throws IndexOutOfRangeException, which nothing here catches.
                    hrefsrc=itemMatch.Groups[StringDecoder.Decode("cwByAGMA")].ToString().Split('.')[0]+StringDecoder.Decode("XwB4AC4A")+itemMatch.Groups[StringDecoder.Decode("cwByAGMA")].ToString().Split('.')[1];
                  }
                  string pathPrefix=string.Empty;
                  // The path prefix depends on whether VirtualDir is set: a decoded prefix when it
                  // is, and a fixed relative prefix when it is empty or missing.
                  if(System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]!=null&&System.Configuration.ConfigurationManager.AppSettings["VirtualDir"].ToString()!="")
                  {
                      pathPrefix=StringDecoder.Decode("");
                  }
                  else
                  {
                      pathPrefix=StringDecoder.Decode("LgAuAC8A");
                  }
                  // Each entry holds, in order: the link target, an empty string, the word and the
                  // image path, with the link and image paths both built from the prefix and
                  // VirtualDir.
                  sheadadd_rg+=StringDecoder.Decode("IABbACIA")+pathPrefix+System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]+StringDecoder.Decode("LwA=")+hrefsrc+StringDecoder.Decode("IgAsACIAIgAsACIA")+word+StringDecoder.Decode("IgAsACIA")+pathPrefix+System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]+StringDecoder.Decode("LwA=")+iamgesrc+StringDecoder.Decode("IgBdAA==");
                  // A separator follows every entry, including the last one; the trimming step
                  // after the loop takes it off again.
                  sheadadd_rg+=StringDecoder.Decode("LAA=");
              }
              if(sheadadd_rg.Length>0)
              {
                // Drops the one separator character added after the last entry, so the list ends
                // cleanly; when no entries were built the length is zero and nothing is removed.
                sheadadd_rg=sheadadd_rg.Remove(sheadadd_rg.Length-1,1);
              }
          }
      }
      
      // sfmed holds a fixed script block that carries two variants of an image markup string; when
      // that block cannot be built, it holds the raw head-ad value instead.
      string sfmed=string.Empty;
      if(Convert.ToInt32(cidd)>0)
      {
          if(dciu.Tables[0].Rows[0][StringDecoder.Decode("")]!=null&&dciu.Tables[0].Rows[0][StringDecoder.Decode("")].ToString()!="")
          {
              // Any exception in the string surgery below, such as too few '=' or '.' parts, is
              // caught, and the raw head-ad value is used instead of the script block.
              try
              {
                // Decoded characters in the column value are swapped, and the decoded attribute
                // name is replaced with a longer decoded form, before the string is cut apart by
                // '=' and '.'.
                string sfme = dciu.Tables[0].Rows[0][StringDecoder.Decode("")].ToString().Replace(StringDecoder.Decode("IgA="),StringDecoder.Decode("JwA=")).Replace(StringDecoder.Decode("cwByAGMA"),StringDecoder.Decode("IABiAG8AcgBkAGUAcgA9ADAAIABzAHIAYwA="));
                string sfme1=string.Empty;
                if(sfme.IndexOf(StringDecoder.Decode("aAByAGUAZgA="))==-1)
                {
                    // Without the link marker, the second variant is the first two dot-separated
                    // parts joined by the decoded infix, then the sixth '='-separated part of that
                    // result with a fixed prefix in front. Fewer than six '=' parts throws and
                    // falls to the catch below.
                    sfme1=sfme.Split('.')[0]+StringDecoder.Decode("XwB4AC4A")+sfme.Split('.')[1];
                    sfme1=StringDecoder.Decode("PABwAD4APABpAG0AZwAgAGIAbwByAGQAZQByAD0AMAAgACAAcwByAGMAPQA=")+sfme1.Split('=')[5];
                }
                else
                {
                    // With the link marker, the seventh '='-separated part is treated as the image
                    // path, and the same infix is inserted between its first two dot parts. The
                    // first two '=' parts are then joined back in front of it with fixed attribute
                    // text.
                    string sfme2=sfme.Split('=')[6].Split('.')[0]+StringDecoder.Decode("XwB4AC4A")+sfme.Split('=')[6].Split('.')[1];
                    sfme1=sfme.Split('=')[0]+StringDecoder.Decode("PQA=")+sfme.Split('=')[1]+StringDecoder.Decode("PQAgACAAYgBvAHIAZABlAHIAPQAwACAAIABzAHIAYwA9AA==")+sfme2;
                    sfme1=sfme1.Replace(StringDecoder.Decode(""),"");
                }
                
                // The block is assembled as a fixed script: sfme is written in one branch and
                // sfme1 in the other, so the generated page carries both variants.
                sfmed+=StringDecoder.Decode("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                sfmed+=StringDecoder.Decode("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                sfmed+=StringDecoder.Decode("ewA=");
                sfmed+=StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==")+sfme+StringDecoder.Decode("IgApADsA");
                sfmed+=StringDecoder.Decode("CQB9AA==");
                sfmed+=StringDecoder.Decode("");
                sfmed+=StringDecoder.Decode("CQB7AA==");
                sfmed+=StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==")+sfme1+StringDecoder.Decode("IgApADsA");
                sfmed+=StringDecoder.Decode("CQB9AA==");
                sfmed+=StringDecoder.Decode("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
              }
              catch
              {
                // Fallback: the unmodified head-ad column value goes straight into the page in
                // place of the script block.
                sfmed+=dciu.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
              }
          }
      }
      
      // stuij takes one text column of the category row as-is; it fills a placeholder near the
      // bottom of the page.
      string stuij=string.Empty;
      if(Convert.ToInt32(cidd)>0)
      {
          stuij=dciu.Tables[0].Rows[0][StringDecoder.Decode("YgBqAA==")].ToString();
      }
      
      string topicList="";
      
      // Topic rows linked to this category; each produces one list item, and a category without
      // topics leaves topicList empty.
      DataSet dzt=new TopicDB().Getallzt(Convert.ToInt32(cidd));
      if(dzt.Tables[0].Rows.Count>0)
      {
          for (int i = 0; i < dzt.Tables[0].Rows.Count; i++)
           {
          // Each row is built inside its own try, with an empty catch, so a row whose columns
          // can't be read is skipped and the rest are still listed.
          try
          {
          // A column compared with a decoded constant picks which column supplies the link: one
          // column when it matches, another column otherwise. The display text comes from the same
          // column in both cases.
          if(dzt.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()==StringDecoder.Decode("MAA="))
          {
          topicList+=StringDecoder.Decode("")+dzt.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()+StringDecoder.Decode("")+dzt.Tables[0].Rows[i][StringDecoder.Decode("egB0AG4AYQBtAGUA")].ToString()+StringDecoder.Decode("PAAvAGEAPgA8AC8AbABpAD4A");
          }
          else
          {
          topicList+=StringDecoder.Decode("")+dzt.Tables[0].Rows[i][StringDecoder.Decode("egB0AGwAagA=")].ToString()+StringDecoder.Decode("")+dzt.Tables[0].Rows[i][StringDecoder.Decode("egB0AG4AYQBtAGUA")].ToString()+StringDecoder.Decode("PAAvAGEAPgA8AC8AbABpAD4A");
          }
          }
          catch
          {
          }
          }
      }

      // The position text comes from GetCurrentPosition for this category id and replaces its own
      // placeholder.
      string currentpath = GetCurrentPosition(cidd.ToString());

      string stitle = "";

      // Page title: one column is used when it is non-empty, otherwise a second column.
      if (dciu.Tables[0].Rows.Count > 0)
      {
          if (dciu.Tables[0].Rows[0][StringDecoder.Decode("YgBtAA==")].ToString() != "" && dciu.Tables[0].Rows[0][StringDecoder.Decode("YgBtAA==")].ToString() != null)
          {
              stitle = dciu.Tables[0].Rows[0][StringDecoder.Decode("YgBtAA==")].ToString();
          }
          else
          {
              stitle = dciu.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString();
          }

      }

      String lastt = "";
      int cidd1 = Convert.ToInt32(cidd.ToString());
      // SqlDataReader of up to ten products for this category, chosen by a decoded key; each row
      // becomes one list item with a link, a resource label, a price prefix and a formatted value.
      // The reader is closed right after the loop.
      System.Data.SqlClient.SqlDataReader sdr1 = new ProductDB().GetTopList(cidd1, StringDecoder.Decode("SABvAHQA"), 10);
      while (sdr1.Read())
      {
          lastt = lastt + StringDecoder.Decode("IAA8AGwAaQA+ADwAZABsAD4APABkAHQAPgA8AGEAIAAgAHQAYQByAGcAZQB0AD0AIgBfAGIAbABhAG4AawAiACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + sdr1[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + GetResourceString(StringDecoder.Decode("")) + StringDecoder.Decode("Gv88AGUAbQA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), sdr1[StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + sdr1[StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA8AC8AYQA+ADwALwBkAGQAPgA8AC8AZABsAD4APAAvAGwAaQA+AA==");
      }
      sdr1.Close();

      String lastt1 = "";
      // Second list of up to ten products, built with the same markup as lastt but with a
      // different decoded key; it fills a separate placeholder.
      System.Data.SqlClient.SqlDataReader sdr2 = new ProductDB().GetTopList(Convert.ToInt32(cidd.ToString()), StringDecoder.Decode("UwBwAGUAYwBpAGEAbABPAGYAZgBlAHIA"), 10);
      while (sdr2.Read())
      {
          lastt1 = lastt1 + StringDecoder.Decode("IAA8AGwAaQA+ADwAZABsAD4APABkAHQAPgA8AGEAIAAgAHQAYQByAGcAZQB0AD0AIgBfAGIAbABhAG4AawAiACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + sdr2[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + GetResourceString(StringDecoder.Decode("")) + StringDecoder.Decode("Gv88AGUAbQA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), sdr2[StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + sdr2[StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA8AC8AYQA+ADwALwBkAGQAPgA8AC8AZABsAD4APAAvAGwAaQA+AA==");
      }
      sdr2.Close();

      // Direct sub-categories of this category; when there are none, the sub-category table is
      // skipped and only HasSubCategory is set.
      DataTable cdt = new CategoryDB().GetSubCategoriess(Convert.ToInt32(cidd));
      string scateories = string.Empty;

      // The row count is compared as text with a decoded constant. When it matches, only the
      // shared HasSubCategory field is assigned and scateories stays empty at this point.
      if (cdt.Rows.Count.ToString() == StringDecoder.Decode("MAA="))
      {
          HasSubCategory = StringDecoder.Decode("");
      }
      else
      {
          scateories = scateories + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ADsAIgA+ADwAdAByAD4A");
          scateories = scateories + StringDecoder.Decode("");
          scateories = scateories + StringDecoder.Decode("");
          for (int j = 0; j < cdt.Rows.Count; j++)
          {
              // One link per sub-category, keyed by its id column; the link text can be wrapped in
              // extra markup and is followed by a product count.
              scateories = scateories + StringDecoder.Decode("") + cdt.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
              // Rows whose flag column matches a decoded value get opening markup here and closing
              // markup after the name, so the two checks must stay in step.
              if (cdt.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
              {
                  scateories = scateories + StringDecoder.Decode("PABiAD4A");
              }

              scateories = scateories + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + cdt.Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + cdt.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");

              if (cdt.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
              {
                  scateories = scateories + StringDecoder.Decode("PAAvAGIAPgA=");
              }

              // The number after each name comes from WebUtils.ProductNum for that sub-category
              // id, which means one extra lookup per row.
              scateories = scateories + StringDecoder.Decode("PAAvAGEAPgAoAA==") + WebUtils.ProductNum(cdt.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
          }
          scateories = scateories + StringDecoder.Decode("");
      }
      // CustomField is a '|'-separated list of product field ids; each id is parsed with
      // Convert.ToInt32, so an empty piece, such as one left by a trailing '|', throws
      // FormatException.
      if ((object)category.CustomField != null && category.CustomField != "")
      {
          string[] proselectfieldarry = category.CustomField.Split('|');
          foreach (string proselectfieldarry1 in proselectfieldarry)
          {
          
              // Fetches each field's details one by one; only fields marked AddToAdvSearch add a
              // filter row to scateories.
              ProductFieldDetails field = new ProductFieldDB().GetProductFieldDetails(Convert.ToInt32(proselectfieldarry1));
              if (field.AddToAdvSearch)
              {
                // Field values are ','-separated; each value becomes one filter link with its own
                // count.
                string[] feldvaluearry = field.FieldValues.Split(',');
                scateories += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                scateories += StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A") + field.FieldName.ToString() + StringDecoder.Decode("OgA8AC8AcwBwAGEAbgA+ADwALwBiAD4APAAvAHQAZAA+AA==");
                scateories += StringDecoder.Decode("");
                foreach (string feldvaluearry1 in feldvaluearry)
                {
                    // Filter key: the decoded separator, the field id, the separator again, then
                    // the value. For field 7 and value "red", the text is separator + "7" +
                    // separator + "red". It is URL-encoded for the link and passed unencoded to
                    // Getnum.
                    string ta1 = StringDecoder.Decode("fAA=")+proselectfieldarry1+StringDecoder.Decode("fAA=")+feldvaluearry1;
                    // Each value runs its own Getnum count query, so the number of queries grows
                    // with the number of values across all searchable fields.
                    scateories +=StringDecoder.Decode("IAA8AGkAbQBnACAAcwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwAvAGoAaQBhAG4ALgBqAHAAZwAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAC4ALgAvAEwAaQBzAHQAcgBlAGwAZQBwAHIAbwAuAGEAcwBwAHgAPwBjAGEAdABpAGQAPQA=")+cidd+StringDecoder.Decode("")+System.Web.HttpContext.Current.Server.UrlEncode(ta1)+StringDecoder.Decode("")+feldvaluearry1+StringDecoder.Decode("PAAvAGEAPgAoAA==")+new ProductDB().Getnum(Convert.ToInt32(cidd), ta1)+StringDecoder.Decode("KQA=");
                  
                }

                scateories += StringDecoder.Decode("");
              }
              
          }
      }
    
      //价格区间

      int catidprice1 = Convert.ToInt32(cidd);
      // Filter rows from getAllpp. Each value is URL-encoded into the link, and that same encoded
      // text, not the raw value, is passed to Getnum1 for the count.
      DataSet dspp = new ProductDB().getAllpp(catidprice1);
      if (dspp.Tables[0].Rows.Count > 0)
      {
          scateories += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
          scateories += StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4AwVRMcjoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
          scateories += StringDecoder.Decode("");
          for (int j = 0; j < dspp.Tables[0].Rows.Count; j++)
          {
              scateories += StringDecoder.Decode("") + cidd + StringDecoder.Decode("") + System.Web.HttpContext.Current.Server.UrlEncode(dspp.Tables[0].Rows[j][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==") + dspp.Tables[0].Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum1(Convert.ToInt32(cidd), System.Web.HttpContext.Current.Server.UrlEncode(dspp.Tables[0].Rows[j][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("KQA=");
          }
          scateories += StringDecoder.Decode("");
      }
      
      
      // Jgchoose is a ','-separated list; each item becomes a filter link counted by Getnum2 and
      // appears unencoded in both the link and its text.
      if ((object)category.Jgchoose != null && category.Jgchoose != "")
      {
      string[] pppp=category.Jgchoose.Split(',');
      scateories += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgA2ACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADYAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsATQBBAFIARwBJAE4ALQBMAEUARgBUADoAOABwAHgAIgA+ADwAdAByAD4A");
      scateories += StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A9048aDoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
      scateories += StringDecoder.Decode("");
      foreach(string tis in pppp)
      {
      scateories += StringDecoder.Decode("") + cidd + StringDecoder.Decode("") + tis + StringDecoder.Decode("") + tis + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum2(Convert.ToInt32(cidd), tis) + StringDecoder.Decode("KQA=");
      }
      scateories += StringDecoder.Decode("");
      }

      // 价格区间结束

      string itemxunz="";
      // Rows from GetPp become cells of a grid; the table opens only when there is at least one
      // row.
      DataSet dd5 =new ProductDB().GetPp(Convert.ToInt32(cidd));
      if(dd5.Tables[0].Rows.Count>0)
      {
      itemxunz += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");
      int ctg=1;
      for (int j = 0; j < dd5.Tables[0].Rows.Count; j++)
        {
      itemxunz += StringDecoder.Decode("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADQANwAgAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgAOQAgAGgAZQBpAGcAaAB0AD0AIgA2ADAAIgAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAIABpAGQAPQAnAGIAcgBhAG4AZAAnAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANAA3ACAAPgA8AGQAaQB2ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A")+cidd+StringDecoder.Decode("")+System.Web.HttpContext.Current.Server.UrlEncode(dd5.Tables[0].Rows[j][StringDecoder.Decode("")].ToString())+StringDecoder.Decode("")+dd5.Tables[0].Rows[j][StringDecoder.Decode("")].ToString()+StringDecoder.Decode("");
      // ctg starts at 1, so the row closes after cells 4, 8, 12 and so on, giving four cells per
      // table row.
      if(ctg%4==0)
      {
      itemxunz += StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
      }
      ctg++;
      }
      itemxunz += StringDecoder.Decode("");
      }
      else
      {
      // With no GetPp rows, the placeholder is replaced with an empty string rather than an empty
      // table.
      itemxunz="";
      }
      
         string jclcp20 = string.Empty;
         DataTable jcyjk20 = new DataTable();
         // For each sub-category (from GetSubCategoriessd), up to nine products chosen by a
         // decoded key form one ranked block; sub-categories with no products add nothing.
         jcyjk20 = new CategoryDB().GetSubCategoriessd(cidd1);
         for (int j = 0; j < jcyjk20.Rows.Count; j++)
         {
             DataSet dljcp20 = new ProductDB().GetTopListt(Convert.ToInt32(jcyjk20.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()), StringDecoder.Decode("SABvAHQA"), 9);
             if (dljcp20.Tables[0].Rows.Count > 0)
             {
                 jclcp20 = jclcp20 + StringDecoder.Decode("PABkAGkAdgAgAGMAbABhAHMAcwA9ACIAUgBhAG4AawBfAFMAYQBsAGUAIgA+AA==");
                 jclcp20 = jclcp20 + StringDecoder.Decode("PABoADIAPgA=") + StringDecoder.Decode("CQA=") + jcyjk20.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("7XAAlZJjTIg8AC8AaAAyAD4A");
                 jclcp20 = jclcp20 + StringDecoder.Decode("");
                 jclcp20 = jclcp20 + StringDecoder.Decode("CQA8AHUAbAAgAGMAbABhAHMAcwA9ACIAZABlAGYAYQB1AGwAdAAiAD4A");
                 // i11 is the 1-based rank printed before each product.
                 int i11 = 1;
                 for (int i = 0; i < dljcp20.Tables[0].Rows.Count; i++)
                 {
                     // Only rank 1 gets the fuller entry, with a second link, a short description
                     // and a formatted price; ranks 2 and up show just the rank, the link and the
                     // short description.
                     if (i11 == 1)
                     {
                         jclcp20 = jclcp20 + StringDecoder.Decode("PABsAGkAIABjAGwAYQBzAHMAPQAiAGYAaQByAHMAdAAiAD4APABzAHAAYQBuAD4A") + i11 + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dljcp20.Tables[0].Rows[i][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("");
                     }
                     else
                     {
                         jclcp20 = jclcp20 + StringDecoder.Decode("") + i11 + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dljcp20.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("");
                     }
                     i11++;
                 }
                 jclcp20 = jclcp20 + StringDecoder.Decode("PAAvAHUAbAA+AA==");
                 jclcp20 = jclcp20 + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
                 jclcp20 = jclcp20 + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
             }
         }

      //首页热销推荐
         string supercp20 = string.Empty;
         // Up to five products of this category chosen by another decoded key, laid out the same
         // way as the per-sub-category blocks with a fixed heading.
         DataSet dsjcp20 = new ProductDB().GetTopListt(Convert.ToInt32(cidd), StringDecoder.Decode("SABpAHQAcwA="), 5);
         if (dsjcp20.Tables[0].Rows.Count > 0)
         {
             supercp20 = supercp20 + StringDecoder.Decode("PABkAGkAdgAgAGMAbABhAHMAcwA9ACIAUgBhAG4AawBfAFMAYQBsAGUAIgA+AA==");
             supercp20 = supercp20 + StringDecoder.Decode("PABoADIAPgA=") + StringDecoder.Decode("uk4UbJJjTIg8AC8AaAAyAD4A");
             supercp20 = supercp20 + StringDecoder.Decode("");
             supercp20 = supercp20 + StringDecoder.Decode("CQA8AHUAbAAgAGMAbABhAHMAcwA9ACIAZABlAGYAYQB1AGwAdAAiAD4A");
             int i11 = 1;
             for (int i = 0; i < dsjcp20.Tables[0].Rows.Count; i++)
             {
                 if (i11 == 1)
                 {
                     supercp20 = supercp20 + StringDecoder.Decode("PABsAGkAIABjAGwAYQBzAHMAPQAiAGYAaQByAHMAdAAiAD4APABzAHAAYQBuAD4A") + i11 + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("");
                 }
                 else
                 {
                     supercp20 = supercp20 + StringDecoder.Decode("") + i11 + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dsjcp20.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("");
                 }
                 i11++;
             }
             supercp20 = supercp20 + StringDecoder.Decode("PAAvAHUAbAA+AA==");
             supercp20 = supercp20 + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
             supercp20 = supercp20 + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
         }

         string zhcp20 = string.Empty;
         // Up to five products chosen by a third decoded key, shown as a table with one product
         // per cell and a formatted price under each.
         DataSet dljcp20x1 = new ProductDB().GetTopListt(Convert.ToInt32(cidd), StringDecoder.Decode("SQBzAEQAaQBzAGMAbwB1AG4AdAA="), 5);
         if (dljcp20x1.Tables[0].Rows.Count > 0)
         {
             zhcp20 = zhcp20 + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAAgAD4APAB0AHIAPgAgAA==");
             int i11 = 1;
             for (int i = 0; i < dljcp20x1.Tables[0].Rows.Count; i++)
             {
                 zhcp20 = zhcp20 + StringDecoder.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIAA+AA==");
                 zhcp20 = zhcp20 + StringDecoder.Decode("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAOAA0ACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgA8AHQAcgA+ACAAPAB0AGQAIAB3AGkAZAB0AGgAPQA4ADAAIABhAGwAaQBnAG4APQBsAGUAZgB0AD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADYAMAAiACAAaABlAGkAZwBoAHQAPQAiADYAMAAiACAAYgBvAHIAZABlAHIAPQAwACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMQA=");
                 zhcp20 = zhcp20 + StringDecoder.Decode("IAA8AHQAcgA+ADwAdABkACAAYgBnAGMAbwBsAG8AcgA9ACMARgBGAEYARgBGAEYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAYQAgACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + dljcp20x1.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x1.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dljcp20x1.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("");
                 zhcp20 = zhcp20 + StringDecoder.Decode("") + dljcp20x1.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x1.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAHMAcABhAG4APgA8AC8AYQA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dljcp20x1.Tables[0].Rows[i][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("");
                 zhcp20 = zhcp20 + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                 // Any integer modulo 1 is 0, so this test always passes; every product closes its
                 // table row and the table is a single column.
                 if (i11 % 1 == 0)
                 {
                     zhcp20 = zhcp20 + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                 }
                 i11++;
             }
             zhcp20 += StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
         }

         string zixun = string.Empty;
         // An empty key is passed here; up to five products are listed by name, one per row, with
         // the same modulo-1 test as above.
         DataSet dljcp20z1 = new ProductDB().GetTopListt(Convert.ToInt32(cidd), "", 5);
         if (dljcp20z1.Tables[0].Rows.Count > 0)
         {
             zixun = zixun + StringDecoder.Decode("");
             int i11 = 1;
             for (int i = 0; i < dljcp20z1.Tables[0].Rows.Count; i++)
             {
                 zixun = zixun + StringDecoder.Decode("") + dljcp20z1.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20z1.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AdABkAD4A");
                 if (i11 % 1 == 0)
                 {
                     zixun = zixun + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAB0AHIAPgA=");
                 }
                 i11++;
             }
             zixun = zixun + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAAvAHQAYQBiAGwAZQA+AA==");
         }

         string categoryxy = string.Empty;
         DataTable jcyjk20x1 = new DataTable();
         // Sub-categories again, this time rendered as a tree: each one gets a link and product
         // count, followed by a nested list of its own child categories.
         jcyjk20x1 = new CategoryDB().GetSubCategoriessd(cidd1);
         for (int j = 0; j < jcyjk20x1.Rows.Count; j++)
         {
             categoryxy = categoryxy + StringDecoder.Decode("") + jcyjk20x1.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAiAD4A");
             if (jcyjk20x1.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
             {
                 categoryxy = categoryxy + StringDecoder.Decode("PABiAD4A");
             }
             categoryxy = categoryxy + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + jcyjk20x1.Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + jcyjk20x1.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(jcyjk20x1.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
             if (jcyjk20x1.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
             {
                 categoryxy = categoryxy + StringDecoder.Decode("PAAvAGIAPgA=");
             }
             categoryxy = categoryxy + StringDecoder.Decode("");
                 // Child categories of each sub-category come from GetSortCategories with fixed
                 // flag arguments; each child gets a link, an optional emphasised name and a
                 // ProductNum count.
                 DataTable dwk11 = new CategoryDB().GetSortCategories(Convert.ToInt32(jcyjk20x1.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")]), false, false, true,true, false);
                 categoryxy = categoryxy + StringDecoder.Decode("IAAgADwAdQBsACAAaQBkAD0AIgBFAEYARgBfAHUAbABfADAAIgAgAGMAbABhAHMAcwA9ACIAbwBwAGUAbgAiAD4A");
                 for (int i = 0; i < dwk11.Rows.Count; i++)
                 {
                     categoryxy = categoryxy + StringDecoder.Decode("IAA8AGwAaQA+ADwAYQAgAGgAcgBlAGYAPQAuAC4ALwBwAHIAbwBMAGkAcwB0AC8AcAByAG8ATABpAHMAdABfAA==") + dwk11.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA+AA==");
                     
                     if (dwk11.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                     {
                         categoryxy = categoryxy + StringDecoder.Decode("PABiAD4A");
                     }
                     categoryxy = categoryxy + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + dwk11.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + dwk11.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(dwk11.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
                     if (dwk11.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                     {
                         categoryxy = categoryxy + StringDecoder.Decode("PAAvAGIAPgA=");
                     }

                     categoryxy = categoryxy + StringDecoder.Decode("");
                 }
                 categoryxy = categoryxy + StringDecoder.Decode("IAA8AC8AdQBsAD4A");
         }

         string czhuu = string.Empty;
         // Same getAllpp call as the filter block above, rendered as a two-column list, so that
         // query runs twice for the page.
         DataSet dshczp20z1 = new ProductDB().getAllpp(Convert.ToInt32(cidd));
         if (dshczp20z1.Tables[0].Rows.Count > 0)
         {
             czhuu = czhuu + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAPgA8AHQAcgA+AA==");
             int i11 = 1;
             for (int i = 0; i < dshczp20z1.Tables[0].Rows.Count; i++)
             {
                 czhuu = czhuu + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA4ACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABjAGwAYQBzAHMAPQAiAHoAdAA1ACIAPgC3ADwALwB0AGQAPgA=");
                 czhuu = czhuu + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADYANwAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyACAAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A") + cidd1 + StringDecoder.Decode("") + System.Web.HttpContext.Current.Server.UrlEncode(dshczp20z1.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4A") + dshczp20z1.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + new ProductDB().Getnum1(cidd1, System.Web.HttpContext.Current.Server.UrlEncode(dshczp20z1.Tables[0].Rows[i][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("KQA8AC8AcwBwAGEAbgA+ADwALwBhAD4APAAvAHQAZAA+AA==");
                 // i11 starts at 1, so the row closes after items 2, 4, 6 and so on.
                 if (i11 % 2 == 0)
                 {
                     czhuu = czhuu + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                 }
                 i11++;
             }
             czhuu = czhuu + StringDecoder.Decode("");
         }
         else
         {
             // When there are no rows, a fixed decoded message is used in place of the list.
             czhuu = StringDecoder.Decode("5Yt7fAtOgmb2ZaFsCWfBVExy");
         }
         
      // Placeholders are replaced in sequence with String.Replace, which replaces every
      // occurrence. A value inserted early that happens to contain a later placeholder token is
      // rewritten by the later call, so changing this order can change the output.
      fileContent = fileContent.Replace(StringDecoder.Decode("JABtAGMA"), stitle);
      fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGQAZAA="), cidd1.ToString());
      fileContent = fileContent.Replace(StringDecoder.Decode("JAB6AG0A"), config.SiteTitle); //系统配置里面的  
      fileContent = fileContent.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
      fileContent = fileContent.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="),config.MetaKeywords);
      fileContent = fileContent.Replace(StringDecoder.Decode("JABsAGoA"), currentpath);
      // The category name is read from Rows[0] with no row-count check, even when the id is not
      // positive; an id with no category row therefore throws here.
      fileContent = fileContent.Replace(StringDecoder.Decode(""), dciu.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString()); //这是title的内容
      fileContent = fileContent.Replace(StringDecoder.Decode(""), categoryxy);
      fileContent = fileContent.Replace(StringDecoder.Decode("JABwAHAA"), czhuu);
      fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGkAZAA="), cidd1.ToString());
      fileContent = fileContent.Replace(StringDecoder.Decode("JAB0AGoAaQBhAA=="), lastt);
      // For an empty category ss holds whatever was assigned at the start of this branch; the
      // product grid is built only in the paged branch.
      fileContent = fileContent.Replace(StringDecoder.Decode("JAB6AGoAcwBwAA=="), ss);
      // cShtml is still empty in this branch, so the pager placeholder is removed from the page.
      fileContent = fileContent.Replace(StringDecoder.Decode(""), cShtml);
      fileContent = fileContent.Replace(StringDecoder.Decode(""), scateories);
      fileContent = fileContent.Replace(StringDecoder.Decode(""), itemxunz);
      fileContent = fileContent.Replace(StringDecoder.Decode("JAB6AHQAbABiAA=="), topicList); //专题的
      fileContent = fileContent.Replace(StringDecoder.Decode(""), dciu.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString());
      fileContent = fileContent.Replace(StringDecoder.Decode("JAByAHgAbABiAA=="), jclcp20);
      // News block from WebUtils.GetNewss with fixed arguments, including a decoded image name; it
      // is built from scratch for each generated page.
      fileContent = fileContent.Replace(StringDecoder.Decode(""), WebUtils.GetNewss(0, 5, 13, StringDecoder.Decode("agBpAGEAbgAuAGoAcABnAA=="), "", "", 0));//信息中心
      fileContent = fileContent.Replace(StringDecoder.Decode("JAB0AHQAcQBnAA=="), lastt1);
      fileContent = fileContent.Replace(StringDecoder.Decode(""), zixun);
      fileContent = fileContent.Replace(StringDecoder.Decode("JABsAGEAZAA="), smetetitle);//这是说明后台添加产品description
      fileContent = fileContent.Replace(StringDecoder.Decode("JABkAHQA"),sheadadd_rg);
      fileContent = fileContent.Replace(StringDecoder.Decode("JAByAGEAZAA="), stuij); //每个列表页最下面        
      fileContent = fileContent.Replace(StringDecoder.Decode(""), sfmed);
      fileContent = fileContent.Replace(StringDecoder.Decode(""), zhcp20);
      fileContent = fileContent.Replace(StringDecoder.Decode("JAByAHEAbABiAA=="), supercp20);//首页热销推荐

      
      // A second rendering of the Jgchoose items, built the same way as in the filter block but
      // with different markup and no counts, fills its own placeholder.
      string us=string.Empty;
      if ((object)category.Jgchoose != null && category.Jgchoose != "")
      {
      string[]pppp=category.Jgchoose.Split(',');
      foreach(string tis in pppp)
      {
      us += StringDecoder.Decode("") + cidd + StringDecoder.Decode("") + tis + StringDecoder.Decode("") + tis + StringDecoder.Decode("");
      }
      }
      fileContent = fileContent.Replace(StringDecoder.Decode(""), us) ;
      try{
      // The second argument false means the file is overwritten rather than appended to; the text
      // is written in the template's encoding.
      swriter=new StreamWriter(spath+htmlname,false,defenc);
      swriter.Write(fileContent);
          }
          catch(Exception ex)
          {
          // A write failure is reported the same way as a read failure: the message goes into the
          // response and the request ends.
          System.Web.HttpContext.Current.Response.Write(ex.Message);
          System.Web.HttpContext.Current.Response.End();
      }
      finally
      {
      // The writer is closed only if it was created; closing it flushes the buffered page to disk.
      if (swriter != null) swriter.Close();
      sreader.Close();
      }
      
    }
    else
    {
        // Paged branch: products are handled in table order, and the markup for the current page
        // accumulates in ss until the page closes.
        for (int row = 0; row < dt_all.Rows.Count; row++)
        {
            // xh is 0 at the first item of every page, because it is reset after each page is
            // written, so each page opens its own product table.
            if (xh % categoryPageSize == 0)
            {
                ss = ss + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADUAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAPgA8AHQAcgA+AA==");
            }

            // Each product becomes a fixed-size cell whose inner layout is assembled over several
            // lines.
            ss = ss + StringDecoder.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAdgBhAGwAaQBnAG4APQAiAHQAbwBwACIAPgA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADkAOQAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgAgADwAdAByAD4AIAA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgB0AG8AcAAiAD4APAB0AGEAYgBsAGUAIABiAG8AcgBkAGUAcgA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGgAZQBpAGcAaAB0AD0AMQA2ADAAPgA=");
            // Product link and image built from row columns; the same numeric column also keys the
            // rating and the review count further down.
            ss = ss + StringDecoder.Decode("IAA8AHQAcgA+ACAAPAB0AGQAIABiAGcAYwBvAGwAbwByAD0AIwBGAEYARgBGAEYARgAgAGEAbABpAGcAbgA9ACIAYwBlAG4AdABlAHIAIgA+ADwAYQAgACAAdABhAHIAZwBlAHQAPQAiAF8AYgBsAGEAbgBrACIAIABoAHIAZQBmAD0AJwAuAC4ALwBwAHIAbwBJAG4AZgBvAC8AcAByAG8ASQBuAGYAbwBfAA==") + dt_all.Rows[row][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dt_all.Rows[row][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dt_all.Rows[row][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("");
            ss = ss + StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+ADwALwB0AGQAPgA8AC8AdAByAD4APAB0AHIAPgA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgBiAG8AdAB0AG8AbQAiAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGIAbwByAGQAZQByAD0AMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgA=");
            // Price prefix from WebUtils.gethb, a formatted value, and the product name cut to 13
            // characters by WebUtils.CutString1.
            ss = ss + StringDecoder.Decode("") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dt_all.Rows[row][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("") + dt_all.Rows[row][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + WebUtils.CutString1(dt_all.Rows[row][StringDecoder.Decode("TgBhAG0AZQA=")].ToString(), 13) + StringDecoder.Decode("");
            ss = ss + StringDecoder.Decode("");
            ss = ss + StringDecoder.Decode("IAAgADwAdAByAD4AIAA=");
            // Rating text from WebUtils.GetRating and a review count from ReviewDB.Getplnum, each
            // converting the same column to int; a non-numeric value there throws FormatException.
            ss = ss + StringDecoder.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQBTAFQAWQBMAEUANgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQA4AD4A") + WebUtils.GetRating(Convert.ToInt32(dt_all.Rows[row][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString())) + StringDecoder.Decode("") + new ReviewDB().Getplnum(Convert.ToInt32(dt_all.Rows[row][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString())).ToString() + StringDecoder.Decode("");
            ss = ss + StringDecoder.Decode("IAA8AC8AdAByAD4AIAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+ADwALwB0AHIAPgA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");

            // Four products per table row: the row closes after items 4, 8, 12 and so on.
            if (itemNo % 4 == 0)
            {
                ss = ss + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
            }

            // itemNo never resets, so this marks the last item of each full page; categoryPageSize
            // must be positive because it is used as a divisor throughout.
            if (itemNo % categoryPageSize == 0)
            {
                ss = ss + StringDecoder.Decode("");
            }

            // Passes only on the final product of the whole list, because itemNo runs from 1 to
            // rowc.
            if (itemNo % rowc == 0)
            {
                ss = ss + StringDecoder.Decode("");
            }

            // The counters advance before the page-end test, so xh equals categoryPageSize exactly
            // on a page's last item.
            xh++; cnt++; itemNo++;
            // A page closes when it is full or when the last product is reached. For 30 products
            // with categoryPageSize 12, this fires at items 12, 24 and 30, giving pages 1, 2 and
            // 3.
            if (xh == categoryPageSize || cnt == rowc)
            {
                // gs becomes the 1-based number of the page being written.
                gs++;
                // The page count is rowc / categoryPageSize when that divides exactly, and one
                // more otherwise. For example 24 products in pages of 12 give 2 pages, and 30 give
                // 3.
                if (rowc % categoryPageSize == 0)
                {
                    cd = rowc / categoryPageSize;

                    // Five pages or fewer: every page shows links 1 to cd.
                    if (cd <= sn)
                    {
                        for (int j = 1; j < cd + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (gs <= sn && cd <= sn)
                    {
                        for (int j = 1; j < (cd) + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (gs <= sn && cd > sn)
                    {
                        for (int j = 1; j < (sn) + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (cd > sn && gs > sn && gs + sn <= cd)
                    {
                        pageGroup = (gs - 1) / sn;
                        for (int j = pageGroup * sn + 1; j < pageGroup * sn + sn + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (gs + sn > cd && cd > sn && gs > sn)
                    {
                        pageGroup = (gs - 1) / sn;
                        for (int j = pageGroup * sn + 1; j < cd + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                }
                else
                {
                    // Same window rules as the exact-division case above; only the page count
                    // carries the extra partial page.
                    cd = rowc / categoryPageSize + 1;
                    if (cd <= sn)
                    {
                        for (int j = 1; j < cd + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (gs <= sn && cd <= sn)
                    {
                        for (int j = 1; j < cd + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (gs <= sn && cd > sn)
                    {
                        for (int j = 1; j < (sn) + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (cd > sn && gs > sn && gs + sn <= cd)
                    {
                        pageGroup = (gs - 1) / sn;
                        for (int j = pageGroup * sn + 1; j < pageGroup * sn + sn + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                    else if (gs + sn > cd && cd > sn && gs > sn)
                    {
                        pageGroup = (gs - 1) / sn;
                        for (int j = pageGroup * sn + 1; j < cd + 1; j++)
                        {
                            pageLinks = pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + j + StringDecoder.Decode("") + j + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                        }
                    }
                }
                // The first page gets only forward links after the numbered links; if there is
                // just one page, a decoded fixed value is used instead.
                if (gs == 1)//首页
                {
                    string gse = string.Empty;
                    if (cd == 1)
                    {
                        gse = StringDecoder.Decode("");
                    }
                    else
                    {
                        // Forward links point to page gs + 1 and to the last page cd; file names
                        // are built from the category id, a separator and the page number.
                        gse = StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + (gs + 1) + StringDecoder.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAgAHwAIAA8AGEAIABoAHIAZQBmAD0AYwBkAF8AdABfAHMAXwA=") + cidd + StringDecoder.Decode("XwA=") + cd + StringDecoder.Decode("");
                    }

                    cShtml = pageLinks + gse;
                }
                else if (cnt == rowc)
                {
                    cShtml = StringDecoder.Decode("IAA8AGEAIABoAHIAZQBmAD0AYwBkAF8AdABfAHMAXwA=") + cidd + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBjAGQAXwB0AF8AcwBfAA==") + cidd + StringDecoder.Decode("XwA=") + (gs - 1) + StringDecoder.Decode("") + pageLinks;
                }
                else
                {
                    // Middle pages get first and previous links, the numbered window, then next
                    // (gs + 1) and last (cd) links.
                    cShtml = StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBjAGQAXwB0AF8AcwBfAA==") + cidd + StringDecoder.Decode("XwA=") + (gs - 1) + StringDecoder.Decode("") + pageLinks + StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + (gs + 1) + StringDecoder.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAAMHwAIAA8AGEAIABoAHIAZQBmAD0AYwBkAF8AdABfAHMAXwA=") + cidd + StringDecoder.Decode("XwA=") + cd + StringDecoder.Decode("");
                }

                // Puts the total product count and "gs/cd" in front of the pager, and replaces the
                // current page's own numbered link with the page number wrapped in fixed markup.
                // The replacement works only if the searched text matches exactly how the numbered
                // links were built.
                cShtml = StringDecoder.Decode("") + rowc + StringDecoder.Decode("IABhZ7CLVV8gACAAU19NUnWYL2YgAA==") + gs + StringDecoder.Decode("LwA=") + cd + StringDecoder.Decode("IAB1mCAAADA=") + cShtml.Replace(StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + gs + StringDecoder.Decode("") + gs + StringDecoder.Decode("XQA8AC8AYQA+AA=="), StringDecoder.Decode("PABiAD4A") + gs + StringDecoder.Decode("PAAvAGIAPgA="));
                // From here on, each page repeats the lookups of the empty-category branch. The
                // template is re-read and every side section is rebuilt, so each page file stands
                // on its own.
                DataSet dci = new CategoryDB().GetCategoryss(Convert.ToInt32(cidd)); 
                string path=System.Web.HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA=="))+System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]+StringDecoder.Decode("");
                Encoding defenc=Encoding.GetEncoding(StringDecoder.Decode("ZwBiADIAMwAxADIA"));
                category=new CategoryDB().GetCategoryDetails(Convert.ToInt32(cidd));
                string moban=System.Web.HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==")+System.Configuration.ConfigurationManager.AppSettings[StringDecoder.Decode("dABlAG0AcAA=")]+StringDecoder.Decode(""));
                StreamReader sreader=null;
                StreamWriter swriter=null;
                string fileContent=string.Empty;
                try
                {
                    sreader=new StreamReader(moban,defenc);
                    fileContent=sreader.ReadToEnd();
                    sreader.Close();
                }
                catch(Exception ex)
                {
                    System.Web.HttpContext.Current.Response.Write(ex.Message);
                    System.Web.HttpContext.Current.Response.End();
                    sreader.Close();
                }

                // Page file name from a decoded prefix, the category id, a separator, the page
                // number gs and a decoded suffix; this matches the pattern used in the pager
                // links.
                string htmlname = StringDecoder.Decode("") + cidd + StringDecoder.Decode("XwA=") + gs + StringDecoder.Decode("");
                string smetetitle=string.Empty;
                if (Convert.ToInt32(cidd) > 0)
                {
                    smetetitle = dci.Tables[0].Rows[0][StringDecoder.Decode("")].ToString();
                }
                string sheadadd_rg=string.Empty;
                if (Convert.ToInt32(cidd) > 0)
                {
                    if (dci.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")] != null && dci.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString() != "")
                    {
                         string s_s=dci.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
                        string[] sarr=System.Text.RegularExpressions.Regex.Split(s_s,StringDecoder.Decode("IgAgAC8APgA="), RegexOptions.IgnoreCase);
                        // Same head-ad parsing as in the empty-category branch, with i2 as the
                        // loop variable because i is used again further down.
                        for(int i2=0;i2<sarr.Length-1;i2++)
                        {
                            string iamgesrc=string.Empty;
                            string hrefsrc=string.Empty;
                           string word=string.Empty;
                          if(sarr[i2].ToString().IndexOf(StringDecoder.Decode("aAByAGUAZgA="))==-1)
                          {
                              word=StringDecoder.Decode("IwA=");
                          }
                          else
                          {
                              Match m=System.Text.RegularExpressions.Regex.Match(sarr[i2],StringDecoder.Decode(""));
                              word=m.Groups[1].Value;
                          }
                          string str = sarr[i2]+StringDecoder.Decode("PgA=");
                          string iamgesrc1=StringDecoder.Decode("");
                          MatchCollection itemMatches = Regex.Matches(str, iamgesrc1, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                          foreach (Match itemMatch in itemMatches)
                          {
                            iamgesrc=itemMatch.Groups[StringDecoder.Decode("cwByAGMA")].ToString();
                            hrefsrc=itemMatch.Groups[StringDecoder.Decode("cwByAGMA")].ToString().Split('.')[0]+StringDecoder.Decode("XwB4AC4A")+itemMatch.Groups[StringDecoder.Decode("cwByAGMA")].ToString().Split('.')[1];
                          }
                          string pathPrefix=string.Empty;
                          if(System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]!=null&&System.Configuration.ConfigurationManager.AppSettings["VirtualDir"].ToString()!="")
                          {
                              pathPrefix=StringDecoder.Decode("");
                          }
                          else
                         {
                              pathPrefix=StringDecoder.Decode("LgAuAC8A");
                          }
                          sheadadd_rg+=StringDecoder.Decode("IABbACIA")+pathPrefix+System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]+StringDecoder.Decode("LwA=")+hrefsrc+StringDecoder.Decode("IgAsACIAIgAsACIA")+word+StringDecoder.Decode("IgAsACIA")+pathPrefix+System.Configuration.ConfigurationManager.AppSettings["VirtualDir"]+StringDecoder.Decode("LwA=")+iamgesrc+StringDecoder.Decode("IgBdAA==");
                          sheadadd_rg+=StringDecoder.Decode("LAA=");
                        }
                        if(sheadadd_rg.Length>0)
                        {
                        sheadadd_rg=sheadadd_rg.Remove(sheadadd_rg.Length-1,1);
                        }
                    }
                }

                string sfmed=string.Empty;
                  if(Convert.ToInt32(cidd)>0)
                  {
                      // Same script-block construction and fallback as in the empty-category
                      // branch.
                      if(dci.Tables[0].Rows[0][StringDecoder.Decode("")]!=null&&dci.Tables[0].Rows[0][StringDecoder.Decode("")].ToString()!="")
                      {
                          try
                          {
                            string sfme = dci.Tables[0].Rows[0][StringDecoder.Decode("")].ToString().Replace(StringDecoder.Decode("IgA="),StringDecoder.Decode("JwA=")).Replace(StringDecoder.Decode("cwByAGMA"),StringDecoder.Decode("IABiAG8AcgBkAGUAcgA9ADAAIABzAHIAYwA="));
                            string sfme1=string.Empty;
                            if(sfme.IndexOf(StringDecoder.Decode("aAByAGUAZgA="))==-1)
                            {
                                sfme1=sfme.Split('.')[0]+StringDecoder.Decode("XwB4AC4A")+sfme.Split('.')[1];
                                sfme1=StringDecoder.Decode("PABwAD4APABpAG0AZwAgAGIAbwByAGQAZQByAD0AMAAgACAAcwByAGMAPQA=")+sfme1.Split('=')[5];
                            }
                            else
                            {
                                string sfme2=sfme.Split('=')[6].Split('.')[0]+StringDecoder.Decode("XwB4AC4A")+sfme.Split('=')[6].Split('.')[1];
                                sfme1=sfme.Split('=')[0]+StringDecoder.Decode("PQA=")+sfme.Split('=')[1]+StringDecoder.Decode("PQAgACAAYgBvAHIAZABlAHIAPQAwACAAIABzAHIAYwA9AA==")+sfme2;
                                sfme1=sfme1.Replace(StringDecoder.Decode(""),"");
                            }
                
                            sfmed+=StringDecoder.Decode("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                            sfmed+=StringDecoder.Decode("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                            sfmed+=StringDecoder.Decode("ewA=");
                            sfmed+=StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==")+sfme+StringDecoder.Decode("IgApADsA");
                            sfmed+=StringDecoder.Decode("CQB9AA==");
                            sfmed+=StringDecoder.Decode("");
                            sfmed+=StringDecoder.Decode("CQB7AA==");
                            sfmed+=StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==")+sfme1+StringDecoder.Decode("IgApADsA");
                            sfmed+=StringDecoder.Decode("CQB9AA==");
                            sfmed+=StringDecoder.Decode("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
                          }
                          catch
                          {
                            sfmed+=dci.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
                          }
                      }
                  }
                  
                  string stuij=string.Empty;
                  if(Convert.ToInt32(cidd)>0)
                  {
                      stuij=dci.Tables[0].Rows[0][StringDecoder.Decode("YgBqAA==")].ToString();
                  }
                string topicList = "";
                
                DataSet dzt=new TopicDB().Getallzt(Convert.ToInt32(cidd));
              
              if(dzt.Tables[0].Rows.Count>0)
              {
              // k is used for the topic loop; as above, a row that throws is skipped by the empty
              // catch.
              for (int k = 0; k < dzt.Tables[0].Rows.Count; k++ )
              {
              try
              {
          
              if(dzt.Tables[0].Rows[k][StringDecoder.Decode("")].ToString()==StringDecoder.Decode("MAA="))
               {
              topicList += StringDecoder.Decode("") + dzt.Tables[0].Rows[k][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dzt.Tables[0].Rows[k][StringDecoder.Decode("egB0AG4AYQBtAGUA")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AbABpAD4A");
              }
              else
              {
              topicList += StringDecoder.Decode("") + dzt.Tables[0].Rows[k][StringDecoder.Decode("egB0AGwAagA=")].ToString() + StringDecoder.Decode("") + dzt.Tables[0].Rows[k][StringDecoder.Decode("egB0AG4AYQBtAGUA")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AbABpAD4A");
              }
              }
              catch
              {
              }
              }
              }
              
                  string currentpath = GetCurrentPosition(cidd.ToString());
                  string stitle = "";
                   if (dci.Tables[0].Rows.Count > 0)
                   {
                      if (dci.Tables[0].Rows[0][StringDecoder.Decode("YgBtAA==")].ToString() != "" && dci.Tables[0].Rows[0][StringDecoder.Decode("YgBtAA==")].ToString() != null)
                      {
                          stitle = dci.Tables[0].Rows[0][StringDecoder.Decode("YgBtAA==")].ToString();
                      }
                      else
                      {
                          stitle = dci.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString();
                      }

                  }
                  String lastt = "";
                  int cidd1 = Convert.ToInt32(cidd.ToString());
                  // First product list, built with the same markup as in the empty-category
                  // branch, but with a different key argument passed to GetTopList.
                  System.Data.SqlClient.SqlDataReader sdr1 = new ProductDB().GetTopList(cidd1, StringDecoder.Decode(""), 10);
                  while (sdr1.Read())
                  {
                      lastt = lastt + StringDecoder.Decode("IAA8AGwAaQA+ADwAZABsAD4APABkAHQAPgA8AGEAIAAgAHQAYQByAGcAZQB0AD0AIgBfAGIAbABhAG4AawAiACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + sdr1[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + GetResourceString(StringDecoder.Decode("")) + StringDecoder.Decode("Gv88AGUAbQA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), sdr1[StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr1[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + sdr1[StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA8AC8AYQA+ADwALwBkAGQAPgA8AC8AZABsAD4APAAvAGwAaQA+AA==");
                  }
                  sdr1.Close();

                  String lastt1 = "";
                  System.Data.SqlClient.SqlDataReader sdr2 = new ProductDB().GetTopList(Convert.ToInt32(cidd.ToString()), StringDecoder.Decode("UwBwAGUAYwBpAGEAbABPAGYAZgBlAHIA"), 10);
                  while (sdr2.Read())
                  {
                      lastt1 = lastt1 + StringDecoder.Decode("IAA8AGwAaQA+ADwAZABsAD4APABkAHQAPgA8AGEAIAAgAHQAYQByAGcAZQB0AD0AIgBfAGIAbABhAG4AawAiACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + sdr2[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + GetResourceString(StringDecoder.Decode("")) + StringDecoder.Decode("Gv88AGUAbQA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), sdr2[StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + sdr2[StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + sdr2[StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA8AC8AYQA+ADwALwBkAGQAPgA8AC8AZABsAD4APAAvAGwAaQA+AA==");
                  }
                  sdr2.Close();

                  DataTable cdt = new CategoryDB().GetSubCategoriess(Convert.ToInt32(cidd));
                  string scateories = string.Empty;

                  // As in the other branch, when the count check matches, only HasSubCategory is
                  // set and no sub-category table is built.
                  if (cdt.Rows.Count.ToString() == StringDecoder.Decode("MAA="))
                  {
                      HasSubCategory = StringDecoder.Decode("");
                  }
                  else
                  {
                      scateories = scateories + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ADsAIgA+ADwAdAByAD4A");
                      scateories = scateories + StringDecoder.Decode("");
                      scateories = scateories + StringDecoder.Decode("");
                      for (int j = 0; j < cdt.Rows.Count; j++)
                      {
                          scateories = scateories + StringDecoder.Decode("") + cdt.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                          if (cdt.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                          {
                              scateories = scateories + StringDecoder.Decode("PABiAD4A");
                          }

                          scateories = scateories + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + cdt.Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + cdt.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");

                          if (cdt.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                          {
                              scateories = scateories + StringDecoder.Decode("PAAvAGIAPgA=");
                          }

                          scateories = scateories + StringDecoder.Decode("PAAvAGEAPgAoAA==") + WebUtils.ProductNum(cdt.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
                      }
                      scateories = scateories + StringDecoder.Decode("");
                  }
          
          // CustomField filters, built exactly as in the empty-category branch; the same
          // FormatException applies to empty ids.
          if ((object)category.CustomField != null && category.CustomField != "")
          {
              string[] proselectfieldarry = category.CustomField.Split('|');
              foreach (string proselectfieldarry1 in proselectfieldarry)
              {
                  
                  ProductFieldDetails field = new ProductFieldDB().GetProductFieldDetails(Convert.ToInt32(proselectfieldarry1));
                  if (field.AddToAdvSearch)
                  {
                   
                      string[] feldvaluearry = field.FieldValues.Split(',');
                      scateories += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                      scateories += StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A") + field.FieldName.ToString() + StringDecoder.Decode("OgA8AC8AcwBwAGEAbgA+ADwALwBiAD4APAAvAHQAZAA+AA==");
                      scateories += StringDecoder.Decode("");
                      foreach (string feldvaluearry1 in feldvaluearry)
                      {
                          string ta1 = StringDecoder.Decode("fAA=")+proselectfieldarry1+StringDecoder.Decode("fAA=")+feldvaluearry1;

                          scateories +=StringDecoder.Decode("IAA8AGkAbQBnACAAcwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwAvAGoAaQBhAG4ALgBqAHAAZwAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAC4ALgAvAEwAaQBzAHQAcgBlAGwAZQBwAHIAbwAuAGEAcwBwAHgAPwBjAGEAdABpAGQAPQA=")+cidd+StringDecoder.Decode("")+System.Web.HttpContext.Current.Server.UrlEncode(ta1)+StringDecoder.Decode("")+feldvaluearry1+StringDecoder.Decode("PAAvAGEAPgAoAA==")+new ProductDB().Getnum(Convert.ToInt32(cidd), ta1)+StringDecoder.Decode("KQA=");
                          
                      }
                        scateories += StringDecoder.Decode("");
                  }
                  
              }
          }
              
              
              //查询产品价格区间

            int catidprice1 = Convert.ToInt32(cidd);
            // Price filter rows, with counts from Getnum1 on the URL-encoded value, as above.
            DataSet dspp = new ProductDB().getAllpp(catidprice1);
            if (dspp.Tables[0].Rows.Count > 0)
            {
                scateories += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                scateories += StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4AwVRMcjoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                scateories += StringDecoder.Decode("");
                for (int j = 0; j < dspp.Tables[0].Rows.Count; j++)
                {
                    scateories += StringDecoder.Decode("") + cidd + StringDecoder.Decode("") + System.Web.HttpContext.Current.Server.UrlEncode(dspp.Tables[0].Rows[j][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==") + dspp.Tables[0].Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum1(Convert.ToInt32(cidd), System.Web.HttpContext.Current.Server.UrlEncode(dspp.Tables[0].Rows[j][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("KQA=");
                }
                scateories += StringDecoder.Decode("");
            }
            
            // 价格区间结束

            if ((object)category.Jgchoose != null && category.Jgchoose != "")
            {
                string[] pppp = category.Jgchoose.Split(',');
                scateories += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgA2ACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADYAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsATQBBAFIARwBJAE4ALQBMAEUARgBUADoAOABwAHgAIgA+ADwAdAByAD4A");
                scateories += StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A9048aDoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                scateories += StringDecoder.Decode("");
                foreach (string tis in pppp)
                {
                    scateories += StringDecoder.Decode("") + cidd + StringDecoder.Decode("") + tis + StringDecoder.Decode("") + tis + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new ProductDB().Getnum2(Convert.ToInt32(cidd), tis) + StringDecoder.Decode("KQA=");
                }
                scateories += StringDecoder.Decode("");
            }
    //查询产品结束
          string itemxunz="";
      // Grid from GetPp with four cells per row, rebuilt for each page.
      DataSet dd5 =new ProductDB().GetPp(Convert.ToInt32(cidd));
      if(dd5.Tables[0].Rows.Count>0)
      {
      itemxunz += StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");
      int ctg=1;
      for (int j = 0; j < dd5.Tables[0].Rows.Count; j++)
        {
      itemxunz += StringDecoder.Decode("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADQANwAgAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgAOQAgAGgAZQBpAGcAaAB0AD0AIgA2ADAAIgAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAIABpAGQAPQAnAGIAcgBhAG4AZAAnAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANAA3ACAAPgA8AGQAaQB2ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A")+cidd+StringDecoder.Decode("")+System.Web.HttpContext.Current.Server.UrlEncode(dd5.Tables[0].Rows[j][StringDecoder.Decode("")].ToString())+StringDecoder.Decode("")+dd5.Tables[0].Rows[j][StringDecoder.Decode("")].ToString()+StringDecoder.Decode("");
      if(ctg%4==0)
      {
      itemxunz += StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
      }
      ctg++;
      }
      itemxunz += StringDecoder.Decode("");
      }
      else
      {
      itemxunz="";
      }
         string jclcp20x = string.Empty;
         DataTable jcyjk20x = new DataTable();
         jcyjk20x = new CategoryDB().GetSubCategoriessd(cidd1);
         for (int j = 0; j < jcyjk20x.Rows.Count; j++)
         {
             // Per-sub-category ranked blocks of up to nine products; the results are the same on
             // every page of the category.
             DataSet dljcp20x = new ProductDB().GetTopListt(Convert.ToInt32(jcyjk20x.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()), StringDecoder.Decode("SABvAHQA"), 9);
             if (dljcp20x.Tables[0].Rows.Count > 0)
             {
                 jclcp20x = jclcp20x + StringDecoder.Decode("PABkAGkAdgAgAGMAbABhAHMAcwA9ACIAUgBhAG4AawBfAFMAYQBsAGUAIgA+AA==");
                 jclcp20x = jclcp20x + StringDecoder.Decode("PABoADIAPgA=") + StringDecoder.Decode("CQA=") + jcyjk20x.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("7XAAlZJjTIg8AC8AaAAyAD4A");
                 jclcp20x = jclcp20x + StringDecoder.Decode("");
                 jclcp20x = jclcp20x + StringDecoder.Decode("CQA8AHUAbAAgAGMAbABhAHMAcwA9ACIAZABlAGYAYQB1AGwAdAAiAD4A");
                 int i11 = 1;
                 for (int i = 0; i < dljcp20x.Tables[0].Rows.Count; i++)
                 {
                     if (i11 == 1)
                     {
                         jclcp20x = jclcp20x + StringDecoder.Decode("PABsAGkAIABjAGwAYQBzAHMAPQAiAGYAaQByAHMAdAAiAD4APABzAHAAYQBuAD4A") + i11 + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("");
                     }
                     else
                     {
                         jclcp20x = jclcp20x + StringDecoder.Decode("") + i11 + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dljcp20x.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("");
                     }
                     i11++;
                 }
                 jclcp20x = jclcp20x + StringDecoder.Decode("PAAvAHUAbAA+AA==");
                 jclcp20x = jclcp20x + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
                 jclcp20x = jclcp20x + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
             }
         }

         //首页热销推荐
         string supercp201 = string.Empty;
         // Same five-product block as in the empty-category branch, fetched again for each page.
         DataSet dsjcp201 = new ProductDB().GetTopListt(Convert.ToInt32(cidd), StringDecoder.Decode("SABpAHQAcwA="), 5);
         if (dsjcp201.Tables[0].Rows.Count > 0)
         {
             supercp201 = supercp201 + StringDecoder.Decode("PABkAGkAdgAgAGMAbABhAHMAcwA9ACIAUgBhAG4AawBfAFMAYQBsAGUAIgA+AA==");
             supercp201 = supercp201 + StringDecoder.Decode("PABoADIAPgA=") + StringDecoder.Decode("uk4UbJJjTIg8AC8AaAAyAD4A");
             supercp201 = supercp201 + StringDecoder.Decode("");
             supercp201 = supercp201 + StringDecoder.Decode("CQA8AHUAbAAgAGMAbABhAHMAcwA9ACIAZABlAGYAYQB1AGwAdAAiAD4A");
             int i11 = 1;
             for (int i = 0; i < dsjcp201.Tables[0].Rows.Count; i++)
             {
                 if (i11 == 1)
                 {
                     supercp201 = supercp201 + StringDecoder.Decode("PABsAGkAIABjAGwAYQBzAHMAPQAiAGYAaQByAHMAdAAiAD4APABzAHAAYQBuAD4A") + i11 + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("");
                 }
                 else
                 {
                     supercp201 = supercp201 + StringDecoder.Decode("") + i11 + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0AIgAjADYANgA5ADkAQwBDACIAIAA+AA==") + dsjcp201.Tables[0].Rows[i][StringDecoder.Decode("UwBoAG8AcgB0AEQAZQBzAGMA")].ToString() + StringDecoder.Decode("");
                 }
                 i11++;
             }
             supercp201 = supercp201 + StringDecoder.Decode("PAAvAHUAbAA+AA==");
             supercp201 = supercp201 + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
             supercp201 = supercp201 + StringDecoder.Decode("PAAvAGQAaQB2AD4A");
         }

         string zhcp202 = string.Empty;
         DataSet dljcp20x12 = new ProductDB().GetTopListt(Convert.ToInt32(cidd), StringDecoder.Decode("SQBzAEQAaQBzAGMAbwB1AG4AdAA="), 5);
         if (dljcp20x12.Tables[0].Rows.Count > 0)
         {
             zhcp202 = zhcp202 + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAAgAD4APAB0AHIAPgAgAA==");
             int i11 = 1;
             for (int i = 0; i < dljcp20x12.Tables[0].Rows.Count; i++)
             {
                 zhcp202 = zhcp202 + StringDecoder.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIAA+AA==");
                 zhcp202 = zhcp202 + StringDecoder.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADgAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ACIANgAwACIAIABoAGUAaQBnAGgAdAA9ACIANgAwACIAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxAD4A");
                 zhcp202 = zhcp202 + StringDecoder.Decode("IAA8AHQAcgA+ADwAdABkACAAYgBnAGMAbwBsAG8AcgA9ACMARgBGAEYARgBGAEYAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+ADwAYQAgACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + dljcp20x12.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x12.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dljcp20x12.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("");
                 zhcp202 = zhcp202 + StringDecoder.Decode("") + dljcp20x12.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20x12.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAHMAcABhAG4APgA8AC8AYQA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + string.Format(StringDecoder.Decode(""), dljcp20x12.Tables[0].Rows[i][StringDecoder.Decode("")]).ToString() + StringDecoder.Decode("");
                 zhcp202 = zhcp202 + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                 // Always true, as in the other branch, so this is a single-column table.
                 if (i11 % 1 == 0)
                 {
                     zhcp202 = zhcp202 + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                 }
                 i11++;
             }
             zhcp202 += StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
         }

         string zixun = string.Empty;
         // An empty key is passed again; up to five product names, one per row.
         DataSet dljcp20z1 = new ProductDB().GetTopListt(Convert.ToInt32(cidd), "", 5);
         if (dljcp20z1.Tables[0].Rows.Count > 0)
         {
             zixun = zixun + StringDecoder.Decode("");
             int i11 = 1;
             for (int i = 0; i < dljcp20z1.Tables[0].Rows.Count; i++)
             {
                 zixun = zixun + StringDecoder.Decode("") + dljcp20z1.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dljcp20z1.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AdABkAD4A");
                 if (i11 % 1 == 0)
                 {
                     zixun = zixun + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAB0AHIAPgA=");
                 }
                 i11++;
             }
             zixun = zixun + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAAvAHQAYQBiAGwAZQA+AA==");
         }

         //推荐
         string categoryxy1 = string.Empty;
         DataTable jcyjk20x1 = new DataTable();
         jcyjk20x1 = new CategoryDB().GetSubCategoriessd(cidd1);
         for (int j = 0; j < jcyjk20x1.Rows.Count; j++)
         {
             // This branch renders sub-categories as a flat table of links with counts, one small
             // table per sub-category, with no nested child lists.
             categoryxy1 = categoryxy1 + StringDecoder.Decode("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAOQA1ACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+AA==");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("IAAgADwAdAByAD4AIAA=");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("IAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA4ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGwAYQBzAHMAPQB6AHQANQA+ALcAPAAvAHQAZAA+AA==");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADgAMgAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyAD4A");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("IAAgADwAYQAgAGgAcgBlAGYAIAA9ACAAIgAuAC4ALwBwAHIAbwBMAGkAcwB0AC8AcAByAG8ATABpAHMAdABfAA==") + jcyjk20x1.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAiAD4A");
             if (jcyjk20x1.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
             {
                 categoryxy1 = categoryxy1 + StringDecoder.Decode("PABiAD4A");
             }
             categoryxy1 = categoryxy1 + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + jcyjk20x1.Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + jcyjk20x1.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(jcyjk20x1.Rows[j][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
             if (jcyjk20x1.Rows[j][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
             {
                 categoryxy1 = categoryxy1 + StringDecoder.Decode("PAAvAGIAPgA=");
             }
             categoryxy1 = categoryxy1 + StringDecoder.Decode("IAA8AC8AYQA+AA==");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("IAA8AC8AdABkAD4A");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("");
             categoryxy1 = categoryxy1 + StringDecoder.Decode("");
         }

         string czhuu1 = String.Empty;
         // Same two-column price list as in the empty-category branch, with the same fixed
         // fallback text when there are no rows.
         DataSet dshczp20z12 = new ProductDB().getAllpp(Convert.ToInt32(cidd));
         if (dshczp20z12.Tables[0].Rows.Count > 0)
         {

             czhuu1 = czhuu1 + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAPgA8AHQAcgA+AA==");
             int i11 = 1;
             for (int i = 0; i < dshczp20z12.Tables[0].Rows.Count; i++)
             {
                 czhuu1 = czhuu1 + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA4ACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABjAGwAYQBzAHMAPQAiAHoAdAA1ACIAPgC3ADwALwB0AGQAPgA=");
                 czhuu1 = czhuu1 + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADYANwAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyACAAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A") + cidd1 + StringDecoder.Decode("") + System.Web.HttpContext.Current.Server.UrlEncode(dshczp20z12.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4A") + dshczp20z12.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + new ProductDB().Getnum1(cidd1, System.Web.HttpContext.Current.Server.UrlEncode(dshczp20z12.Tables[0].Rows[i][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("KQA8AC8AcwBwAGEAbgA+ADwALwBhAD4APAAvAHQAZAA+AA==");
                 if (i11 % 2 == 0)
                 {
                     czhuu1 = czhuu1 + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                 }
                 i11++;
             }
             czhuu1 = czhuu1 + StringDecoder.Decode("");
         }
         else
         {
             czhuu1 = StringDecoder.Decode("5Yt7fAtOgmb2ZaFsCWfBVExy");
         }
                    // Placeholder replacement in the same order as the empty-category branch, so
                    // the same overlap rule between values and later tokens applies.
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABtAGMA"), stitle);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGQAZAA="), cidd1.ToString());
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAB6AG0A"), config.SiteTitle); //系统配置里面的title
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="),config.MetaKeywords);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABsAGoA"), currentpath);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), dci.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString()); //这是title的内容
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), categoryxy1);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABwAHAA"), czhuu1);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGkAZAA="), cidd1.ToString());
                    // Both cases insert the same two product lists; only the value for one decoded
                    // placeholder differs between page 1 and later pages, so the template can
                    // treat the first page differently.
                    if (gs == 1)
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode("JAB0AGoAaQBhAA=="), lastt);
                        fileContent = fileContent.Replace(StringDecoder.Decode("JAB0AHQAcQBnAA=="), lastt1);
                        fileContent = fileContent.Replace(StringDecoder.Decode("JAB4AG4A"), StringDecoder.Decode(""));
                    }
                    else
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode("JAB0AGoAaQBhAA=="), lastt);
                        fileContent = fileContent.Replace(StringDecoder.Decode("JAB0AHQAcQBnAA=="), lastt1);
                        fileContent = fileContent.Replace(StringDecoder.Decode("JAB4AG4A"), StringDecoder.Decode("bgBvAG4AZQA7AA==") );
                    }
                    
                    
                    // ss holds only this page's product tables, because it is cleared after each
                    // write.
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAB6AGoAcwBwAA=="), ss);
                    // The pager built for this page, with the current page number already marked.
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), cShtml);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), scateories);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), itemxunz);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAB6AHQAbABiAA=="), topicList); //专题的
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), dci.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString());
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAByAHgAbABiAA=="), jclcp20x);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), WebUtils.GetNewss(0, 5, 13, StringDecoder.Decode("agBpAGEAbgAuAGoAcABnAA=="), "", "", 0));//信息中心
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), zixun);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABsAGEAZAA="), smetetitle);//这是说明后台添加产品description
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABkAHQA"), sheadadd_rg);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAByAGEAZAA="),stuij); //每个列表页最下面      

                    fileContent = fileContent.Replace(StringDecoder.Decode(""), sfmed);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), zhcp202);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAByAHEAbABiAA=="), supercp201);//首页热销推荐

                    // Second rendering of the Jgchoose items, as in the other branch; it is
                    // rebuilt for every page.
                    string ya=string.Empty;
                    if ((object)category.Jgchoose != null && category.Jgchoose != "")
                     {
                      string[]pppp=category.Jgchoose.Split(',');
                      foreach(string tis in pppp)
                      {
                      ya += StringDecoder.Decode("") + cidd + StringDecoder.Decode("") + tis + StringDecoder.Decode("") + tis + StringDecoder.Decode("");
                      }
                      }
                      
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), ya) ;
                    try
                    {
                        // Overwrites any earlier file with the same name, so running generation
                        // again replaces pages instead of adding to them.
                        swriter = new StreamWriter(path + htmlname, false, defenc);
                        swriter.Write(fileContent);
                    }
                    catch (Exception ex)
                    {
                        System.Web.HttpContext.Current.Response.Write(ex.Message);
                        System.Web.HttpContext.Current.Response.End();
                    }
                    finally
                    {
                        if (swriter != null) swriter.Close();
                        sreader.Close();
                    }


                    // These three resets must happen after the write: xh restarts the page count,
                    // ss empties the product markup and pageLinks clears the numbered links, so
                    // the next page starts clean while cnt, itemNo and gs keep running.
                    xh = 0;
                    ss = "";
                    pageLinks = "";
            }
        
        }
    }
    
  }
  
}
}
