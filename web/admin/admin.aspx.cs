/*
 * This admin page lists every vote with a positive voteid when it first loads. Button1 builds a
 * new vote from the posted form and stores it through BLL.vote.Add. It joins up to ten non-blank
 * option lines with "|" into votecontent, and builds votenum with one zero count per option. It
 * then reveals Label1 and Button2, which leads back to the site's Default.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using VoteLibrary.BLL;
using BLL = VoteLibrary.BLL;
using model = VoteLibrary.model;

public class admin : System.Web.UI.Page
{
    public string votecontent; //投票选项
    public string votenum; //选项票数

    protected LinkButton btnSel;
    protected GridView ReVote;
    protected TextBox Title;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected ListItem option1;
    protected ListItem option2;
    protected RadioButtonList votetype;
    protected TextBox vote;
    protected RequiredFieldValidator IsnullTextbox;
    protected TextBox date;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected Button Button1;
    protected Label Label1;
    protected Button Button2;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Convert.ToString(Session["admin"]) == "")
        {
            Response.Redirect("login.aspx");
            return;
        }
        if (!Page.IsPostBack)
        {
            BLL.vote bllvote = new BLL.vote();
            DataTable dt = bllvote.GetList("voteid > 0").Tables[0];
            ReVote.DataSource = dt;
            ReVote.DataBind();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // This caps how many input lines are read, not how many options are kept.
        string count = "10";   //投票个数
        string VoteType = Request.Form["votetype"];  //投票类型
        string votetemp = Request.Form["vote"];   //投票选项     
        // Single quotes are stripped from the option text before it is stored.
        votetemp = votetemp.Replace("'", "");
        int i;
        int j;

        string[] split = System.Text.RegularExpressions.Regex.Split(votetemp, "\r\n");

        int p = 0;
        for (i = 0; i < split.Length; i++)
        {
            // Empty and single-space lines are skipped and not counted in p. For example,
            // "a\r\n\r\nb" gives votecontent "a|b|" and p = 2.
            if ((split[i] != "") && (split[i] != " "))
            {
                votecontent = votecontent + split[i] + "|";
                p = p + 1;
            }
            // The break tests the line index i, not p, so at most ten lines are examined, blank
            // ones included.
            if (i >= Convert.ToInt32(count) - 1)
            {
                break;
            }

        }
        //1|2|3|
        for (j = 0; j < p; j++)
        {
            votenum = votenum + "0|";
        }
        // Both trims need at least one kept option, because votenum and votecontent stay null
        // until something is appended.
        votenum = votenum.Substring(0, votenum.Length - 1);
        votetemp = votecontent.Substring(0, votecontent.Length - 1);
        model.vote model = new model.vote();
        model.votetitle = Title.Text;
        model.votecontent = votetemp;
        model.votenumber = votenum;
        model.votetype = Convert.ToInt32(VoteType);
        // The start date is stored as an eight-digit yyyyMMdd string.
        model.startime = System.DateTime.Now.ToString("yyyyMMdd");
        // Dashes, commas, spaces, underscores, dots, slashes and colons are removed, so a date
        // typed with separators becomes plain digits like startime.
        model.endtime = date.Text.Replace("-", "").Replace(",", "").Replace(" ", "").Replace("_", "").Replace(".", "").Replace("/", "").Replace(":", "");
        BLL.vote bll = new BLL.vote();
        bll.Add(model);
        Response.Write("<script>alert(\"投票设定成功！\");</script>");

        Label1.Visible = true;
        Button2.Visible = true;
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Default.aspx");
    }
}
