/*
 * Shows the rows that the IP business object returns for the vote whose ID is in the query string.
 * Only a session holding a non-empty admin value may see it; otherwise the page sends the user to
 * login.aspx.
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

public class admin_ViewUser : System.Web.UI.Page
{
    protected GridView ReVote;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Convert.ToString(Session["admin"]) == "")
        {
            Response.Redirect("login.aspx");
            return;
        }
        string voteID = Request.QueryString["ID"];
        if (!Page.IsPostBack)
        {
            int id;
            // When ID is missing or not a number, TryParse leaves id at 0, so the filter becomes
            // "voteID =0" and no exception is thrown.
            int.TryParse(voteID, out id);
            IP bllvote = new IP();
            DataTable dt = bllvote.GetList("voteID =" + id).Tables[0];
            ReVote.DataSource = dt;
            ReVote.DataBind();
        }
    }
}
