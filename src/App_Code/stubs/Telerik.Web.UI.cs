// Stand-in for Telerik UI for ASP.NET AJAX: only what the page uses.
using System.Web.UI;

namespace Telerik.Web.UI
{
    public class RadTab : Control { }
    public class RadPageView : Control { }

    public class RadMultiPage : Control
    {
        public int SelectedIndex;

        protected override void Render(HtmlTextWriter writer) => Controls[SelectedIndex].RenderControl(writer);
    }
}
