<%@ Page Language="C#" Inherits="admin_ViewUser" %>
<html>
<head><meta charset="utf-8" /><title>投票人</title></head>
<body>
<form id="form1" runat="server">
<h2>投票人</h2>
<asp:GridView ID="ReVote" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="IPAddress" HeaderText="IP 地址" />
    <asp:BoundField DataField="votename" HeaderText="姓名" />
  </Columns>
</asp:GridView>
<a href="admin.aspx">返回管理</a>
</form>
</body>
</html>
