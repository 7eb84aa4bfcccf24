<%@ Page Language="C#" Inherits="viewvote" %>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>投票</title></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="Label2" runat="server" /></h2>
<asp:PlaceHolder ID="PlaceHolder1" runat="server" />
<p>已投票数：<asp:Label ID="label1" runat="server" /></p>
<p>您的姓名：<asp:TextBox ID="votename" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="votename" ErrorMessage="请输入姓名" /></p>
<asp:Button ID="Button1" runat="server" Text="投票" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回首页" CausesValidation="false" PostBackUrl="Default.aspx" />
</form>
</body>
</html>
