<%@ Page Language="C#" Inherits="admin" %>
<html>
<head><meta charset="utf-8" /><title>投票管理</title></head>
<body>
<form id="form1" runat="server">
<h2>投票管理</h2>
<asp:LinkButton ID="btnSel" runat="server" CausesValidation="false">刷新</asp:LinkButton>
<asp:GridView ID="ReVote" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="votetitle" HeaderText="投票标题" />
    <asp:BoundField DataField="endtime" HeaderText="截止日期" />
    <asp:HyperLinkField Text="删除" DataNavigateUrlFields="voteid" DataNavigateUrlFormatString="delvote.aspx?ID={0}" />
    <asp:HyperLinkField Text="投票人" DataNavigateUrlFields="voteid" DataNavigateUrlFormatString="ViewUser.aspx?ID={0}" />
  </Columns>
</asp:GridView>
<h3>新建投票</h3>
<p>标题：<asp:TextBox ID="Title" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Title" ErrorMessage="请输入标题" /></p>
<p>类型：<asp:RadioButtonList ID="votetype" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem ID="option1" Value="0" Selected="True">单选</asp:ListItem>
  <asp:ListItem ID="option2" Value="1">多选</asp:ListItem>
</asp:RadioButtonList></p>
<p>选项（每行一项，最多十行）：<br /><asp:TextBox ID="vote" runat="server" TextMode="MultiLine" Rows="10" />
<asp:RequiredFieldValidator ID="IsnullTextbox" runat="server" ControlToValidate="vote" ErrorMessage="请输入选项" /></p>
<p>截止日期（如 2026-12-31）：<asp:TextBox ID="date" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="date" ErrorMessage="请输入截止日期" /></p>
<asp:Button ID="Button1" runat="server" Text="创建投票" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" Text="投票设定成功！" Visible="false" />
<asp:Button ID="Button2" runat="server" Text="返回首页" Visible="false" CausesValidation="false" OnClick="Button2_Click" />
</form>
</body>
</html>
