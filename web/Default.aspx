<%@ Page Language="C#" Inherits="_Default" %>
<html>
<head><meta charset="utf-8" /><title>投票列表</title></head>
<body>
<form id="form1" runat="server">
<h2>投票列表</h2>
<asp:GridView ID="ReVote" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="votetitle" HeaderText="投票标题" />
    <asp:BoundField DataField="endtime" HeaderText="截止日期" />
    <asp:HyperLinkField Text="投票" DataNavigateUrlFields="voteid" DataNavigateUrlFormatString="viewvote.aspx?ID={0}" />
    <asp:HyperLinkField Text="查看结果" DataNavigateUrlFields="voteid" DataNavigateUrlFormatString="GetResult.aspx?ID={0}" />
  </Columns>
</asp:GridView>
<a href="admin/login.aspx">管理员登录</a>
</form>
</body>
</html>
