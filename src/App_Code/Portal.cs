/*
 * Drives portal permissions and navigation from appSettings: Roles gives the user's
 * comma-separated role ids, and a teamspace field is viewable when a role listed under key
 * teamspace:field matches one. Helpers build a teamspace home URL and send the parent window to a
 * URL.
 */
using System.Configuration;
using System.Linq;
using System.Web;

public static class Common
{
    public const string AntiXsrfTokenKey = "AntiXsrfToken";
}

public class PortalUser
{
    public string[] EffectiveRoleIds = ConfigurationManager.AppSettings["Roles"].Split(',');
}

public class PortalSettings
{
    public static PortalSettings Global = new PortalSettings();
    public string PortalFullyQualifiedURL = ConfigurationManager.AppSettings["PortalFullyQualifiedURL"];
    public string CurrentTeamspaceKey => HttpContext.Current.Request["TeamspaceKey"];
    public PortalUser CurrentUser = new PortalUser();
}

public class FieldPermissionManager
{
    string[] roleIds;

    public FieldPermissionManager(string[] roleIds) => this.roleIds = roleIds;

    /// <summary>
    /// A missing key splits to a single empty entry, which the r != "" test rejects, so CanView
    /// returns false.
    /// </summary>
    public bool CanView(string teamspaceKey, string fieldName) =>
        (ConfigurationManager.AppSettings[teamspaceKey + ":" + fieldName] ?? "").Split(',').Intersect(roleIds).Any(r => r != "");
}

public static class Utilities
{
    public static string GetTeamspaceHomePageUrl(string teamspaceKey, PortalSettings portalSettings) =>
        "Teamspaces/" + HttpUtility.UrlEncode(teamspaceKey) + "/default.aspx";

    /// <summary>
    /// Passing true to JavaScriptStringEncode adds the surrounding quotes, so the url reaches the
    /// script as a quoted string literal.
    /// </summary>
    public static void SetParent(System.Web.UI.Page page, string url) => page.ClientScript.RegisterStartupScript(
        typeof(Utilities), "SetParent", "parent.location = " + HttpUtility.JavaScriptStringEncode(url, true) + ";", true);
}
