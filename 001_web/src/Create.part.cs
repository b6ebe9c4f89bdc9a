using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;
using model;
using shujuc;

namespace web
{
    /// <summary>
    /// 生成静态HTML页面: the fields and helpers that the generators share.
    /// </summary>
    public partial class Create
    {
        public ConfigDetails config = new ConfigDetails();

        /// <summary>
        /// Writes the front pages from the templates in Template/static, with the site's settings
        /// and the statistics tool's code, under the folder that AppSettings["VirtualDir"] names.
        /// </summary>
        public void Created()
        {
            config = new ConfigDB().GetSystemConfig();
            string target = HttpContext.Current.Server.MapPath("~/") + ConfigurationManager.AppSettings["VirtualDir"] + "/";
            Directory.CreateDirectory(target);
            foreach (string template in Directory.GetFiles(HttpContext.Current.Server.MapPath("~/Template/static/"), "*.html"))
            {
                string html = File.ReadAllText(template, Encoding.UTF8);
                html = html.Replace("$sitetitle", config.SiteTitle)
                    .Replace("$keywords", config.MetaKeywords)
                    .Replace("$description", config.MetaDescription)
                    .Replace("$statscode", config.StatsCode);
                File.WriteAllText(target + Path.GetFileName(template), html, Encoding.UTF8);
            }
        }
    }
}
