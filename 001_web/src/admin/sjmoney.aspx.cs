/*
 * Records a recharge for the record whose id arrives in the query string and shows its amount,
 * taken from the eleventh '|'-separated settings field. Page_Load sends users without a session to
 * login.aspx and requests without an id to bm.aspx. It then loads the configuration that both
 * handlers read.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Mail;

namespace web.admin
{
    public partial class sjmoney : System.Web.UI.Page
    {
        public shujuc.supply sy = new shujuc.supply();
        public model.ConfigDetails config = new model.ConfigDetails();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (WebUtils.CurrentUser == null)
            {
                System.Web.HttpContext.Current.Response.Write("<script language='javascript' defer>parent.location.href='login.aspx';</script>");
                Response.End();
            }


            if (Request.QueryString["id"] == null)
            {
                System.Web.HttpContext.Current.Response.Write("<script language='javascript' defer>window.location.href='bm.aspx';</script>");
                Response.End();
            }

            // This runs on postbacks too, so dd_SelectedIndexChanged has the settings.
            config = new shujuc.ConfigDB().GetSystemConfig();



            if (!IsPostBack)
            {
                // Setting the text only on the first load keeps postbacks from resetting the
                // amount.
                this.Tbje.Text = config.Settings.Split('|')[10];
            }
        }
        protected void dd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The amount is the base amount times the selected count. For example, a base of "2.5"
            // with a selection of 4 gives "10.0".
            this.Tbje.Text = Convert.ToString(decimal.Parse(config.Settings.Split('|')[10]) * int.Parse(this.dd.SelectedValue));
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            shujuc.supply ssj = new shujuc.supply();
            // This passes the id, the constant 1, the selected count and the current time, then
            // reloads the parent page.
            ssj.updatecz(int.Parse(Request.QueryString["id"]), 1, int.Parse(this.dd.SelectedValue), System.DateTime.Now);
            System.Web.HttpContext.Current.Response.Write("<script language=//javascript//>parent.location.reload(true);</script>");

        }
    }
}
