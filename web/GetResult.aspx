<%@ Page Language="C#" Inherits="GetResult" %>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>投票结果</title></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="Label4" runat="server" Text="投票结果：" /><asp:Label ID="Label2" runat="server" /></h2>
<table>
<% for (int i = 0; i < strvotecontent.Length; i++) { %>
<tr><td><%= strvotecontent[i] %></td><td><%= strvotenumber[i] %> 票</td></tr>
<% } %>
</table>
<p><asp:Label ID="Label1" runat="server" Text="总票数：" /><asp:Label ID="count" runat="server" /></p>
<a href="Default.aspx">返回首页</a>
</form>
</body>
</html>
