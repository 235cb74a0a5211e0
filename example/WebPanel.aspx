<%@ Page Language="C#" %>
<script runat="server">
	void Details_ExpandedStateChanged(object sender, Infragistics.WebUI.Misc.WebPanel.ExpandedStateChangedEventArgs e)
	{
		Log.Text = "ExpandedStateChanged: Expanded is now " + Details.Expanded;
	}
</script>
<html>
<head><title>WebPanel</title></head>
<body>
<form id="form1" runat="server">
  <%-- No licence can be had here: this page stops at WebPanel's licence check (LicenseException). --%>
  <igmisc:WebPanel ID="Details" runat="server" Width="320px" Header-Text="Details" Header-TextAlignment="Left"
      Header-ExpandedAppearance-Style-BackColor="Navy" Header-ExpandedAppearance-Style-ForeColor="White"
      Header-ExpandedAppearance-Style-Cursor="Pointer" PanelStyle-BackColor="LightYellow"
      PanelStyle-Padding-Left="6px" OnExpandedStateChanged="Details_ExpandedStateChanged">
    <asp:Label ID="Body" runat="server" Text="Click the header to collapse or expand the panel." />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </igmisc:WebPanel>
  <asp:Label ID="Log" runat="server" />
</form>
</body>
</html>
