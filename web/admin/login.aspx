<%@ Page Language="C#" Inherits="admin_Login" %>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
<h2>管理员登录</h2>
<p>用户名：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p>密码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password" /></p>
<asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回首页" PostBackUrl="../Default.aspx" />
</form>
</body>
</html>
