/*
 * Shows the title of one vote and the sum of its counts, for the vote whose number comes in the ID
 * query value. The record keeps its options and their counts as two texts split on the pipe sign
 * and matched by position.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Security.Cryptography;
using System.Web.UI.WebControls;

using VoteLibrary.BLL;


public partial class GetResult : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    protected string[] strvotecontent;
    
    protected string[] strvotenumber;
    
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected System.Web.UI.WebControls.Label Label4;
    
    protected System.Web.UI.WebControls.Label Label1;
    
    protected System.Web.UI.WebControls.Label Label2;
    
    protected System.Web.UI.WebControls.Label count;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
           string id = Request.QueryString["ID"];
           vote getvote = new vote();
           // Convert.ToInt32 turns a missing ID into zero and throws on text that is not a number.
           VoteLibrary.model.vote m = getvote.GetModel(Convert.ToInt32(id));

           strvotecontent = (m.votecontent).Split('|');
           strvotenumber = (m.votenumber).Split('|');
           
           Label2.Text = m.votetitle;
           int c = 0;
           // Adds up the count text at each option's position, so counts 3|5|2 show a total of 10.
           for(int i=0;i<strvotecontent.Length;i++)
           {
               c +=Convert.ToInt32(strvotenumber[i]);
           }
           count.Text = (c).ToString();
        }
    }
    
    /// <summary>
    /// Typed access to the request's profile and to the application object, both taken from the
    /// current context.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
}
