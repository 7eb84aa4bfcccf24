/*
 * Writes the word yes into the response on any request, first load or postback, on which the
 * CheckBox1 box is ticked, since the check is not limited to postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class ceshi : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.CheckBox CheckBox1;

    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (CheckBox1.Checked == true)
        {
            Response.Write("yes");
        }
    }
}
