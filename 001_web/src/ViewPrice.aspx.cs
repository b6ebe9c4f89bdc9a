/*
 * Builds the price text for the product whose Id arrives in the query string and stores it in the
 * public field pri for the page to render. When the system config's Ishyck is 0, the plain member
 * price is shown. Otherwise, a signed-in user sees that price scaled by their member group's
 * discount percentage, and an anonymous user gets a single space. GetCurrency separately returns
 * the default currency sign.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using shujuc;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace web
{
    public partial class ViewPrice : System.Web.UI.Page
    {
        public string pri = string.Empty;
        public model.ConfigDetails config = new model.ConfigDetails();
        protected void Page_Load(object sender, EventArgs e)
        {
            config = new shujuc.ConfigDB().GetSystemConfig();
            ProductDB productDB = new ProductDB();
            int id;
            // A missing or non-numeric Id gives a null product without querying the database.
            model.ProductDetails product = int.TryParse(Request.QueryString["Id"], out id) ? productDB.GetProductDetails(id) : null;
            if (config.Ishyck == 0 && product != null)
            {
                pri = "￥" + product.MemberPrice.ToString("#0.00");
            }
            else
            {
                if (product != null)
                {
                    decimal discount = 100.0m;
                    if (WebUtils.CurrentUser == null)
                    {
                        pri = " ";
                    }
                    else
                    {
                        MemberGroupDB MemberGroupDB = new MemberGroupDB();

                        try
                        {
                            // Discount is a percentage string; failing to parse the group id, load
                            // the group or parse the discount falls back to 100, meaning full
                            // price.
                            discount = decimal.Parse(MemberGroupDB.GetMemberGroupDetails(int.Parse(WebUtils.CurrentUser.GroupId)).Discount);
                        }
                        catch
                        {
                            discount = 100.0m;
                        }

                        // Example: MemberPrice 80 with discount "85" gives 80 × 0.85 = 68.00.
                        pri = "￥" + (product.MemberPrice * (discount / 100.0m)).ToString("#0.00") + "¤";
                    }
                }
                else
                {
                    // Reached for any null product, whatever Ishyck is, so only the symbols are
                    // emitted.
                    pri = "￥¤";
                }
            }

        }
        public string GetCurrency()
        {
            CurrencyDB CurrencyDB = new CurrencyDB();
            return CurrencyDB.GetDefaultCurrencySign();
        }

    }
}
