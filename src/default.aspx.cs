/*
 * Shows the admin system settings page and guards its postbacks with an anti-XSRF check that ties
 * view state to the session ID. On the first load, it hides one settings tab when the user's roles
 * may not view the usage tracking field. The Close button sends the browser back to a teamspace
 * home page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class admin_systemsettings_default : System.Web.UI.Page
{
    protected PortalSettings PortalSettings = new PortalSettings();

    #region Protected Methods
    protected void Page_Init(object sender, EventArgs e)
    {
        // This must be set during Init, before view state loads, so the view state is bound to
        // this session.
        ViewStateUserKey = Session.SessionID;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Defend against CSRF threats
        if (!Page.IsPostBack)
        {
            // Set Anti-XSRF token
            ViewState[Common.AntiXsrfTokenKey] = Page.ViewStateUserKey;

            // If the tab is hidden while the multipage still shows index 17, the selection is
            // reset to the first page.
            if (new FieldPermissionManager(PortalSettings.CurrentUser.EffectiveRoleIds).CanView(
                PortalSettings.CurrentTeamspaceKey, "UsageTrackingCode") == false)
            {
                TabTST17.Visible = false;
                if (RadMultiPage1.SelectedIndex == 17) RadMultiPage1.SelectedIndex = 0;
            }
        }
        else
        {
            // Validate the Anti-XSRF token
            if ((string)ViewState[Common.AntiXsrfTokenKey] != Page.ViewStateUserKey)
            {
                // A postback whose stored token differs from the session-bound key is stopped
                // here.
                throw new InvalidOperationException("Validation of Anti-XSRF token failed.");
            }
        }
    }

    protected void Close_Click(object sender, EventArgs e)
    {
        RedirectToTeamspace();
    }
    #endregion

    #region Private Methods
    private void RedirectToTeamspace()
    {
        // A teamspace key stored in the session takes precedence; a missing or empty value falls
        // back to the current teamspace.
        string teamspaceKey = HttpContext.Current.Session["admin_systemsettings_default_asp-TeamspaceKey"] as string;
        if (string.IsNullOrEmpty(teamspaceKey))
            teamspaceKey = PortalSettings.CurrentTeamspaceKey;
        // The absolute URL is the portal's base URL joined directly with the teamspace home page
        // path, with no separator added.
        string url = string.Format(@"{0}{1}",
            PortalSettings.Global.PortalFullyQualifiedURL,
            Utilities.GetTeamspaceHomePageUrl(teamspaceKey, PortalSettings));

        Utilities.SetParent(this, url);
    }
    #endregion
}
