/*
 * Checks the typed name and password against the admin business object's list. On a match it
 * stores the name in Session["admin"], which the other admin pages test, and opens admin.aspx. On
 * failure it clears the password box and the session value.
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

public class admin_Login : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected Button Button1;
    protected Button Button2;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        BLL.admin bll = new BLL.admin();
        // Quotes are removed from both inputs before they are placed in the filter. Any returned
        // row counts as a successful login.
        DataTable dt = bll.GetList("admin_name = '" + TextBox1.Text.Replace("'", "") + "' and  admin_password = '" + TextBox2.Text.Replace("'", "") + "'").Tables[0];
        if (dt.Rows.Count > 0)

        {
            // The unfiltered text box value is what is stored, so any non-empty name passes the
            // other pages' session checks.
            Session["admin"] = TextBox1.Text;
            Response.Redirect("admin.aspx");
        }
        else
        {
            TextBox2.Text = "";
            Session["admin"] = "";
        }
    }
}
