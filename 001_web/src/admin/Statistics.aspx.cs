/*
 * Admin page for editing the statistics-tool settings stored in config record 1: the tool name,
 * the tracking code and the login URL. Each request without a current user is ended before any
 * settings are read. On first load the stored values fill the form, and the radio button whose
 * text equals the stored name is checked. The radio handlers set the name label and login URL,
 * Save writes them back and then calls the creator, and Cancel clears both the form and the stored
 * record.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using shujuc;
using model;
namespace web.admin
{
    public partial class Statistics:Page
    {
        Create creator = new Create();
        /// <summary>
        /// A static constructor runs once, before the type is first used, so AesCrypto is
        /// initialized before any handler calls Decrypt.
        /// </summary>
        static Statistics()
        {
            AesCrypto.Initialize();
        }
        private void BtnCancel_Click(object c,EventArgs e)
        {
            this.txtCode.Text = "";
            this.txtLoginLine.Text = "";
            rb1.Checked = false;
            rb2.Checked = false;
            rb3.Checked = false;
            lbName.Text = "";
            
            // Cancel blanks the stored record too, not just the form fields.
            new ConfigDB().UpdateConfig(1, "", "", "");
            Response.Write(WebUtils.ShowMsg(AesCrypto.Decrypt("BW5klhBin1I=")));
        }
        private void BtnSave_Click(object c,EventArgs e)
        {
            // The tool name is taken from the label rather than from the radio buttons. Only the
            // login URL is trimmed.
            new ConfigDB().UpdateConfig(1, lbName.Text, txtCode.Text, txtLoginLine.Text.Trim());
            creator.Created();
            Response.Write(WebUtils.ShowMsg(AesCrypto.Decrypt("3U9YWxBin1IhAAxU9mVNUvBTSABUAE0ATAB1mGKX9GawZYxb1WsB/w==")));

        }
        private void InitializeComponent()
        {
            this.btnSave.Click +=new EventHandler(BtnSave_Click);
            this.btnCancel.Click+=new EventHandler(BtnCancel_Click);
            this.rb1.CheckedChanged+=new EventHandler(Rb1_CheckedChanged);
            this.rb2.CheckedChanged+=new EventHandler(Rb2_CheckedChanged);
            this.rb3.CheckedChanged+=new EventHandler(Rb3_CheckedChanged);
            this.rb4.CheckedChanged+=new EventHandler(Rb4_CheckedChanged);
            this.Load+=new EventHandler(OnPageLoad);
        }
        /// <summary>
        /// Handlers are wired before base.OnInit, so OnPageLoad is attached before the Load event
        /// fires.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void OnPageLoad(object c,EventArgs e)
        {
            if (WebUtils.CurrentUser == null)
            {
                HttpContext.Current.Response.Write(AesCrypto.Decrypt(""));
                HttpContext.Current.Response.End();
                return;
            }
            // Stored values load only on the first request, so a postback keeps the user's edits.
            if (!IsPostBack)
            {
                ConfigDetails de = new ConfigDB().GetSystemConfig();
                txtCode.Text = de.StatsCode;
                txtLoginLine.Text = de.StatsLoginUrl;
                // Matching is exact text equality, so a stored name that matches no button leaves
                // all three unchecked.
                rb1.Checked = rb1.Text == de.StatsToolName;
                rb2.Checked = rb2.Text == de.StatsToolName;
                rb3.Checked = rb3.Text == de.StatsToolName;
                lbName.Text = de.StatsToolName;
            }
        }
        private void Rb1_CheckedChanged(object c,EventArgs e)
        {
            lbName.Text = AesCrypto.Decrypt("");
            txtLoginLine.Text = AesCrypto.Decrypt("aAB0AHQAcAA6AC8ALwB3AHcAdwAuADUAMQAuAGwAYQAvAGwAbwBnAGkAbgAuAGEAcwBwAA==");
        }

        private void Rb2_CheckedChanged(object c,EventArgs e)
        {
            lbName.Text = AesCrypto.Decrypt("ZmuXZ5xpLQBBbc+R336hiw==");
            txtLoginLine.Text = AesCrypto.Decrypt("aAB0AHQAcAA6AC8ALwB3AHcAdwAuADUAMABiAGEAbgBnAC4AYwBvAG0A");
        }
        private void Rb3_CheckedChanged(object c,EventArgs e)
        {
            lbName.Text = AesCrypto.Decrypt("AE7fft9+oYs=");
            txtLoginLine.Text = AesCrypto.Decrypt("");
        }

        private void Rb4_CheckedChanged(object c,EventArgs e)
        {
            lbName.Text = AesCrypto.Decrypt("");
            txtLoginLine.Text = "";
            }
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected System.Web.UI.WebControls.RadioButton rb1;
        protected System.Web.UI.WebControls.RadioButton rb2;
        protected System.Web.UI.WebControls.RadioButton rb3;
        protected System.Web.UI.WebControls.RadioButton rb4;
        protected System.Web.UI.WebControls.Label lbName;
        protected System.Web.UI.WebControls.TextBox txtCode;
        protected System.Web.UI.WebControls.TextBox txtLoginLine;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnCancel;
    }
}
