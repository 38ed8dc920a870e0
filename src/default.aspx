<%@ Page CodeFile="default.aspx.cs" Inherits="admin_systemsettings_default" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" %>
<form runat="server">
<telerik:RadTab ID="TabTST17" runat="server">Usage Tracking Code</telerik:RadTab>
<telerik:RadMultiPage ID="RadMultiPage1" runat="server"><telerik:RadPageView runat="server">General settings</telerik:RadPageView></telerik:RadMultiPage>
<asp:Button ID="Close" runat="server" Text="Close" OnClick="Close_Click" />
</form>
