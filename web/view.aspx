<%@ Page Language="C#" Inherits="view" %>
<html>
<head><meta charset="utf-8" /><title>投票</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
