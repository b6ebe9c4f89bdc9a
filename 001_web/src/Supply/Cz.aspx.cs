/*
 * Handles one back-office action per request. It checks the session, maps an operation name from
 * the query string to one of 24 switch cases, and changes a product, category, link, ad, poll,
 * payment or currency record through the shujuc data classes. It then rebuilds the static HTML
 * pages that show that record and redirects or writes a message. Page_Load does the checks and the
 * dispatch. CreateCategoryListPage fills a template file with one category's product grid, filter
 * blocks and side lists, using BindTopSaleProductListt for best-sellers and GetCurrentPosition for
 * the breadcrumb. The category field is shared state that each CreateCategoryListPage call
 * overwrites, and the static operationMap is built by the first request that needs it and reused
 * by all later ones.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;

namespace web.Supply
{
/// <summary>
/// Code-behind whose work all runs in the Load handler wired in OnInit. Apart from form1 it
/// declares no controls, so what a request sees is decided by Page_Load: a written message, a
/// redirect, or, when the operation key is absent, the normal page render.
/// </summary>
public class Cz : System.Web.UI.Page
{
    public string strChallenge;
    public string strUKeyCode;
    public bool uKeyEnabled;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    #region 初始化

    /// <summary>
    /// Supplies the site title, the site-wide meta description and keywords, and the shop-stop flag
    /// and words that CreateCategoryListPage writes into every generated page.
    /// </summary>
    public model.ConfigDetails config = new model.ConfigDetails();
    /// <summary>
    /// Holds the product loaded by operations 10, 11 and 12. Its Protype is checked before the
    /// commend, special or hot flag may change.
    /// </summary>
    model.ProductDetails proEntity = new model.ProductDetails();
    /// <summary>
    /// Replaced at the start of every CreateCategoryListPage call with the category being rendered.
    /// It is then read for the title, meta text, custom fields and price filters. A loop that
    /// regenerates several categories leaves it holding the last one rendered.
    /// </summary>
    public model.CategoryDetails category = new model.CategoryDetails();
    /// <summary>
    /// CreateCategoryListPage declares a local with the same name, so inside that method ds is the
    /// local category data set and this field is untouched.
    /// </summary>
    public DataSet ds = new DataSet();
    /// <summary>
    /// Number of products per generated list page. A row break follows every fourth product, so a
    /// full page is six rows of four. The same value sets the page count: 48 products give 48 / 24
    /// = 2 pages, and 50 products give 50 / 24 + 1 = 3.
    /// </summary>
    int pageSize = 24;  //每页商品数
    System.Collections.ArrayList alcid = new System.Collections.ArrayList();
    /// <summary>
    /// Filled by operation 9 with the ids of the categories the product belongs to. One category
    /// page, and that category's ancestors, is rebuilt for each id.
    /// </summary>
    System.Collections.ArrayList alcid1 = new System.Collections.ArrayList();
    /// <summary>
    /// Maps the trimmed operation name to a switch case number. It is static, so the first request
    /// that reaches the dispatch fills it and every later request and thread shares it. The lookup
    /// uses the default ordinal, case-sensitive string comparer.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, int> operationMap;
    #endregion

    /// <summary>
    /// Wires the Load handler before calling base.OnInit, so Page_Load is attached well before the
    /// page's Load phase runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Subscribes Page_Load to the page's Load event. It is the only handler this class adds.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    #region Load事件
    /// <summary>
    /// Runs the whole request in two stages. First come the session and closed-account checks.
    /// Then, only when the operation key is in the query string, the permission check and the
    /// operation switch run. Every case reads its own query values and parses them with int.Parse,
    /// so a missing key makes Trim throw and a non-numeric value makes the parse throw, aborting
    /// the request.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // With no session value under this key, a message is written and the response ends.
        // Everything after this point, including the ownership test, parses that session value as
        // the caller's integer id.
        if (Session[StringDecoder.Decode("VQBzAGUAcgBJAEQA")] == null)
        {
            Response.Write(StringDecoder.Decode(""));
            // In ASP.NET, Response.End ends the request by aborting the thread. The return
            // statement stops the method in case execution continues.
            Response.End();
            return;
        }
        else
        {
            // The session id is parsed as an integer and passed to GetCloseByID. A result of
            // exactly 1 stops the request with a message, and any other result lets it go on. A
            // non-numeric session value makes int.Parse throw here, before any permission test.
            shujuc.supply Forsale = new shujuc.supply();
            if (Forsale.GetCloseByID(int.Parse(Session[StringDecoder.Decode("VQBzAGUAcgBJAEQA")].ToString())) == 1)
            {
                Response.Write(StringDecoder.Decode(""));
                Response.End();
                return;
            }
        }

        #region 权限管理

        // Dispatch only happens when the operation key is present. Otherwise the method ends with
        // no side effects.
        if (Request.QueryString[StringDecoder.Decode("")] != null)
        {
            #region 初始化本页接受值
            //配置参数
            shujuc.ConfigDB configdb = new shujuc.ConfigDB();
            //商品
            shujuc.ProductDB productDB = new shujuc.ProductDB();
            //文章分类
            shujuc.ArticleCategoryDB arcdb = new shujuc.ArticleCategoryDB();
            //友情连接
            shujuc.LinkDB linkDB = new shujuc.LinkDB();
            //广告
            shujuc.ADDB adDB = new shujuc.ADDB();
            //投票
            shujuc.PollDB pollDB = new shujuc.PollDB();
            //前台导航
            shujuc.catedb catedb = new shujuc.catedb();

            // Create's methods regenerate static pages. Each case below calls the ones that match
            // the records it changes, and ancestor pages are walked through ParentPath where a
            // category's visibility changes.
            Create createstaticpage = new Create();
            shujuc.CategoryDB categorydb2 = new shujuc.CategoryDB();

            // Locals are declared at method scope because all switch sections share one scope.
            // Several cases reuse i, strs, ds1 and the loop counters, and none relies on a value
            // left by another case.
            int id;
            int i;
            string[] strs;
            DataSet ds1;
            int vi;
            DataSet cateDs;
            string[] stre;
            // jy and m start at 1 but are assigned again before use, jy in operation 10 and m in
            // operation 11.
            int ei, jy = 1, m = 1, ic, ii, cs, ct;
            shujuc.PaymentDB payment;
            int Id, newStatus;

            // Read from the same key the enclosing test checked, so a value is present. Leading
            // and trailing spaces are removed before the dictionary lookup, but case is not
            // folded, so a differently cased name matches nothing.
            string operationType = Request.QueryString[StringDecoder.Decode("")].Trim();
            if (operationType != null)
            {
                // The dictionary is filled in a local variable and stored in the static field only
                // once complete. A concurrent request therefore sees either null, and builds its
                // own copy, or the full map. Two simultaneous first requests may both build one,
                // and the later assignment simply wins.
                if (operationMap == null)
                {
                    // Capacity 24 matches the entries added below. They are numbered 0 to 23 in
                    // step with the case labels of the switch.
                    var map = new System.Collections.Generic.Dictionary<string, int>(24);
                    map.Add(StringDecoder.Decode(""), 0);
                    map.Add(StringDecoder.Decode(""), 1);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUASQBuAE4AYQB2AA=="), 2);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUASQBuAEIAYQByAA=="), 3);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUASQBuAEIAYQByAHIA"), 4);
                    map.Add(StringDecoder.Decode(""), 5);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAQwBhAHQAQQBjAHQAaQB2AGUA"), 6);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAQwBhAHQAUwBvAHIAdAA="), 7);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUAByAG8AZAB1AGMAdABTAHQAYQB0AHUAcwA="), 8);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUAByAG8AZAB1AGMAdABJAHMARgBvAHIAUwBhAGwAZQA="), 9);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUABDAG8AbQBtAGUAbgBkAA=="), 10);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUABTAHAAZQBjAGkAYQBsAA=="), 11);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUABIAG8AdAA="), 12);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUABWAGkAcgB0AHUAYQBsAA=="), 13);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUABhAHkAbQBlAG4AdABTAHQAYQB0AHUAcwA="), 14);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUASABlAGwAcABTAG8AcgB0AA=="), 15);
                    map.Add(StringDecoder.Decode(""), 16);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUATABpAG4AawBTAG8AcgB0AA=="), 17);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUATABpAG4AawBJAG4ATgBhAHYA"), 18);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUATABpAG4AawBIAG8AbQBlAA=="), 19);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAQQBEAEkAbgBOAGEAdgA="), 20);
                    map.Add(StringDecoder.Decode(""), 21);
                    map.Add(StringDecoder.Decode("QwBoAGEAbgBnAGUAUABvAGwAbABpAG4ASQBuAGQAZQB4AA=="), 22);
                    map.Add(StringDecoder.Decode(""), 23);
                    operationMap = map;
                }

                int operation;
                // A name that is not in the map skips the permission check and the switch
                // entirely, so the request ends without any change or output from this handler.
                if (operationMap.TryGetValue(operationType, out operation))
                {
                    // A supplier changes only its own products (operations 8 to 13); every other operation is an administrator's.
                    if ((WebUtils.CurrentUser == null || new shujuc.AdminDB().GetAdminDetailsFromMemberID(WebUtils.CurrentUser.MemberID) == null)
                        && (operation < 8 || operation > 13 || new shujuc.ProductDB().GetProductDetails(int.Parse(Request.QueryString[StringDecoder.Decode(operation < 10 ? "cABpAGQA" : "UABJAEQA")].Trim()))?.Sjid != int.Parse(Session[StringDecoder.Decode("VQBzAGUAcgBJAEQA")].ToString())))
                    {
                        // Reached when the caller is not a logged-in member with admin details and
                        // is also not the owner of the product for operations 8 to 13. Ownership
                        // means the product's Sjid equals the session id. A missing product yields
                        // null through ?., and null never equals an int, so it is refused too.
                        // Operations 8 and 9 read the product id from one query key and 10 to 13
                        // from another, the same keys those cases use. For admins the product
                        // lookup is skipped by short-circuit evaluation.
                        Response.Write(WebUtils.ShowMsg(StringDecoder.Decode("")));
                        Response.End();
                        return;
                    }
                    // Most cases follow the same pattern: change one stored value, regenerate the
                    // static pages that display it, and redirect back to the list page the request
                    // came from. Redirect targets and query keys differ per case.
                    switch (operation)
                    {
                        #region 删除属性
                        case 0:
                            // The item id is trimmed and parsed before the delete. The redirect
                            // passes the product id back to the custom-field page as the raw query
                            // text, untrimmed and unencoded.
                            id = int.Parse(Request.QueryString[StringDecoder.Decode("SQB0AGUAbQBJAEQA")].Trim());
                            productDB.DeleteCustomFieldItem(id);
                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABDAHUAcwB0AG8AbQBGAGkAZQBsAGQALgBhAHMAcAB4AD8AcAByAG8AZAB1AGMAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("cABpAGQA")]);
                            break;
                        #endregion
                        #region 设置默认货币
                        case 1:
                            // The currency id is trimmed and parsed, SetDefaultCurrency stores it,
                            // and the browser returns to the currency management list.
                            new shujuc.CurrencyDB().SetDefaultCurrency(int.Parse(Request.QueryString[StringDecoder.Decode("QwBJAEQA")].Trim()));
                            Response.Redirect(StringDecoder.Decode("QwB1AHIAcgBlAG4AYwB5AC4AYQBzAHAAeAA/AEEAYwB0AGkAbwBuAD0ATQBhAG4AYQBnAGUA"));
                            break;
                        #endregion
                        #region 已上导航
                        case 2:
                            // The bool argument is Status != a fixed string, using an ordinal,
                            // case-sensitive comparison. Exactly one Status text yields false, and
                            // every other text, including a different casing of it, yields true.
                            catedb.ChangeInNavStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() != StringDecoder.Decode("VAByAHUAZQA="));
                            createstaticpage.Createf();

                            // Declared inside this section but assigned and used again in
                            // operations 5, 6 and 9. Switch sections share one scope in C#, so the
                            // later cases may use it as long as they assign it first.
                            string Path;
                            // ParentPath is a comma-separated list of category ids. The loop
                            // starts at index 1, skipping the first element, and rebuilds a page
                            // for each remaining ancestor in order. For a ParentPath of 1,3,9 it
                            // handles 3 and then 9.
                            Path = categorydb2.GetCategoryDetails(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim())).ParentPath;
                            strs = Path.Split(new char[] { ',' });
                            for (i = 1; i < strs.Length; i++)
                            {
                                // Each element goes through Convert.ToInt32, so an empty element,
                                // as from a doubled or trailing comma, throws FormatException.
                                // Rows[0] assumes the category row exists, and a missing one
                                // throws.
                                ds1 = categorydb2.GetCategoryss(System.Convert.ToInt32(strs[i].ToString()));
                                // The row's parent column, as text, is compared with a fixed
                                // value. A match rebuilds that category with createcd and any
                                // other value with CreateCategoryListPage. The same test recurs in
                                // operations 5, 6 and 9.
                                if (ds1.Tables[0].Rows[0][StringDecoder.Decode("UABhAHIAZQBuAHQASQBEAA==")].ToString() == StringDecoder.Decode("MAA="))
                                {
                                    createstaticpage.createcd(strs[i].ToString());
                                }
                                else
                                {
                                    CreateCategoryListPage(strs[i].ToString());
                                }
                            }
                            Response.Redirect(StringDecoder.Decode("QwBhAHQAZQBMAGkAcwB0AC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        #region 设置导条
                        case 3:
                            // After the bar flag changes, Createe and the category's own createcd
                            // page are rebuilt. Ancestors are not revisited here, unlike in
                            // operation 2.
                            catedb.ChangeInBarStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() != StringDecoder.Decode("VAByAHUAZQA="));
                            createstaticpage.Createe();
                            createstaticpage.createcd(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].ToString().Trim());
                            Response.Redirect(StringDecoder.Decode("QwBhAHQAZQBMAGkAcwB0AC4AYQBzAHAAeAA="));

                            break;
                        #endregion
                        #region 设导底导
                        case 4:
                            // Same bar-status call as operation 3, but Status is compared with a
                            // different fixed string and the redirect goes to a different list
                            // page.
                            catedb.ChangeInBarStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() != StringDecoder.Decode("MQA="));
                            createstaticpage.Createe();
                            createstaticpage.createcd(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].ToString().Trim());
                            Response.Redirect(StringDecoder.Decode("YwBkAC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        #region 设置显示
                        case 5:
                            // The category's own list page is rebuilt first, then the three shared
                            // pages, then each ancestor from ParentPath.
                            catedb.ChangeIsShowStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() != StringDecoder.Decode("VAByAHUAZQA="));
                            CreateCategoryListPage(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim());
                            createstaticpage.Createe();
                            createstaticpage.Createf();
                            createstaticpage.createdlist();
                            Path = categorydb2.GetCategoryDetails(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim())).ParentPath;
                            strs = Path.Split(new char[] { ',' });
                            for (i = 1; i < strs.Length; i++)
                            {
                                // Each ancestor gets a CreateCategoryListPage call before the
                                // parent test. An ancestor that fails the test is rendered a
                                // second time by the else branch, and one that passes is rendered
                                // by both CreateCategoryListPage and createcd.
                                CreateCategoryListPage(strs[i].ToString());
                                ds1 = categorydb2.GetCategoryss(System.Convert.ToInt32(strs[i].ToString()));
                                if (ds1.Tables[0].Rows[0][StringDecoder.Decode("UABhAHIAZQBuAHQASQBEAA==")].ToString() == StringDecoder.Decode("MAA="))
                                {
                                    createstaticpage.createcd(strs[i].ToString());
                                }
                                else
                                {
                                    CreateCategoryListPage(strs[i].ToString());
                                }
                            }
                            Response.Redirect(StringDecoder.Decode("QwBhAHQAZQBMAGkAcwB0AC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        #region 是前台页头所导航的分类
                        case 6:
                            // Same page rebuilding as operation 5, except that each ancestor gets
                            // only the page chosen by the parent test.
                            catedb.ChangeActiveStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() != StringDecoder.Decode("VAByAHUAZQA="));
                            CreateCategoryListPage(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim());
                            createstaticpage.Createe();
                            createstaticpage.Createf();
                            createstaticpage.createdlist();
                            Path = categorydb2.GetCategoryDetails(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim())).ParentPath;
                            strs = Path.Split(new char[] { ',' });
                            for (i = 1; i < strs.Length; i++)
                            {
                                ds1 = categorydb2.GetCategoryss(System.Convert.ToInt32(strs[i].ToString()));
                                if (ds1.Tables[0].Rows[0][StringDecoder.Decode("UABhAHIAZQBuAHQASQBEAA==")].ToString() == StringDecoder.Decode("MAA="))
                                {
                                    createstaticpage.createcd(strs[i].ToString());
                                }
                                else
                                {

                                    CreateCategoryListPage(strs[i].ToString());
                                }
                            }
                            Response.Redirect(StringDecoder.Decode("QwBhAHQAZQBMAGkAcwB0AC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        //上移分类
                        #region 分类数字排序
                        case 7:
                            // The category id and the trimmed Type text go to ChangeCatSort
                            // unchanged. How Type moves the category is decided there.
                            catedb.ChangeCatSort(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("VAB5AHAAZQA=")].Trim());
                            Response.Redirect(StringDecoder.Decode("QwBhAHQAZQBMAGkAcwB0AC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        #region 设置商品上下架
                        case 8:
                            // Status is inverted: 0 gives 1, and any other number gives 0, so 1, 2
                            // and -1 all give 0. A non-numeric Status throws before anything is
                            // stored.
                            cs = int.Parse(Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim()) != 0 ? 0 : 1;
                            productDB.ChangeProductStatus(int.Parse(Request.QueryString[StringDecoder.Decode("cABpAGQA")].Trim()), cs);
                            // The redirect rebuilds the product list URL by appending the incoming
                            // query values between fixed fragments, so the user returns to the
                            // same listing state. The values are appended without encoding. An
                            // absent key concatenates as null, which adds nothing to the string.
                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AC4AYQBzAHAAeAA/AHMAcABkAD0A") + Request.QueryString[StringDecoder.Decode("cwBwAGQA")] + StringDecoder.Decode("JgBrAGUAeQB3AG8AcgBkAD0A") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("JgBDAGEAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwB0AGEAdAA=")] + StringDecoder.Decode("JgBsAGUAaQA9AA==") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwBsAGUAaQA=")]);
                            break;
                        #endregion
                        #region 设置商品是否促销
                        case 9:
                            // The sale flag is inverted the same way as the status in operation 8:
                            // 0 gives 1, anything else gives 0.
                            ct = int.Parse(Request.QueryString[StringDecoder.Decode("SQBzAEYAbwByAFMAYQBsAGUA")].Trim()) != 0 ? 0 : 1;
                            productDB.ChangeProductIsForSale(int.Parse(Request.QueryString[StringDecoder.Decode("cABpAGQA")].Trim()), ct);
                            // The sale state appears on several shared pages, so these five
                            // generators run before any category page.
                            createstaticpage.createdlist();
                            createstaticpage.createnewpro();
                            createstaticpage.createotherpro();
                            createstaticpage.createpopularpro();
                            createstaticpage.createrecompro();
                            // getcateid returns every category the product belongs to. For each
                            // one, its own page is rebuilt, then every ancestor from its
                            // ParentPath. An ancestor shared by several of those categories is
                            // therefore regenerated once for each.
                            alcid1 = new shujuc.ProductDB().getcateid(int.Parse(Request.QueryString[StringDecoder.Decode("cABpAGQA")].Trim()));
                            for (vi = 0; vi < alcid1.Count; vi++)
                            {
                                cateDs = new shujuc.CategoryDB().GetCategoryss(System.Convert.ToInt32(alcid1[vi].ToString()));
                                if (cateDs.Tables[0].Rows[0][StringDecoder.Decode("UABhAHIAZQBuAHQASQBEAA==")].ToString() == StringDecoder.Decode("MAA="))
                                {
                                    createstaticpage.createcd(alcid1[vi].ToString());
                                }
                                else
                                {
                                    CreateCategoryListPage(alcid1[vi].ToString());
                                }
                                // ParentPath comes from categorydb2, while the parent tests use
                                // fresh CategoryDB instances. Both read the same category id.
                                Path = categorydb2.GetCategoryDetails(System.Convert.ToInt32(alcid1[vi])).ParentPath;
                                stre = Path.Split(new char[] { ',' });
                                for (ei = 1; ei < stre.Length; ei++)
                                {
                                    ds1 = new shujuc.CategoryDB().GetCategoryss(System.Convert.ToInt32(stre[ei].ToString()));
                                    if (ds1.Tables[0].Rows[0][StringDecoder.Decode("UABhAHIAZQBuAHQASQBEAA==")].ToString() == StringDecoder.Decode("MAA="))
                                    {
                                        createstaticpage.createcd(stre[ei].ToString());
                                    }
                                    else
                                    {
                                        CreateCategoryListPage(stre[ei].ToString());
                                    }
                                }
                            }

                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AC4AYQBzAHAAeAA/AHMAcABkAD0A") + Request.QueryString[StringDecoder.Decode("cwBwAGQA")] + StringDecoder.Decode("JgBrAGUAeQB3AG8AcgBkAD0A") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("JgBDAGEAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwB0AGEAdAA=")] + StringDecoder.Decode("JgBsAGUAaQA9AA==") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwBsAGUAaQA=")]);
                            break;
                        #endregion
                        #region 设置商品为推荐
                        case 10:
                            // The product is loaded from the PID key and must have a Protype equal
                            // to a fixed value. For any other product a message is written and
                            // break leaves the switch, so nothing is stored and no redirect
                            // follows. A missing product makes the Protype access throw.
                            proEntity = new shujuc.ProductDB().GetProductDetails(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()));
                            if (proEntity.Protype != StringDecoder.Decode("MQA="))
                            {
                                Response.Write(WebUtils.ShowMsg(StringDecoder.Decode("")));
                                break;
                            }
                            // The flag text is lower-cased and compared with a fixed string, so
                            // its casing does not matter. Any other text, including empty, sets 0.
                            jy = Request.QueryString[StringDecoder.Decode("SQBzAEMAbwBtAG0AZQBuAGQA")].Trim().ToLower() == StringDecoder.Decode("dAByAHUAZQA=") ? 1 : 0;
                            productDB.ChangeProductCommend(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()), jy);
                            // Only the page built by createrecompro depends on this flag, so it is
                            // the only one regenerated.
                            createstaticpage.createrecompro();
                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AC4AYQBzAHAAeAA/AHMAcABkAD0A") + Request.QueryString[StringDecoder.Decode("cwBwAGQA")] + StringDecoder.Decode("JgBrAGUAeQB3AG8AcgBkAD0A") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("JgBDAGEAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwB0AGEAdAA=")] + StringDecoder.Decode("JgBsAGUAaQA9AA==") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwBsAGUAaQA=")]);
                            break;
                        #endregion
                        #region 设置商品为特推
                        case 11:
                            // Same Protype guard as operation 10. The flag comes from another key,
                            // is stored with ChangeProductSpecial, and only createotherpro is
                            // rerun.
                            proEntity = new shujuc.ProductDB().GetProductDetails(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()));
                            if (proEntity.Protype != StringDecoder.Decode("MQA="))
                            {
                                Response.Write(WebUtils.ShowMsg(StringDecoder.Decode("")));
                                break;
                            }
                            m = Request.QueryString[StringDecoder.Decode("")].Trim().ToLower() == StringDecoder.Decode("dAByAHUAZQA=") ? 1 : 0;
                            productDB.ChangeProductSpecial(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()), m);
                            createstaticpage.createotherpro();
                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AC4AYQBzAHAAeAA/AHMAcABkAD0A") + Request.QueryString[StringDecoder.Decode("cwBwAGQA")] + StringDecoder.Decode("JgBrAGUAeQB3AG8AcgBkAD0A") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("JgBDAGEAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwB0AGEAdAA=")] + StringDecoder.Decode("JgBsAGUAaQA9AA==") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwBsAGUAaQA=")]);
                            break;
                        #endregion
                        #region 设置商品为热卖
                        case 12:     //设置商品为热卖
                            // Same Protype guard again. The IsHot text, lower-cased, sets 1 or 0,
                            // ChangeProductHot stores it, and createpopularpro is rerun.
                            proEntity = new shujuc.ProductDB().GetProductDetails(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()));
                            if (proEntity.Protype != StringDecoder.Decode("MQA="))
                            {
                                Response.Write(WebUtils.ShowMsg(StringDecoder.Decode("")));
                                break;
                            }
                            ic = Request.QueryString[StringDecoder.Decode("SQBzAEgAbwB0AA==")].Trim().ToLower() == StringDecoder.Decode("dAByAHUAZQA=") ? 1 : 0;
                            productDB.ChangeProductHot(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()), ic);
                            createstaticpage.createpopularpro();
                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AC4AYQBzAHAAeAA/AHMAcABkAD0A") + Request.QueryString[StringDecoder.Decode("cwBwAGQA")] + StringDecoder.Decode("JgBrAGUAeQB3AG8AcgBkAD0A") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("JgBDAGEAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwB0AGEAdAA=")] + StringDecoder.Decode("JgBsAGUAaQA9AA==") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwBsAGUAaQA=")]);
                            break;
                        #endregion
                        #region 设置商品为虚拟
                        case 13:
                            // Unlike operations 10 to 12, there is no Protype check and no static
                            // page is rebuilt. The lower-cased flag is stored directly.
                            ii = Request.QueryString[StringDecoder.Decode("")].Trim().ToLower() == StringDecoder.Decode("dAByAHUAZQA=") ? 1 : 0;
                            productDB.ChangeProductVirtual(int.Parse(Request.QueryString[StringDecoder.Decode("UABJAEQA")].Trim()), ii);
                            Response.Redirect(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AC4AYQBzAHAAeAA/AHMAcABkAD0A") + Request.QueryString[StringDecoder.Decode("cwBwAGQA")] + StringDecoder.Decode("JgBrAGUAeQB3AG8AcgBkAD0A") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("JgBDAGEAdABJAEQAPQA=") + Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwB0AGEAdAA=")] + StringDecoder.Decode("JgBsAGUAaQA9AA==") + Request.QueryString[StringDecoder.Decode("")] + StringDecoder.Decode("") + Request.QueryString[StringDecoder.Decode("cwBsAGUAaQA=")]);
                            break;
                        #endregion
                        #region 设置生效或失效支付方式
                        case 14:
                            payment = new shujuc.PaymentDB();
                            // The payment id and Status are read from their keys. Status equal to
                            // a fixed string gives 0 and any other text gives 1, the same mapping
                            // used by operations 16 and 18 to 22.
                            Id = int.Parse(Request.QueryString[StringDecoder.Decode("")].Trim());
                            newStatus = Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1;
                            payment.ChangePaymentStatus(Id, newStatus);
                            Response.Redirect(StringDecoder.Decode(""));
                            break;
                        #endregion
                        #region 交易帮助
                        case 15:   //上移分类
                            // Article-category ordering: the CategoryID and trimmed Type text go
                            // to ChangeSort, and the browser returns to the help-category list.
                            arcdb.ChangeSort(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].Trim()), Request.QueryString[StringDecoder.Decode("VAB5AHAAZQA=")].Trim());
                            Response.Redirect(StringDecoder.Decode("SABlAGwAcABDAGEAdABlAC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        #region 交易帮助生效设置 交易帮助首页帮助类别合作伙伴买家卖家特别说明
                        case 16:
                            // Status maps to 0 or 1 as in operation 14 and is stored with
                            // ArticleCategoryDB.ChangeInNavStatus. No static page is regenerated
                            // for it.
                            arcdb.ChangeInNavStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QwBhAHQASQBEAA==")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1);
                            Response.Redirect(StringDecoder.Decode("SABlAGwAcABDAGEAdABlAC4AYQBzAHAAeAA="));
                            break;
                        #endregion
                        #region 友情连接上移
                        case 17:
                            //上移分类
                            linkDB.ChangeSort(int.Parse(Request.QueryString[StringDecoder.Decode("TABpAG4AawBJAEQA")].Trim()), Request.QueryString[StringDecoder.Decode("VAB5AHAAZQA=")].Trim());
                            // Link ordering changes no static page here. The redirect appends a
                            // query value unencoded to return to the same link list.
                            Response.Redirect(StringDecoder.Decode("TABpAG4AawBzAC4AYQBzAHAAeAA/AHQAeQBwAGUAPQA=") + Request.QueryString[StringDecoder.Decode("")]);
                            break;
                        #endregion
                        #region 友情连接EBS侧栏开关
                        case 18:
                            // Status maps to 0 or 1 as in operation 14. createdef is rerun because
                            // that page shows links, and operation 19 does the same for its flag.
                            linkDB.ChangeInNavStatus(int.Parse(Request.QueryString[StringDecoder.Decode("TABpAG4AawBJAEQA")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1);
                            createstaticpage.createdef();
                            Response.Redirect(StringDecoder.Decode("TABpAG4AawBzAC4AYQBzAHAAeAA/AHQAeQBwAGUAPQA=") + Request.QueryString[StringDecoder.Decode("")]);
                            break;
                        #endregion
                        #region 友情连接主页面开关
                        case 19:
                            // Second link flag, stored with ChangeInNavHome, with the same Status
                            // mapping and the same createdef rebuild and redirect as operation 18.
                            linkDB.ChangeInNavHome(int.Parse(Request.QueryString[StringDecoder.Decode("TABpAG4AawBJAEQA")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1);
                            createstaticpage.createdef();
                            Response.Redirect(StringDecoder.Decode("TABpAG4AawBzAC4AYQBzAHAAeAA/AHQAeQBwAGUAPQA=") + Request.QueryString[StringDecoder.Decode("")]);
                            break;
                        #endregion
                        #region 广告EBS侧栏开关
                        case 20:
                            // The ad's flag is stored first. The ADID value then decides which
                            // single static page, if any, is regenerated.
                            adDB.ChangeInNavStatus(int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1);
                            // ADID values come in pairs that share one page: 23 and 24
                            // createdlist, 25 and 26 createrecompro, 27 and 28 createnewpro, 29
                            // and 30 createotherpro, 31 and 32 createpopularpro, 33 and 34
                            // createnewindex, 36 and 37 createpp. The id is parsed again in every
                            // comparison, so each test repeats the same parse.
                            if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 23 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 24)     //代表是侧栏页面
                            {
                                createstaticpage.createdlist();
                            }
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 25 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 26)  //待表是推纪商品页
                            {
                                createstaticpage.createrecompro();
                            }
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 27 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 28)  //代表是新品页面
                            {
                                createstaticpage.createnewpro();
                            }
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 29 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 30)  //待表是特价商品
                            {
                                createstaticpage.createotherpro();
                            }
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 31 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 32)  //待表是热卖商品页面
                            {
                                createstaticpage.createpopularpro();
                            }
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 33 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 34) //待表是主页面显示字母索引
                            {
                                createstaticpage.createnewindex();
                            }
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 36 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 37) //代表是首页直接付款
                            {
                                createstaticpage.createpp();
                            }
                            //广告顶部条幅 广告对联 广告换图（左1） 广告换图（左2） 广告文字滚退 广告右上角 弹出式广告 广告漂浮兔子 广告漂浮熊猫
                            else if (int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 38 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 39 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 40 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 41 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 42 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 43 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 44 || int.Parse(Request.QueryString[StringDecoder.Decode("QQBEAEkARAA=")].Trim()) == 45)
                            {
                            }
                            else
                            {
                                // Ids 38 to 45 rebuild nothing. Every id outside the listed ranges
                                // comes here and reruns createdef and Createe. For ADID 35, which
                                // sits between two pairs, no range matches, so it takes this
                                // branch.
                                createstaticpage.createdef();
                                createstaticpage.Createe();
                            }

                            // A type value equal to a fixed string writes text into the response
                            // instead of redirecting. The type key must be present, because Trim
                            // is called on it directly.
                            if (Request.QueryString[StringDecoder.Decode("dAB5AHAAZQA=")].Trim().ToString() == StringDecoder.Decode("MQA="))
                                System.Web.HttpContext.Current.Response.Write(StringDecoder.Decode(""));
                            else
                                Response.Redirect(StringDecoder.Decode(""));
                            break;
                        #endregion
                        #region 设置投票多选或单选
                        case 21:
                            // The poll id is parsed without Trim. int.Parse accepts leading and
                            // trailing white space by default, so a padded number still parses.
                            // The Status mapping matches operation 14.
                            pollDB.UpdatePollMultiple(int.Parse(Request.QueryString[StringDecoder.Decode("")]), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1);
                            Response.Redirect(StringDecoder.Decode(""));
                            break;
                        #endregion
                        #region 设置投票在首页显示
                        case 22:
                            // Same poll id handling as operation 21. The 0 or 1 value is stored
                            // with UpdatePollinIndex, followed by a redirect.
                            pollDB.UpdatePollinIndex(int.Parse(Request.QueryString[StringDecoder.Decode("")]), Request.QueryString[StringDecoder.Decode("UwB0AGEAdAB1AHMA")].Trim() == StringDecoder.Decode("MQA=") ? 0 : 1);
                            Response.Redirect(StringDecoder.Decode(""));
                            break;
                        #endregion
                        // Writes a message and a script-based redirect into the response body
                        // instead of calling Response.Redirect, so the browser receives both in
                        // one response.
                        case 23:
                            Response.Write(WebUtils.ShowMsg(StringDecoder.Decode("")));
                            Response.Write(WebUtils.Redirect(StringDecoder.Decode("")));
                            break;
                        default:
                            break;
                    }
                }

            }
            #endregion
        }

        #endregion
    }
    #endregion
    #region 生成商品分类列表静态页
    /// <summary>
    /// Writes the static list files for one category from a template. With no products it writes
    /// one file; otherwise it writes one file per group of pageSize products, each with its own
    /// pager. Every file carries the same side blocks, which are recomputed for each page. The
    /// shared category field is replaced here before anything reads it. A failure reading the
    /// template or writing a file writes the exception message and ends the response.
    /// </summary>
    private void CreateCategoryListPage(string categoryId)
    {
        string cpage = string.Empty;
        string ca = string.Empty;
        // categoryId must be numeric. Callers pass ParentPath elements, category ids from
        // getcateid, or trimmed query values.
        int cid = Convert.ToInt32(categoryId);
        // ds is a local that hides the page's ds field. Row 0 of its first table supplies extra
        // markup columns and the category name, so the category must exist.
        DataSet ds = new shujuc.CategoryDB().GetCategoryss(cid);
        category = new shujuc.CategoryDB().GetCategoryDetails(cid);
        // Products listed for this category. Their count chooses between the single empty-category
        // file and the paged output, and it serves as the divisor for the end-of-list test.
        DataTable dt = new shujuc.ProductDB().GetCategoryProductsTable(cid);
        int count = dt.Rows.Count;
        string result = string.Empty;
        // m is the 1-based position of the current product across all pages. It drives the
        // four-per-row breaks and the end-of-list markup, and it is never reset between pages.
        int m = 1;
        string joint, pro, com, make;
        if (count == 0)
        {
            // No products: result and ca get fixed values, and a single file is written with the
            // same side blocks a paged file gets.
            result = StringDecoder.Decode("");
            ca = "";
            // The output folder and the template path each come from an appSettings key under the
            // application root, resolved with Server.MapPath on every call.
            string outputDir = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==")) + ConfigurationManager.AppSettings[StringDecoder.Decode("cAByAG8AbAA=")] + StringDecoder.Decode("LwA=");
            // The same named encoding is used to read the template and write the result, so text
            // taken from the database is converted to that code page. Characters it cannot
            // represent are replaced by the encoder's fallback.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(StringDecoder.Decode("ZwBiADIAMwAxADIA"));
            string templatePath = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==") + ConfigurationManager.AppSettings[StringDecoder.Decode("dABlAG0AcAA=")] + StringDecoder.Decode(""));
            System.IO.StreamReader objSReader = null;
            System.IO.StreamWriter objSWriter = null;
            string fileContent = string.Empty;
            try
            {
                // The whole template is read into memory and the reader closed immediately. The
                // extra Close in the finally block runs on an already closed StreamReader, which
                // is allowed.
                objSReader = new System.IO.StreamReader(templatePath, encoding);
                fileContent = objSReader.ReadToEnd();
                objSReader.Close();
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
                Response.End();
                objSReader.Close();
            }

            // The file name is the category id between two fixed strings. This branch writes
            // exactly one file per call.
            string toFilePath = StringDecoder.Decode("") + cid + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA=");
            string jscda = string.Empty;
            // cid > 0 guards the reads of row 0 for the extra markup columns. For zero or a
            // negative id, these strings stay empty.
            if (cid > 0)
            {
                jscda = ds.Tables[0].Rows[0][StringDecoder.Decode("")].ToString();
            }
            string logojs = string.Empty;
            if (cid > 0)
            {
                
                // The != null test compares with DBNull rather than null, so it holds for every
                // row. The empty-string test is what skips a missing value, because
                // DBNull.ToString() returns an empty string.
                if (ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")] != null && ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString() != "")
                {
                    try
                    {
                        // joint is the column text with one character replaced by another and one
                        // fragment expanded. com is then derived from joint for the second branch
                        // of the script text below.
                        joint = ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString().Replace(StringDecoder.Decode("IgA="),   StringDecoder.Decode("JwA=")).Replace(StringDecoder.Decode("cwByAGMA"), StringDecoder.Decode("IABiAG8AcgBkAGUAcgA9ADAAIABzAHIAYwA="));
                        pro = string.Empty;
                        // There are two parsing paths, depending on whether joint contains a given
                        // substring. Without it, com is joint split at its first '.' and rebuilt,
                        // and the sixth '=' piece is kept. With it, the seventh '=' piece is split
                        // at '.' and rebuilt into pro, and com is derived from pro. A split with
                        // too few pieces throws IndexOutOfRangeException, which the catch handles.
                        if (joint.IndexOf(StringDecoder.Decode("aAByAGUAZgA=")) == -1)
                        {
                            com = joint.Split('.')[0] + StringDecoder.Decode("XwB4AC4A") + joint.Split('.')[1];
                            com = StringDecoder.Decode("PABwAD4APABpAG0AZwAgAGIAbwByAGQAZQByAD0AMAAgACAAcwByAGMAPQA=") + com.Split('=')[5];
                        }
                        else
                        {
                            make = joint.Split('=')[6].Split('.')[0] + StringDecoder.Decode("XwB4AC4A") + joint.Split('=')[6].Split('.')[1];
                            pro = joint.Split('=')[0] + StringDecoder.Decode("PQA=") + joint.Split('=')[1] + StringDecoder.Decode("PQAgACAAYgBvAHIAZABlAHIAPQAwACAAIABzAHIAYwA9AA==") + make;
                            com = pro.Replace(StringDecoder.Decode(""), "");
                        }
                        // logojs is assembled from fixed fragments, with joint inserted in one
                        // place and com in another. It replaces its own placeholder in the
                        // template.
                        logojs = logojs + StringDecoder.Decode("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                        logojs = logojs + StringDecoder.Decode("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                        logojs = logojs + StringDecoder.Decode("ewA=");
                        logojs = logojs + StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + joint + StringDecoder.Decode("IgApADsA");
                        logojs = logojs + StringDecoder.Decode("CQB9AA==");
                        logojs = logojs + StringDecoder.Decode("");
                        logojs = logojs + StringDecoder.Decode("CQB7AA==");
                        logojs = logojs + StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + com + StringDecoder.Decode("IgApADsA");
                        logojs = logojs + StringDecoder.Decode("CQB9AA==");
                        logojs = logojs + StringDecoder.Decode("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
                    }
                    catch
                    {
                        // Fallback when parsing fails: the unmodified column text becomes logojs.
                        // Nothing has been appended to logojs before any throwing statement, so it
                        // holds only this text.
                        logojs = logojs + ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
                    }
                }
            }

            string bakjs = string.Empty;
            if (cid > 0)
            {
                // bakjs takes another row-0 column verbatim for its own placeholder.
                bakjs = ds.Tables[0].Rows[0][StringDecoder.Decode("YgBqAA==")].ToString();
            }
            //获取本品类的所有子品类
            DataTable categorydt = new shujuc.CategoryDB().GetSubCategoriess(System.Convert.ToInt32(cid));
            //判断是否有子品类
            string advSearch = string.Empty;
            // The sub-category count is compared, as text, with a fixed value. A match gives fixed
            // cpage and advSearch text. Otherwise a block linking each sub-category is built, and
            // cpage keeps its empty starting value.
            if (categorydt.Rows.Count.ToString() == StringDecoder.Decode("MAA="))
            {
                cpage = StringDecoder.Decode("");
                advSearch = advSearch + StringDecoder.Decode("");
            }
            else
            {
                #region 有子品类
                advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ADsAIgA+ADwAdAByAD4A");
                advSearch = advSearch + StringDecoder.Decode("");
                advSearch = advSearch + StringDecoder.Decode("");
                for (int i = 0; i < categorydt.Rows.Count; i++)
                {

                    // Each sub-category link uses its CategoryID in the target file name. A flag
                    // column equal to a fixed value wraps the name in an extra pair of tags,
                    // another column's value goes into the opening font tag, and
                    // WebUtils.ProductNum supplies the count shown after the name.
                    advSearch = advSearch + StringDecoder.Decode("") + categorydt.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                    if (categorydt.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                    {
                        advSearch = advSearch + StringDecoder.Decode("PABiAD4A");
                    }
                    advSearch = advSearch + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + categorydt.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + categorydt.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");
                    if (categorydt.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                    {
                        advSearch = advSearch + StringDecoder.Decode("PAAvAGIAPgA=");
                    }
                    advSearch = advSearch + StringDecoder.Decode("PAAvAGEAPgAoAA==") + WebUtils.ProductNum(categorydt.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
                }
                advSearch = advSearch + StringDecoder.Decode("");
                #endregion
            }

            #region 绑定高级筛选
            // Custom-field filters: CustomField holds field ids separated by '|'. Each id is
            // loaded, and only fields whose AddToAdvSearch is set contribute a block. An empty
            // piece, as in 3||5 or a trailing '|', makes Convert.ToInt32 throw.
            if (category.CustomField != null && category.CustomField != "")
            {
                string[] arrayOfFiledId = category.CustomField.Split('|');
                foreach (string filedid in arrayOfFiledId)
                {
                    model.ProductFieldDetails fieldmodel = new shujuc.ProductFieldDB().GetProductFieldDetails(System.Convert.ToInt32(filedid));
                    if (fieldmodel.AddToAdvSearch)
                    {
                        // FieldValues is split on commas, and each value becomes a filter link.
                        // Its key joins the field id and the value, with the same fixed separator
                        // before and between them. For field 7 and value Red the key is separator,
                        // 7, separator, Red. The key is URL-encoded in the link and passed raw to
                        // Getnum for the count.
                        string[] nameOfFiledValus = fieldmodel.FieldValues.Split(',');
                        advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                        advSearch = advSearch + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A") + fieldmodel.FieldName.ToString() + StringDecoder.Decode("OgA8AC8AcwBwAGEAbgA+ADwALwBiAD4APAAvAHQAZAA+AA==");
                        advSearch = advSearch + StringDecoder.Decode("");
                        foreach (string value in nameOfFiledValus)
                        {
                            string lid = StringDecoder.Decode("fAA=") + filedid + StringDecoder.Decode("fAA=")+ value;
                            advSearch = advSearch + StringDecoder.Decode("IAA8AGkAbQBnACAAcwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwAvAGoAaQBhAG4ALgBqAHAAZwAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAC4ALgAvAEwAaQBzAHQAcgBlAGwAZQBwAHIAbwAuAGEAcwBwAHgAPwBjAGEAdABpAGQAPQA=") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(lid) + StringDecoder.Decode("")+ value + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new shujuc.ProductDB().Getnum(System.Convert.ToInt32(cid),lid) + StringDecoder.Decode("KQA=");
                        }
                        advSearch = advSearch + StringDecoder.Decode("");
                    }
                }
            }
            #endregion
            
            //推荐商品
            int jy = System.Convert.ToInt32(cid);
            // getAllpp rows add another filter block after the custom fields. The same query runs
            // again further down for the list block.
            DataSet dss = new shujuc.ProductDB().getAllpp(jy);
            if (dss.Tables[0].Rows.Count > 0)
            {
                advSearch = advSearch +  StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                advSearch = advSearch + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4AwVRMcjoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                advSearch = advSearch + StringDecoder.Decode("");
                for(int  i = 0; i < dss.Tables[0].Rows.Count; i++)
                {
                    // Each row's value is URL-encoded for the link, and the already encoded text
                    // is what Getnum1 receives for the count.
                    advSearch = advSearch + StringDecoder.Decode("") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(dss.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==")+dss.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()+StringDecoder.Decode("PAAvAGEAPgAoAA==") + new shujuc.ProductDB().Getnum1(System.Convert.ToInt32(cid), this.Server.UrlEncode(dss.Tables[0].Rows[i][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("KQA=");
                }
                advSearch = advSearch + StringDecoder.Decode("");
            }

            #region 绑定价格筛选

            // Price filters: Jgchoose is split on commas. Each piece is used unchanged in the link
            // text and target and passed to Getnum2 for its count.
            if (category.Jgchoose != null && category.Jgchoose != "")
            {
                string[] arrayOfFiledIds = category.Jgchoose.Split(',');
                advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgA2ACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADYAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsATQBBAFIARwBJAE4ALQBMAEUARgBUADoAOABwAHgAIgA+ADwAdAByAD4A");
                advSearch = advSearch + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A9048aDoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                advSearch = advSearch + StringDecoder.Decode("");
                foreach (string lid in arrayOfFiledIds)
                {
                    advSearch = advSearch + StringDecoder.Decode(" ") + cid + StringDecoder.Decode("")+lid + StringDecoder.Decode("")+lid + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new shujuc.ProductDB().Getnum2(System.Convert.ToInt32(cid), lid) + StringDecoder.Decode("KQA=");
                }
                advSearch = advSearch + StringDecoder.Decode("");
            }

            #endregion

            //本分类热销商品
            string topSaleProduct = string.Empty;
            // Up to 8 best-selling products come from order data. When that gives no rows,
            // GetTopListt is asked for 10 products of this category to fill the same block
            // instead.
            DataTable dtspp = BindTopSaleProductListt(8, cid);
            if (dtspp.Rows.Count > 0)
            {
                topSaleProduct = topSaleProduct + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                int n = 1;
                for (int i = 0; i < dtspp.Rows.Count; i++)
                {
                    topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                    topSaleProduct = topSaleProduct + StringDecoder.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                    topSaleProduct = topSaleProduct + StringDecoder.Decode(" ") + dtspp.Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dtspp.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dtspp.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode(" ");
                    topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + dtspp.Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dtspp.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + (string.Format(StringDecoder.Decode(""),dtspp.Rows[i][StringDecoder.Decode("")])).ToString() + StringDecoder.Decode("");
                    topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                    // n % 1 is zero for every n, so the row-closing markup follows each product
                    // and the table shows one product per row.
                    if (n % 1 == 0)
                    {
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                    }
                    n++;
                }
                topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
            }
            else
            {
                // Fallback when no order data exists: the same cell layout as above is used for
                // GetTopListt's rows. With no rows there either, topSaleProduct stays empty.
                DataSet topds = new shujuc.ProductDB().GetTopListt(cid , StringDecoder.Decode("SABvAHQA") , 10);
                if (topds.Tables[0].Rows.Count > 0)
                {
                    topSaleProduct = topSaleProduct + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                    int n = 1;
                    for (int i = 0; i < topds.Tables[0].Rows.Count; i++)
                    {
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                        topSaleProduct = topSaleProduct + StringDecoder.Decode(" ") + topds.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + topds.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + topds.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode(" ");
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + topds.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + topds.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + (string.Format(StringDecoder.Decode(""),topds.Tables[0].Rows[i][StringDecoder.Decode("")])).ToString() + StringDecoder.Decode("");
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                        if (n % 1 == 0)
                        {
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                        }
                        n++;
                    }
                    topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                }
            }

            string blogroll = string.Empty;
            // GetPp rows form a grid with a row break after every fourth entry, counting k from 1.
            // With no rows, a fixed text replaces the grid.
            DataSet dspp = new shujuc.ProductDB().GetPp(cid);
            if (dspp.Tables[0].Rows.Count > 0)
            {
                blogroll = blogroll + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");
                int k = 1;
                for (int i = 0; i < dspp.Tables[0].Rows.Count; i++)
                {
                    blogroll = blogroll + StringDecoder.Decode("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADQANwAgAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgAOQAgAGgAZQBpAGcAaAB0AD0AIgA2ADAAIgAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAIABpAGQAPQAnAGIAcgBhAG4AZAAnAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANAA3ACAAPgA8AGQAaQB2ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(dspp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("") + dspp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("");
                    if (k % 4 == 0)
                    {
                        blogroll = blogroll + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                    }
                    k++;
                }
                blogroll = blogroll + StringDecoder.Decode("");
            }
            else
            {
                blogroll = StringDecoder.Decode("5Yt7fAtOoWwJZ6hjUIPBVExy");
            }

            string advPageProduct = string.Empty;

            DataTable dsc = new DataTable();
            // Another sub-category query, listed one per small table with its product count and
            // the same flag-controlled extra tags. With no rows, fixed text is used.
            dsc = new shujuc.CategoryDB().GetSubCategoriessd(cid);
            if (dsc.Rows.Count > 0)
            {
                for (int i = 0; i < dsc.Rows.Count; i++)
                {
                    advPageProduct = advPageProduct + StringDecoder.Decode("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAOQA1ACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+AA==");
                    advPageProduct = advPageProduct + StringDecoder.Decode("IAAgADwAdAByAD4AIAA=");
                    advPageProduct = advPageProduct + StringDecoder.Decode("IAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA4ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGwAYQBzAHMAPQB6AHQANQA+ALcAPAAvAHQAZAA+AA==");
                    advPageProduct = advPageProduct + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADgAMgAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyAD4A");
                    advPageProduct = advPageProduct + StringDecoder.Decode("IAAgADwAYQAgAGgAcgBlAGYAIAA9ACAAIgAuAC4ALwBwAHIAbwBMAGkAcwB0AC8AcAByAG8ATABpAHMAdABfAA==") + dsc.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAiAD4A");
                    if (dsc.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                    {
                        advPageProduct = advPageProduct + StringDecoder.Decode("PABiAD4A");
                    }
                    advPageProduct = advPageProduct + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + dsc.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + dsc.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(dsc.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
                    if (dsc.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                    {
                        advPageProduct = advPageProduct + StringDecoder.Decode("PAAvAGIAPgA=");
                    }
                    advPageProduct = advPageProduct + StringDecoder.Decode("IAA8AC8AYQA+AA==");
                    advPageProduct = advPageProduct + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                    advPageProduct = advPageProduct + StringDecoder.Decode("");
                    advPageProduct = advPageProduct + StringDecoder.Decode("");
                }
            }
            else
            {
                advPageProduct = advPageProduct + StringDecoder.Decode("5Yt7fAtOgmb2ZaFsCWd2UdZOxn4GUnt8");
            }

            //绑定高级筛选后面的商品
            string list = string.Empty;
            // Same getAllpp query as the filter block above, this time listed two per row because
            // of k % 2.
            DataSet dsp = new shujuc.ProductDB().getAllpp(cid);
            if (dsp.Tables[0].Rows.Count > 0)
            {
                list = list + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAPgA8AHQAcgA+AA==");
                
                int k = 1;
                for (int i = 0; i < dsp.Tables[0].Rows.Count; i++)
                {
                    list = list + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA4ACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABjAGwAYQBzAHMAPQAiAHoAdAA1ACIAPgC3ADwALwB0AGQAPgA=");
                    list = list + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADYANwAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyACAAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(dsp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==") + dsp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + new shujuc.ProductDB().Getnum1(cid, this.Server.UrlEncode(dsp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("");
                    if (k % 2 == 0)
                    {
                        list = list + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                    }
                    k++;
                }
                list = list + StringDecoder.Decode("");
            }
            else
            {
                list = StringDecoder.Decode("5Yt7fAtOgmb2ZaFsCWfBVExy");
            }

            string top = string.Empty;
            // Up to 5 products from GetTopListt. A row closes after each one, since k % 1 is
            // always 0.
            DataSet dspp1 = new shujuc.ProductDB().GetTopListt(cid,StringDecoder.Decode(""),5);
            if (dspp1.Tables[0].Rows.Count > 0)
            {
                top = top + StringDecoder.Decode("");
                int k = 1;
                for (int i = 0; i < dspp1.Tables[0].Rows.Count; i++)
                {
                    top = top + StringDecoder.Decode("") + dspp1.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dspp1.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AdABkAD4A");
                    if (k % 1 == 0)
                    {
                        top = top + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAB0AHIAPgA=");
                    }
                    k++;
                }
                top = top + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAAvAHQAYQBiAGwAZQA+AA==");
            }

            //替换签名标识
            fileContent = fileContent.Replace(StringDecoder.Decode(""), top);
            // Placeholders are replaced one after another on the growing text. A value inserted by
            // an earlier call that happens to contain a later placeholder token gets that token
            // replaced too, so the order of these calls matters whenever data can hold such
            // tokens.
            fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGQAZAA="), cid.ToString());
            // The page title falls back to the category Name when Title is empty. Either is
            // followed by a fixed separator and config.SiteTitle.
            if (category.Title.ToString() != "" && category.Title.ToString() != null)
            {
                fileContent = fileContent.Replace(StringDecoder.Decode(""), category.Title.ToString() + StringDecoder.Decode("LQAtAC0A") + config.SiteTitle);
            }
            else
            {
                fileContent = fileContent.Replace(StringDecoder.Decode(""), category.Name.ToString() + StringDecoder.Decode("LQAtAC0A") + config.SiteTitle);
            }

            // Description here, and Keywords below, fall back to the site-wide meta values in
            // config when the category's own value is empty.
            if (category.Description.ToString() != "" && category.Description.ToString() != null)
            {
                fileContent = fileContent.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), category.Description.ToString());
            }
            else
            {
                fileContent = fileContent.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
            }

            if (category.Keywords.ToString() != "" && category.Keywords.ToString() != null)
            {
                fileContent = fileContent.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="), category.Keywords.ToString());
            }
            else
            {
                fileContent = fileContent.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
            }

            // Lowp and Hightp are inserted as their ToString() text.
            fileContent = fileContent.Replace(StringDecoder.Decode("JABsAHAA"), category.Lowp.ToString());
            fileContent = fileContent.Replace(StringDecoder.Decode("JABoAHAA"), category.Hightp.ToString());
            fileContent = fileContent.Replace(StringDecoder.Decode("JAB3AGgAZQByAGUA"), GetResourceString(StringDecoder.Decode("")));
            // GetCurrentPosition builds the breadcrumb for this category from its ParentPath,
            // looking up each ancestor again.
            fileContent = fileContent.Replace(StringDecoder.Decode("JABwAG8AcwA="), GetCurrentPosition(cid.ToString()));
            fileContent = fileContent.Replace(StringDecoder.Decode("JABoAGEAcwBjAGEAdABlAA=="), cpage);
            fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGEAdABlAG4AYQBtAGUA"), GetResourceString(StringDecoder.Decode("UwB1AGIAQwBhAHQAZQBnAG8AcgB5AEwAaQBzAHQA")));
            fileContent = fileContent.Replace(StringDecoder.Decode(""), GetResourceString(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AA==")));
            // In this branch result and ca still hold the fixed values set before the template
            // read. In the paged branch they hold that page's grid and pager.
            fileContent = fileContent.Replace(StringDecoder.Decode(""), result);
            fileContent = fileContent.Replace(StringDecoder.Decode(""), ca);
            // ShopStop chooses between two fixed strings, and ShopStopWords is inserted as is.
            fileContent = fileContent.Replace(StringDecoder.Decode(""), config.ShopStop ? StringDecoder.Decode("VAByAHUAZQA=") : StringDecoder.Decode(""));
            fileContent = fileContent.Replace(StringDecoder.Decode("JAB3AG8AcgBkAA=="), config.ShopStopWords);
            fileContent = fileContent.Replace(StringDecoder.Decode("JABzAGUAYQByAGMAaAA="), GetResourceString(StringDecoder.Decode("")));
            fileContent = fileContent.Replace(StringDecoder.Decode(""), GetResourceString(StringDecoder.Decode("")));
            fileContent = fileContent.Replace(StringDecoder.Decode("JAByAHgAcABoAA=="), topSaleProduct);
            fileContent = fileContent.Replace(StringDecoder.Decode("JABsAGEAZAA="), jscda);
            fileContent = fileContent.Replace(StringDecoder.Decode("JABzAGEAZAA="), logojs);
            fileContent = fileContent.Replace(StringDecoder.Decode("JAByAGEAZAA="), bakjs);
            fileContent = fileContent.Replace(StringDecoder.Decode(""), advSearch);
            fileContent = fileContent.Replace(StringDecoder.Decode(""), blogroll);
            fileContent = fileContent.Replace(StringDecoder.Decode(""), advPageProduct);
            // Row 0 of ds is read here whatever the value of cid, so the category row must exist
            // for every id passed in.
            fileContent = fileContent.Replace(StringDecoder.Decode(""), ds.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString());
            fileContent = fileContent.Replace(StringDecoder.Decode("JABwAHAA"), list);
            fileContent = fileContent.Replace(StringDecoder.Decode(""), WebUtils.GetCategories());

            string gj = string.Empty;
            // gj repeats each Jgchoose piece, with the category id, in a second form for another
            // placeholder. No count lookup is made for it.
            if (category.Jgchoose != null && category.Jgchoose != "")
            {
                string[] arrayOfFiledIds = category.Jgchoose.Split(',');
                foreach (string lid in arrayOfFiledIds)
                {
                    gj = gj + StringDecoder.Decode(" ") + cid.ToString() + StringDecoder.Decode("") + lid + StringDecoder.Decode("")+ lid + StringDecoder.Decode(" ");
                }
            }
            fileContent = fileContent.Replace(StringDecoder.Decode(""), gj);
            try
            {
                // The target file is overwritten, because append is false, using the template's
                // encoding. The finally block closes the writer if one was created, and closes the
                // reader again.
                objSWriter = new System.IO.StreamWriter(outputDir + toFilePath, false, encoding);
                objSWriter.Write(fileContent);
                objSWriter.Flush();
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
                Response.End();
            }
            finally
            {
                if (objSWriter != null)
                {
                    objSWriter.Close();
                }
                objSReader.Close();
            }
        }

        else
        {
            // Paged output. pageItems counts products on the current page, k is the number of the
            // page being finished, done counts all products processed, g is the width of the
            // page-link window, and page collects the numbered links for the current file.
            int pageItems = 0;
            int k = 0;
            int done = 0;
            int p;
            int g = 5;
            int pageCount;
            string page = string.Empty;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // A new grid opens whenever the current page has no products yet, which is at the
                // first product and again after each reset at the end of a page.
                if (pageItems % pageSize == 0)
                {
                    result = result + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADUAPgA8AHQAcgA+AA==");
                }
                result = result + StringDecoder.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAdgBhAGwAaQBnAG4APQAiAHQAbwBwACIAPgA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADkAOQAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgAgADwAdAByAD4AIAA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgB0AG8AcAAiAD4APAB0AGEAYgBsAGUAIABiAG8AcgBkAGUAcgA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGgAZQBpAGcAaAB0AD0AMQA2ADAAPgA=");
                result = result + StringDecoder.Decode("IAA8AHQAcgA+ACAAPAB0AGQAIABiAGcAYwBvAGwAbwByAD0AIwBGAEYARgBGAEYARgAgAGEAbABpAGcAbgA9ACIAYwBlAG4AdABlAHIAIgA+ADwAYQAgACAAdABhAHIAZwBlAHQAPQAiAF8AYgBsAGEAbgBrACIAIABoAHIAZQBmAD0AJwAuAC4ALwBwAHIAbwBJAG4AZgBvAC8AcAByAG8ASQBuAGYAbwBfAA==") + dt.Rows[j][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dt.Rows[j][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dt.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode(" ");
                result = result + StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+ADwALwB0AGQAPgA8AC8AdAByAD4APAB0AHIAPgA8AHQAZAAgAHYAYQBsAGkAZwBuAD0AIgBiAG8AdAB0AG8AbQAiAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADYAMAAgAGIAbwByAGQAZQByAD0AMAAgAGEAbABpAGcAbgA9AGMAZQBuAHQAZQByACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAPgA=");
                // Each cell shows a row value formatted through string.Format after
                // WebUtils.gethb(), a link built from ProductID, and the name cut to 13 by
                // WebUtils.CutString1.
                result = result + StringDecoder.Decode(" ") + WebUtils.gethb() + StringDecoder.Decode("") + (string.Format(StringDecoder.Decode(""), dt.Rows[j][StringDecoder.Decode("")])).ToString() + StringDecoder.Decode("") + dt.Rows[j][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + WebUtils.CutString1(dt.Rows[j][StringDecoder.Decode("TgBhAG0AZQA=")].ToString(), 13) + StringDecoder.Decode("");
                result = result + StringDecoder.Decode("");
                result = result + StringDecoder.Decode("IAAgADwAdAByAD4AIAA=");
                // Rating and review count are fetched for each product, so a full page of 24
                // products makes 48 extra calls.
                result = result + StringDecoder.Decode("IAA8AHQAZAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQBTAFQAWQBMAEUANgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQA4AD4A") + WebUtils.GetRating(System.Convert.ToInt32(dt.Rows[j][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString())) + StringDecoder.Decode("") + new shujuc.ReviewDB().Getplnum(System.Convert.ToInt32(dt.Rows[j][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString())).ToString() + StringDecoder.Decode("");
                result = result + StringDecoder.Decode("IAA8AC8AdAByAD4AIAA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+ADwALwB0AHIAPgA8AC8AdABhAGIAbABlAD4APAAvAHQAZAA+AA==");
                // The row break follows every fourth product overall. Because 24 is a multiple of
                // 4, m's position still lines up at the start of each new page.
                if (m % 4 == 0)
                {
                    result = result + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                }
                // m % pageSize is zero at the last product of each full page, and m % count only
                // at the very last product. With 24 products both hold at product 24. With 50
                // products the first holds at 24 and 48, and the second at 50.
                if (m % pageSize == 0)
                {
                    result = result + StringDecoder.Decode("");
                }
                if (m % count == 0)
                {
                    result = result + StringDecoder.Decode("");
                }

                // The counters advance before the end-of-page test, so pageItems equal to
                // pageSize, or done equal to count, means the product just added closed the page.
                pageItems = pageItems + 1;
                done = done + 1;
                m = m + 1;
                // True at the 24th product of a page and at the last product overall. For 50
                // products pages close at 24, 48 and 50, with k becoming 1, 2 and 3.
                if (pageItems == pageSize || done == count)
                {
                    k = k + 1;
                    // The page count is count / pageSize when that divides evenly and one more
                    // otherwise: 48 products give 2 pages and 50 give 3. Both branches then build
                    // the same window of page links.
                    if (count % pageSize == 0)
                    {
                        // Floating-point division followed by truncation. When count is an exact
                        // multiple of pageSize, this equals the integer quotient.
                        pageCount = (int)(((count * 1.0000) / (pageSize * 1.0000)));
                        if (pageCount <= g)
                        {
                            // Five pages or fewer: a link for every page from 1 to pageCount.
                            for (p = 1; p < pageCount + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (k <= g && pageCount <= g)
                        {
                            for (p = 1; p < pageCount + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (k <= g && pageCount > g)
                        {
                            // The current page is among the first five of a longer list: links to
                            // pages 1 to 5.
                            for (p = 1; p < g + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (pageCount > g && k > g && k + g <= pageCount)
                        {
                            // Later pages show the block of five that contains k, and (k - 1) / 5
                            // selects the block. With k = 7 of 20 the block is 1 and the links are
                            // 6 to 10. With k = 14 they are 11 to 15.
                            int pageGroup = (k - 1) / g;
                            for (p = pageGroup * g + 1; p < pageGroup * g + g + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (k + g > pageCount && pageCount > g && k > g)
                        {
                            // Near the end the block is cut at pageCount. With k = 18 of 20, 18 +
                            // 5 > 20, the block is (18 - 1) / 5 = 3, and the links are 16 to 20.
                            // With k = 6 of 8 they are 6 to 8.
                            int pageGroup = (k - 1) / g;
                            for (p = pageGroup * g + 1; p < pageCount + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                    }
                    else
                    {
                        // Integer division plus 1 covers the partial last page: 50 / 24 + 1 = 3.
                        pageCount = (int)(count / pageSize + 1);
                        if (pageCount <= g)
                        {
                            for (p = 1; p < pageCount + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (k <= g && pageCount <= g)
                        {
                            for (p = 1; p < pageCount + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (k <= g && pageCount > g)
                        {
                            for (p = 1; p < g + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (pageCount > g && k > g && k + g <= pageCount)
                        {
                            int pageGroup = (k - 1) / g;
                            for (p = pageGroup * g + 1; p < pageGroup * g + g + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                        else if (k + g > pageCount && pageCount > g && k > g)
                        {
                            int pageGroup = (k - 1) / g;
                            for (p = pageGroup * g + 1; p < pageCount + 1; p++)
                            {
                                page = page + StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + p + StringDecoder.Decode("") + p + StringDecoder.Decode("XQA8AC8AYQA+AA==");
                            }
                        }
                    }

                    // The first page gets only forward links. When it is also the only page, a
                    // fixed text replaces them.
                    if (k == 1)
                    {
                        string next = string.Empty;
                        if (pageCount == 1)
                        {
                            next = StringDecoder.Decode("");
                        }
                        else
                        {
                            // Links to page k + 1 and to the last page, pageCount, both built from
                            // the category id and the page number.
                            next = StringDecoder.Decode("IAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cid + StringDecoder.Decode("XwA=") + (k + 1) + StringDecoder.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAgAHwAIAA8AGEAIABoAHIAZQBmAD0AcAByAG8ATABpAHMAdABfAA==") + cid + StringDecoder.Decode("XwA=") + pageCount + StringDecoder.Decode("");
                        }
                        ca = page + next;
                    }
                    else if (done == count)
                    {
                        // Last page: links back to page 1 and to page k - 1 come before the
                        // numbered window, with no forward links.
                        ca = StringDecoder.Decode("IAA8AGEAIABoAHIAZQBmAD0AcAByAG8ATABpAHMAdABfAA==") + cid + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cid + StringDecoder.Decode("XwA=") + (k - 1) + StringDecoder.Decode("") + page;
                    }
                    else
                    {
                        // Middle page: first and previous links, then the numbered window, then
                        // next and last links.
                        ca = StringDecoder.Decode("") + cid + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAA+AJaZdZg8AC8AYQA+AAAwfAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cid + StringDecoder.Decode("XwA=") + (k - 1) + StringDecoder.Decode("") + page + StringDecoder.Decode("IAAAMDwAYQAgAGgAcgBlAGYAPQBwAHIAbwBMAGkAcwB0AF8A") + cid + StringDecoder.Decode("XwA=") + (k + 1) + StringDecoder.Decode("LgBoAHQAbQBsAD4AC04ATnWYPAAvAGEAPgAAMHwAIAA8AGEAIABoAHIAZQBmAD0AcAByAG8ATABpAHMAdABfAA==") + cid + StringDecoder.Decode("XwA=") + pageCount + StringDecoder.Decode("");
                    }

                    // Adds the total product count and k / pageCount in front of the pager. The
                    // link for page k is swapped for a non-link form of its number. The search
                    // text is built from the same pieces as the window links above, so both must
                    // change together, or the current page stays a plain link.
                    ca = StringDecoder.Decode("") + count + StringDecoder.Decode("IABhZ7CLVV8gACAAU19NUnWYL2YgAA==") + k + StringDecoder.Decode("LwA=") + pageCount + StringDecoder.Decode("IAB1mCAAADA=") + ca.Replace(StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + k + StringDecoder.Decode("") + k + StringDecoder.Decode("XQA8AC8AYQA+AA=="), StringDecoder.Decode("PABiAD4A") + k + StringDecoder.Decode("PAAvAGIAPgA="));
                    // From here the template is filled as in the empty-category branch, once for
                    // each finished page and with that page's result and ca. The side blocks and
                    // all their queries run again for every page.
                    string outputDir = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==")) + ConfigurationManager.AppSettings[StringDecoder.Decode("cAByAG8AbAA=")] + StringDecoder.Decode("LwA=");
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(StringDecoder.Decode("ZwBiADIAMwAxADIA"));
                    string templatePath = HttpContext.Current.Server.MapPath(StringDecoder.Decode("fgAvAA==") + ConfigurationManager.AppSettings[StringDecoder.Decode("dABlAG0AcAA=")] + StringDecoder.Decode(""));
                    System.IO.StreamReader objSReader = null;
                    System.IO.StreamWriter objSWriter = null;
                    string fileContent = string.Empty;
                    try
                    {
                        objSReader = new System.IO.StreamReader(templatePath, encoding);
                        fileContent = objSReader.ReadToEnd();
                        objSReader.Close();
                    }
                    catch (Exception ex)
                    {
                        Response.Write(ex.Message);
                        Response.End();
                        objSReader.Close();
                    }

                    // Each page file name carries the category id and the page number k, so every
                    // page of a category gets its own file.
                    string toFilePath = StringDecoder.Decode("") + cid + StringDecoder.Decode("XwA=") + k + StringDecoder.Decode("");
                    string jscda = string.Empty;
                    if (cid > 0)
                    {
                        jscda = ds.Tables[0].Rows[0][StringDecoder.Decode("")].ToString();
                    }
                    string logojs = string.Empty;
                    if (cid > 0)
                    {

                        if (ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")] != null && ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString() != "")
                        {
                            try
                            {
                                joint = ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString().Replace(StringDecoder.Decode("IgA="), StringDecoder.Decode("JwA=")).Replace(StringDecoder.Decode("cwByAGMA"), StringDecoder.Decode("IABiAG8AcgBkAGUAcgA9ADAAIABzAHIAYwA="));
                                pro = string.Empty;
                                if (joint.IndexOf(StringDecoder.Decode("aAByAGUAZgA=")) == -1)
                                {
                                    com = joint.Split('.')[0] + StringDecoder.Decode("XwB4AC4A") + joint.Split('.')[1];
                                    com = StringDecoder.Decode("PABwAD4APABpAG0AZwAgAGIAbwByAGQAZQByAD0AMAAgACAAcwByAGMAPQA=") + com.Split('=')[5];
                                }
                                else
                                {
                                    make = joint.Split('=')[6].Split('.')[0] + StringDecoder.Decode("XwB4AC4A") + joint.Split('=')[6].Split('.')[1];
                                    pro = joint.Split('=')[0] + StringDecoder.Decode("PQA=") + joint.Split('=')[1] + StringDecoder.Decode("PQAgACAAYgBvAHIAZABlAHIAPQAwACAAIABzAHIAYwA9AA==") + make;
                                    com = pro.Replace(StringDecoder.Decode(""), "");
                                }
                                logojs = logojs + StringDecoder.Decode("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgA=");
                                logojs = logojs + StringDecoder.Decode("CQBpAGYAIAAoAFMAdwBpAGQAdABoAD4APQAxADIAOAAwACkA");
                                logojs = logojs + StringDecoder.Decode("ewA=");
                                logojs = logojs + StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + joint + StringDecoder.Decode("IgApADsA");
                                logojs = logojs + StringDecoder.Decode("CQB9AA==");
                                logojs = logojs + StringDecoder.Decode("");
                                logojs = logojs + StringDecoder.Decode("CQB7AA==");
                                logojs = logojs + StringDecoder.Decode("CQBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiAA==") + com + StringDecoder.Decode("IgApADsA");
                                logojs = logojs + StringDecoder.Decode("CQB9AA==");
                                logojs = logojs + StringDecoder.Decode("CQA8AC8AcwBjAHIAaQBwAHQAPgA=");
                            }
                            catch
                            {
                                logojs = logojs + ds.Tables[0].Rows[0][StringDecoder.Decode("SABlAGEAZABBAGQA")].ToString();
                            }
                        }
                    }

                    string bakjs = string.Empty;
                    if (cid > 0)
                    {
                        bakjs = ds.Tables[0].Rows[0][StringDecoder.Decode("YgBqAA==")].ToString();
                    }
                    //获取本品类的所有子品类
                    DataTable categorydt = new shujuc.CategoryDB().GetSubCategoriess(cid);
                    //判断是否有子品类
                    string advSearch = string.Empty;
                    // Same sub-category test as the empty-category branch. cpage is set only on a
                    // match and otherwise keeps its value from earlier pages.
                    if (categorydt.Rows.Count.ToString() == StringDecoder.Decode("MAA="))
                    {
                        cpage = StringDecoder.Decode("");
                        advSearch = advSearch + StringDecoder.Decode("");
                    }
                    else
                    {
                        #region 有子品类
                        advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ADsAIgA+ADwAdAByAD4A");
                        advSearch = advSearch + StringDecoder.Decode("");
                        advSearch = advSearch + StringDecoder.Decode("");
                        for (int i = 0; i < categorydt.Rows.Count; i++)
                        {

                            advSearch = advSearch + StringDecoder.Decode("") + categorydt.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString() + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A");
                            if (categorydt.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                            {
                                advSearch = advSearch + StringDecoder.Decode("PABiAD4A");
                            }
                            advSearch = advSearch + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + categorydt.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + categorydt.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA=");
                            if (categorydt.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                            {
                                advSearch = advSearch + StringDecoder.Decode("PAAvAGIAPgA=");
                            }
                            advSearch = advSearch + StringDecoder.Decode("PAAvAGEAPgAoAA==") + WebUtils.ProductNum(categorydt.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
                        }
                        advSearch = advSearch + StringDecoder.Decode("");
                        #endregion
                    }

                    #region 绑定高级筛选
                    // Same custom-field filter block as above, rebuilt for this page with the same
                    // '|' and ',' splitting rules.
                    if (category.CustomField != null && category.CustomField != "")
                    {
                        string[] arrayOfFiledId = category.CustomField.Split('|');
                        foreach (string filedid in arrayOfFiledId)
                        {
                            model.ProductFieldDetails fieldmodel = new shujuc.ProductFieldDB().GetProductFieldDetails(System.Convert.ToInt32(filedid));
                            if (fieldmodel.AddToAdvSearch)
                            {
                                string[] nameOfFiledValus = fieldmodel.FieldValues.Split(',');
                                advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                                advSearch = advSearch + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A") + fieldmodel.FieldName.ToString() + StringDecoder.Decode("OgA8AC8AcwBwAGEAbgA+ADwALwBiAD4APAAvAHQAZAA+AA==");
                                advSearch = advSearch + StringDecoder.Decode("");
                                foreach (string value in nameOfFiledValus)
                                {
                                    string lid = StringDecoder.Decode("fAA=") + filedid + StringDecoder.Decode("fAA=") + value;
                                    advSearch = advSearch + StringDecoder.Decode("IAA8AGkAbQBnACAAcwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwAvAGoAaQBhAG4ALgBqAHAAZwAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAC4ALgAvAEwAaQBzAHQAcgBlAGwAZQBwAHIAbwAuAGEAcwBwAHgAPwBjAGEAdABpAGQAPQA=") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(lid) + StringDecoder.Decode("")+ value + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new shujuc.ProductDB().Getnum(System.Convert.ToInt32(cid), lid) + StringDecoder.Decode("KQA=");
                                }
                                advSearch = advSearch + StringDecoder.Decode("");
                            }
                        }
                    }
                    #endregion

                    //推荐商品
                    int jy = System.Convert.ToInt32(cid);
                    DataSet dss = new shujuc.ProductDB().getAllpp(jy);
                    if (dss.Tables[0].Rows.Count > 0)
                    {
                        advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ACIANgAiACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AIgA2ACIAIABiAG8AcgBkAGUAcgA9ACIAMAAiACAAcwB0AHkAbABlAD0AIgBiAG8AcgBkAGUAcgAtAGMAbwBsAGwAYQBwAHMAZQA6AGMAbwBsAGwAYQBwAHMAZQA7AE0AQQBSAEcASQBOAC0ATABFAEYAVAA6ADgAcAB4ACIAPgA8AHQAcgA+AA==");
                        advSearch = advSearch + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4AwVRMcjoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                        advSearch = advSearch + StringDecoder.Decode("");
                        for (int i = 0; i < dss.Tables[0].Rows.Count; i++)
                        {
                            advSearch = advSearch + StringDecoder.Decode("") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(dss.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==") + dss.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new shujuc.ProductDB().Getnum1(System.Convert.ToInt32(cid), this.Server.UrlEncode(dss.Tables[0].Rows[i][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("KQA=");
                        }
                        advSearch = advSearch + StringDecoder.Decode("");
                    }

                    #region 绑定价格筛选

                    if (category.Jgchoose != null && category.Jgchoose != "")
                    {
                        string[] arrayOfFiledIds = category.Jgchoose.Split(',');
                        advSearch = advSearch + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAiADEAMAAwACUAIgAgACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AIgA2ACIAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAiADYAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIABzAHQAeQBsAGUAPQAiAGIAbwByAGQAZQByAC0AYwBvAGwAbABhAHAAcwBlADoAYwBvAGwAbABhAHAAcwBlADsATQBBAFIARwBJAE4ALQBMAEUARgBUADoAOABwAHgAIgA+ADwAdAByAD4A");
                        advSearch = advSearch + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMAAlACAAcwB0AHkAbABlAD0AJwBiAG8AcgBkAGUAcgAtAGIAbwB0AHQAbwBtADoAMQBwAHgAIAAjAEMAQwBDAEMAQwBDACAAZABvAHQAdABlAGQAOwAnAD4APABpAG0AZwAgAHMAcgBjAD0ALgAuAC8AaQBtAGEAZwBlAHMALwBhADEALgBnAGkAZgAgAGIAbwByAGQAZQByAD0AMAA+ACYAbgBiAHMAcAA7ADwAcwBwAGEAbgAgAGkAZAA9AGwAZQBpAD4A9048aDoAPAAvAHMAcABhAG4APgA8AC8AYgA+ADwALwB0AGQAPgA=");
                        advSearch = advSearch + StringDecoder.Decode("");
                        foreach (string lid in arrayOfFiledIds)
                        {
                            advSearch = advSearch + StringDecoder.Decode(" ") + cid + StringDecoder.Decode("")+lid + StringDecoder.Decode("") +lid + StringDecoder.Decode("PAAvAGEAPgAoAA==") + new shujuc.ProductDB().Getnum2(System.Convert.ToInt32(cid), lid) + StringDecoder.Decode("KQA=");
                        }
                        advSearch = advSearch + StringDecoder.Decode("");
                    }

                    #endregion

                    //本分类热销商品
                    string topSaleProduct = string.Empty;
                    // Same best-seller block, with the GetTopListt fallback when order data gives
                    // no rows.
                    DataTable dtspp = BindTopSaleProductListt(8, cid);
                    if (dtspp.Rows.Count > 0)
                    {
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                        int n = 1;
                        for (int i = 0; i < dtspp.Rows.Count; i++)
                        {
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                            topSaleProduct = topSaleProduct + StringDecoder.Decode(" ") + dtspp.Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dtspp.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + dtspp.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode(" ");
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + dtspp.Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dtspp.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + (string.Format(StringDecoder.Decode(""), dtspp.Rows[i][StringDecoder.Decode("")])).ToString() + StringDecoder.Decode("");
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                            if (n % 1 == 0)
                            {
                                topSaleProduct = topSaleProduct + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                            }
                            n++;
                        }
                        topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                    }
                    else
                    {
                        DataSet topds = new shujuc.ProductDB().GetTopListt(cid, StringDecoder.Decode("SABvAHQA"), 10);
                        if (topds.Tables[0].Rows.Count > 0)
                        {
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGgAZQBpAGcAaAB0AD0AMgA0ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByACAAYwBsAGEAcwBzAD0AcwB0ADMAPgAgAA==");
                            int n = 1;
                            for (int i = 0; i < topds.Tables[0].Rows.Count; i++)
                            {
                                topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAGgAZQBpAGcAaAB0AD0AMQAwADAAIABjAGwAYQBzAHMAPQBzAHQAMwA+AA==");
                                topSaleProduct = topSaleProduct + StringDecoder.Decode("IAAgADwAdABhAGIAbABlACAAdwBpAGQAdABoAD0AMQA4ADQAIABiAG8AcgBkAGUAcgA9ADAAIABjAGUAbABsAHAAYQBkAGQAaQBuAGcAPQAwACAAYwBlAGwAbABzAHAAYQBjAGkAbgBnAD0AMAA+ADwAdAByAD4AIAA8AHQAZAAgAHcAaQBkAHQAaAA9ADcAMAAgAGEAbABpAGcAbgA9AGwAZQBmAHQAPgA8AHQAYQBiAGwAZQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAxACAAYgBnAGMAbwBsAG8AcgA9ACMAQwBDAEMAQwBDAEMAPgA=");
                                topSaleProduct = topSaleProduct + StringDecoder.Decode(" ") + topds.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + topds.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + topds.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode(" ");
                                topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ADEAMQA0ACAAYQBsAGkAZwBuAD0AbABlAGYAdAA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAyAD4APABhACAAaAByAGUAZgA9ACcALgAuAC8AcAByAG8ASQBuAGYAbwAvAHAAcgBvAEkAbgBmAG8AXwA=") + topds.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + topds.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AcwBwAGEAbgA+ADwAcwBwAGEAbgAgAGMAbABhAHMAcwA9AFMAVABZAEwARQAxAD4APABiAHIAIAAvAD4APAAvAHMAcABhAG4APgA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQB6AHQAMgA+AA==") + WebUtils.gethb() + StringDecoder.Decode("") + (string.Format(StringDecoder.Decode(""), topds.Tables[0].Rows[i][StringDecoder.Decode("")])).ToString() + StringDecoder.Decode("");
                                topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                                if (n % 1 == 0)
                                {
                                    topSaleProduct = topSaleProduct + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                                }
                                n++;
                            }
                            topSaleProduct = topSaleProduct + StringDecoder.Decode("IAA8AC8AdAByAD4APAAvAHQAYQBiAGwAZQA+AA==");
                        }
                    }

                    string blogroll = string.Empty;
                    DataSet dspp = new shujuc.ProductDB().GetPp(cid);
                    if (dspp.Tables[0].Rows.Count > 0)
                    {
                        blogroll = blogroll + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADAAMAAlACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIAA+ADwAdAByAD4A");
                        // The grid counter is named z because k, the page number of the enclosing
                        // loop, is already in scope and cannot be redeclared in C#.
                        int z = 1;
                        for (int i = 0; i < dspp.Tables[0].Rows.Count; i++)
                        {
                            blogroll = blogroll + StringDecoder.Decode("PAB0AGQAIABoAGUAaQBnAGgAdAA9ADQANwAgAD4APAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgAOQAgAGgAZQBpAGcAaAB0AD0AIgA2ADAAIgAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAIABpAGQAPQAnAGIAcgBhAG4AZAAnAD4APAB0AHIAPgA8AHQAZAAgAGgAZQBpAGcAaAB0AD0ANAA3ACAAPgA8AGQAaQB2ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(dspp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("")+ dspp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("");
                            if (z % 4 == 0)
                            {
                                blogroll = blogroll + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                            }
                            z++;
                        }
                        blogroll = blogroll + StringDecoder.Decode("");
                    }
                    else
                    {
                        blogroll = StringDecoder.Decode("5Yt7fAtOoWwJZ6hjUIPBVExy");
                    }

                    string advPageProduct = string.Empty;

                    DataTable dsc = new DataTable();
                    dsc = new shujuc.CategoryDB().GetSubCategoriessd(cid);
                    if (dsc.Rows.Count > 0)
                    {
                        for (int i = 0; i < dsc.Rows.Count; i++)
                        {
                            advPageProduct = advPageProduct + StringDecoder.Decode("IAA8AHQAYQBiAGwAZQAgAHcAaQBkAHQAaAA9ADEAOQA1ACAAYgBvAHIAZABlAHIAPQAwACAAYwBlAGwAbABwAGEAZABkAGkAbgBnAD0AMAAgAGMAZQBsAGwAcwBwAGEAYwBpAG4AZwA9ADAAIABhAGwAaQBnAG4APQBjAGUAbgB0AGUAcgA+AA==");
                            advPageProduct = advPageProduct + StringDecoder.Decode("IAAgADwAdAByAD4AIAA=");
                            advPageProduct = advPageProduct + StringDecoder.Decode("IAAgADwAdABkACAAdwBpAGQAdABoAD0AMQA4ACAAYQBsAGkAZwBuAD0AYwBlAG4AdABlAHIAIABjAGwAYQBzAHMAPQB6AHQANQA+ALcAPAAvAHQAZAA+AA==");
                            advPageProduct = advPageProduct + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADgAMgAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyAD4A");
                            advPageProduct = advPageProduct + StringDecoder.Decode("IAAgADwAYQAgAGgAcgBlAGYAIAA9ACAAIgAuAC4ALwBwAHIAbwBMAGkAcwB0AC8AcAByAG8ATABpAHMAdABfAA==") + dsc.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAiAD4A");
                            if (dsc.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                            {
                                advPageProduct = advPageProduct + StringDecoder.Decode("PABiAD4A");
                            }
                            advPageProduct = advPageProduct + StringDecoder.Decode("PABmAG8AbgB0ACAAYwBvAGwAbwByAD0A") + dsc.Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("PgA=") + dsc.Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGYAbwBuAHQAPgAmAG4AYgBzAHAAOwAoAA==") + WebUtils.ProductNum(dsc.Rows[i][StringDecoder.Decode("QwBhAHQAZQBnAG8AcgB5AEkARAA=")].ToString()) + StringDecoder.Decode("KQA=");
                            if (dsc.Rows[i][StringDecoder.Decode("YgBvAGwAZAA=")].ToString() == StringDecoder.Decode("MQA="))
                            {
                                advPageProduct = advPageProduct + StringDecoder.Decode("PAAvAGIAPgA=");
                            }
                            advPageProduct = advPageProduct + StringDecoder.Decode("IAA8AC8AYQA+AA==");
                            advPageProduct = advPageProduct + StringDecoder.Decode("IAA8AC8AdABkAD4A");
                            advPageProduct = advPageProduct + StringDecoder.Decode("");
                            advPageProduct = advPageProduct + StringDecoder.Decode("");
                        }
                    }
                    else
                    {
                        advPageProduct = advPageProduct + StringDecoder.Decode("5Yt7fAtOgmb2ZaFsCWd2UdZOxn4GUnt8");
                    }

                    //绑定高级筛选后面的商品
                    string list = string.Empty;
                    DataSet dsp = new shujuc.ProductDB().getAllpp(cid);
                    if (dsp.Tables[0].Rows.Count > 0)
                    {
                        list = list + StringDecoder.Decode("PAB0AGEAYgBsAGUAIAB3AGkAZAB0AGgAPQAxADgANQAgAGIAbwByAGQAZQByAD0AMAAgAGMAZQBsAGwAcABhAGQAZABpAG4AZwA9ADAAIABjAGUAbABsAHMAcABhAGMAaQBuAGcAPQAwACAAPgA8AHQAcgA+AA==");

                        int z = 1;
                        for (int i = 0; i < dsp.Tables[0].Rows.Count; i++)
                        {
                            list = list + StringDecoder.Decode("IAA8AHQAZAAgAHcAaQBkAHQAaAA9ACIAMQA4ACIAIABhAGwAaQBnAG4APQAiAGMAZQBuAHQAZQByACIAIABjAGwAYQBzAHMAPQAiAHoAdAA1ACIAPgC3ADwALwB0AGQAPgA=");
                            list = list + StringDecoder.Decode("PAB0AGQAIAB3AGkAZAB0AGgAPQAxADYANwAgAGEAbABpAGcAbgA9AGwAZQBmAHQAIABjAGwAYQBzAHMAPQB6AHQANQAgAFMAVABZAEwARQAyACAAPgA8AGEAIABoAHIAZQBmAD0AJwAuAC4ALwBMAGkAcwB0AHIAZQBsAGUAcAByAG8ALgBhAHMAcAB4AD8AYwBhAHQAaQBkAD0A") + cid + StringDecoder.Decode("")+ this.Server.UrlEncode(dsp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString()) + StringDecoder.Decode("JgBDAGYAaQBsAGUAZAA9ACYAagBnAD0AJwA+AA==") + dsp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString() + StringDecoder.Decode("") + new shujuc.ProductDB().Getnum1(cid, this.Server.UrlEncode(dsp.Tables[0].Rows[i][StringDecoder.Decode("")].ToString())) + StringDecoder.Decode("");
                            if (z % 2 == 0)
                            {
                                list = list + StringDecoder.Decode("PAAvAHQAcgA+ADwAdAByAD4A");
                            }
                            z++;
                        }
                        list = list + StringDecoder.Decode("");
                    }
                    else
                    {
                        list = StringDecoder.Decode("5Yt7fAtOgmb2ZaFsCWfBVExy");
                    }

                    string top = string.Empty;
                    DataSet dspp1 = new shujuc.ProductDB().GetTopListt(cid, StringDecoder.Decode(""), 5);
                    if (dspp1.Tables[0].Rows.Count > 0)
                    {
                        top = top + StringDecoder.Decode("");
                        int z = 1;
                        for (int i = 0; i < dspp1.Tables[0].Rows.Count; i++)
                        {
                            top = top + StringDecoder.Decode("") + dspp1.Tables[0].Rows[i][StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA")].ToString() + StringDecoder.Decode("") + dspp1.Tables[0].Rows[i][StringDecoder.Decode("TgBhAG0AZQA=")].ToString() + StringDecoder.Decode("PAAvAGEAPgA8AC8AdABkAD4A");
                            if (z % 1 == 0)
                            {
                                top = top + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAB0AHIAPgA=");
                            }
                            z++;
                        }
                        top = top + StringDecoder.Decode("PAAvAHQAcgA+ACAAPAAvAHQAYQBiAGwAZQA+AA==");
                    }

                    //替换签名标识
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), top);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGQAZAA="), cid.ToString());
                    if (category.Title.ToString() != "" && category.Title.ToString() != null)
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode(""), category.Title.ToString() + StringDecoder.Decode("LQAtAC0A") + config.SiteTitle);
                    }
                    else
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode(""), category.Name.ToString() + StringDecoder.Decode("LQAtAC0A") + config.SiteTitle);
                    }

                    if (category.Description.ToString() != "" && category.Description.ToString() != null)
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), category.Description.ToString());
                    }
                    else
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode("JABjAG8AbgB0AGUAbgB0AA=="), config.MetaDescription);
                    }

                    if (category.Keywords.ToString() != "" && category.Keywords.ToString() != null)
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="), category.Keywords.ToString());
                    }
                    else
                    {
                        fileContent = fileContent.Replace(StringDecoder.Decode("JABrAGUAeQB3AG8AcgBkAA=="), config.MetaKeywords);
                    }

                    fileContent = fileContent.Replace(StringDecoder.Decode("JABsAHAA"), category.Lowp.ToString());
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABoAHAA"), category.Hightp.ToString());
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAB3AGgAZQByAGUA"), GetResourceString(StringDecoder.Decode("")));
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABwAG8AcwA="), GetCurrentPosition(cid.ToString()));
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABoAGEAcwBjAGEAdABlAA=="), cpage);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABjAGEAdABlAG4AYQBtAGUA"), GetResourceString(StringDecoder.Decode("UwB1AGIAQwBhAHQAZQBnAG8AcgB5AEwAaQBzAHQA")));
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), GetResourceString(StringDecoder.Decode("UAByAG8AZAB1AGMAdABMAGkAcwB0AA==")));
                    // result holds only this page's product grid, and ca holds this page's pager
                    // text.
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), result);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), ca);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), config.ShopStop ? StringDecoder.Decode("VAByAHUAZQA=") : StringDecoder.Decode(""));
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAB3AG8AcgBkAA=="), config.ShopStopWords);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABzAGUAYQByAGMAaAA="), GetResourceString(StringDecoder.Decode("")));
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), GetResourceString(StringDecoder.Decode("")));
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAByAHgAcABoAA=="), topSaleProduct);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABsAGEAZAA="), jscda);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABzAGEAZAA="), logojs);
                    fileContent = fileContent.Replace(StringDecoder.Decode("JAByAGEAZAA="), bakjs);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), advSearch);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), blogroll);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), advPageProduct);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), ds.Tables[0].Rows[0][StringDecoder.Decode("bgBhAG0AZQA=")].ToString());
                    fileContent = fileContent.Replace(StringDecoder.Decode("JABwAHAA"), list);
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), WebUtils.GetCategories());
                    string gj = string.Empty;
                    if (category.Jgchoose != null && category.Jgchoose != "")
                    {
                        string[] arrayOfFiledIds = category.Jgchoose.Split(',');
                        foreach (string lid in arrayOfFiledIds)
                        {
                            gj = gj + StringDecoder.Decode(" ") +cid.ToString()+ StringDecoder.Decode("") + lid + StringDecoder.Decode("") + lid + StringDecoder.Decode(" ");
                        }
                    }
                    fileContent = fileContent.Replace(StringDecoder.Decode(""), gj);
                    try
                    {
                        // Each page overwrites its own file, named after the category and k.
                        objSWriter = new System.IO.StreamWriter(outputDir + toFilePath, false, encoding);
                        objSWriter.Write(fileContent);
                        objSWriter.Flush();
                    }
                    catch (Exception ex)
                    {
                        Response.Write(ex.Message);
                        Response.End();
                    }
                    finally
                    {
                        if (objSWriter != null)
                        {
                            objSWriter.Close();
                        }
                        objSReader.Close();
                    }

                    //设置初值
                    pageItems = 0;
                    // Resetting pageItems makes the next product open a new grid, and result and
                    // page are cleared so the next file holds only its own products and links. ca
                    // is reassigned from scratch for every page, so it needs no reset.
                    result = "";
                    page = "";
                }
            }

        }
    }
    #endregion
    #region 获取资源字符串
    /// <summary>
    /// Thin wrapper that looks the key up through WebUtils.GetString and returns the result
    /// unchanged.
    /// </summary>
    public string GetResourceString(string str)
    {
        return WebUtils.GetString(str);
    }
    #endregion

    #region 绑定当前栏目下的热销商品
    /// <summary>
    /// Turns the best-seller ids from GetMaxSaleProductt into a table of id, thumbnail, name,
    /// market price, member price and a 1-based rank. With no order rows it returns a table with no
    /// columns and no rows, which callers test through Rows.Count.
    /// </summary>
    public DataTable BindTopSaleProductListt(int topNum , int cid)
    {
        DataTable dt = new DataTable();
        DataSet ds1 = new shujuc.OrderDB().GetMaxSaleProductt(topNum , cid);
        string productId = "";
        for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
        {
            // Column 1 of each result row is taken as a product id and followed by a fixed
            // separator. The joined text is split on ',' below, and an empty cell produces an
            // empty piece that int.Parse rejects.
            productId = productId + ds1.Tables[0].Rows[i][1].ToString() + StringDecoder.Decode("LAA=");
            
        }
        if (productId.Length > 0)
        {
            // Drops the final character, the separator added after the last id.
            productId = productId.Remove(productId.Length - 1, 1);
            dt.Columns.Add(new DataColumn(StringDecoder.Decode("UAByAG8AZAB1AGMAdABJAEQA"), typeof(int)));
            dt.Columns.Add(new DataColumn(StringDecoder.Decode(""), typeof(string)));
            dt.Columns.Add(new DataColumn(StringDecoder.Decode("TgBhAG0AZQA="), typeof(string)));
            dt.Columns.Add(new DataColumn(StringDecoder.Decode(""), typeof(decimal)));
            dt.Columns.Add(new DataColumn(StringDecoder.Decode(""), typeof(decimal)));
            dt.Columns.Add(new DataColumn(StringDecoder.Decode("VABvAHAASQBuAGQAZQB4AA=="), typeof(int)));

            // count is the number of ids, capped at topNum. With 3 ids and topNum 8 the table gets
            // 3 rows. With 12 ids it gets 8.
            int count = productId.Split(',').Length;
            if (count > topNum)
            {
                count = topNum;
            }
            shujuc.ProductDB bllProduct = new shujuc.ProductDB();
            model.ProductDetails p;
            for (int i = 0; i < count; i++)
            {
                // Each id must parse as an integer and resolve to a product, or the property reads
                // throw. The id text is split again on every iteration.
                p = bllProduct.GetProductDetails(int.Parse(productId.Split(',')[i].ToString()));
                DataRow dr = dt.NewRow();
                // Cells are filled by position, so this order must match the order in which the
                // columns were added.
                dr[0] =int.Parse(productId.Split(',')[i].ToString());
                dr[1] = p.ThumbnailImg;
                dr[2] = p.Name;
                dr[3] = p.MarketPrice;
                dr[4] = p.MemberPrice;
                // The rank is the position in the order-data result, starting at 1, so the
                // best-selling product gets 1.
                dr[5] = i + 1;
                dt.Rows.Add(dr);
            }
        }
        return dt;
    }
    #endregion
    #region 获取当前栏目位置
    /// <summary>
    /// Builds the breadcrumb text: a home link, a link for each ancestor in ParentPath after the
    /// first element, a link for the category itself, and a trailing resource string.
    /// </summary>
    public string GetCurrentPosition(string cid)
    {
        string position = StringDecoder.Decode("") + GetResourceString(StringDecoder.Decode("SABvAG0AZQA=")) + StringDecoder.Decode("PAAvAGEAPgA=");
        int c = 0;
        c = int.Parse(cid);
        shujuc.CategoryDB cates = new shujuc.CategoryDB();
        // The first ParentPath element is skipped. For 1,3,9 the loop links 3 and 9.
        string[] path = cates.GetCategoryDetails(int.Parse(cid)).ParentPath.Split(new char[] { ',' });
        for (int i = 1; i < path.Length; i++)
        {
            // A failure for one ancestor, such as a bad id or a missing category, is swallowed and
            // that ancestor is left out. Later ancestors are still processed.
            try
            {
                model.CategoryDetails cd = cates.GetCategoryDetails(System.Convert.ToInt32(path[i].ToString()));
                // Ancestors whose ParentID is 0 get different leading markup from deeper ones.
                // Both link to that ancestor's first list page.
                if (cd.ParentID == 0)
                {
                    position = position + StringDecoder.Decode("") + path[i] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A") + cates.GetCategoryNameFromID(int.Parse(path[i])) + StringDecoder.Decode("PAAvAGEAPgA=");
                }
                else
                {
                    position = position + StringDecoder.Decode("IACSISAAPABhACAAaAByAGUAZgA9ACcAcAByAG8ATABpAHMAdABfAA==") + path[i] + StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A") + cates.GetCategoryNameFromID(int.Parse(path[i])) + StringDecoder.Decode("PAAvAGEAPgA=");
                }
            }
            catch
            { }
        }
        // The current category is appended after the loop with the deeper-level markup. This call
        // is outside the try, so an exception from the name lookup here reaches the caller.
        position = position + string.Concat(StringDecoder.Decode("IACSISAAPABhACAAaAByAGUAZgA9ACcAcAByAG8ATABpAHMAdABfAA=="), c, StringDecoder.Decode("XwAxAC4AaAB0AG0AbAAnAD4A")) + cates.GetCategoryNameFromID(c) + StringDecoder.Decode("PAAvAGEAPgA=");

        return position + StringDecoder.Decode("IACSISAA") + GetResourceString(StringDecoder.Decode("QQBsAGwAUAByAG8AZAB1AGMAdABzAA=="));
    }
    #endregion
}
}
