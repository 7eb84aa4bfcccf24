<%@ Page Language="C#" Inherits="ceshi" %>
<html>
<head><meta charset="utf-8" /><title>测试</title></head>
<body>
<form id="form1" runat="server">
<asp:CheckBox ID="CheckBox1" runat="server" Text="选中" AutoPostBack="true" />
</form>
</body>
</html>
