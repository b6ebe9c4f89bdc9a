using System.Web.UI;

namespace web.Template.moban.Modules
{
    /// <summary>
    /// The member pages' menu.
    /// </summary>
    public class MemberMenu : UserControl
    {
    }
}
