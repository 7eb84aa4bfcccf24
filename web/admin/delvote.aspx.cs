/*
 * On first load, deletes the vote and then the IP records matching the ID query-string value, and
 * returns to admin.aspx. A missing ID or an empty admin session goes to login.aspx instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using VoteLibrary.BLL;
using BLL = VoteLibrary.BLL;

public class admin_delvote : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(Request.QueryString["ID"]==null || Convert.ToString(Session["admin"])=="")
        {
            Response.Redirect("login.aspx");
            return ;

        }
        if (!Page.IsPostBack)
        {
            String voteid = Request.QueryString["ID"];
            BLL.vote bllvote=new BLL .vote ();
            // The same integer ID is passed to both deletes. Convert.ToInt32 throws if ID is not
            // numeric.
            bllvote.Delete (Convert .ToInt32(voteid));
            BLL.IP bllip=new BLL.IP ();
            bllip.Delete (Convert.ToInt32 (voteid));
            Response.Redirect("admin.aspx");
        }
    }
}
