<%@ Page Language="C#" Inherits="view" %>
<html>
<head><title>投票</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
