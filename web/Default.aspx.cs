/*
 * Shows every vote record whose voteid is above zero in the ReVote grid, querying through the vote
 * business class only on the first request of the page and not on its postbacks.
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

public partial class _Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.GridView ReVote;

    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    { 
       

        if (Page.IsPostBack==false)
        {
            getVote();
        }
    }



    private void getVote()
    {

        vote reVote = new vote();
        // GetList takes a filter condition as text and returns a DataSet; the rows of its first
        // table are bound to the grid.
        DataTable dt = reVote.GetList("voteid > 0").Tables[0];

        ReVote.DataSource =dt;
        ReVote.DataBind();
    }
    

}
