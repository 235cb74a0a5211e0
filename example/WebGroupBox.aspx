<%@ Page Language="C#" %>
<html>
<head><title>WebGroupBox</title></head>
<body>
<form id="form1" runat="server">
  <igmisc:WebGroupBox ID="Options" runat="server" Text="Options (down-level)" BrowserTarget="DownLevel"
      BorderColor="SteelBlue" Width="320px">
    <asp:CheckBox ID="Express" runat="server" Text="Express delivery" />
  </igmisc:WebGroupBox>
  <br />
  <igmisc:WebGroupBox ID="Shipping" runat="server" Text="Shipping" TitleAlignment="Center" ForeColor="DarkBlue"
      BorderColor="SteelBlue" BorderStyle="Solid" BorderWidth="2px" Width="320px">
    <asp:Label ID="NameLabel" runat="server" Text="Name: " AssociatedControlID="Name" />
    <asp:TextBox ID="Name" runat="server" />
  </igmisc:WebGroupBox>
</form>
</body>
</html>
