<%@ Page Language="C#" Inherits="admin_delvote" %>
<html>
<head><meta charset="utf-8" /><title>删除投票</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
