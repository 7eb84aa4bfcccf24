/*
 * Lets a visitor vote on the record named by the ID query value and shows its title and running
 * total. Page_Load rebuilds the options on every request as a radio list or a checkbox list, and
 * Button1_Click reads the choice back from that rebuilt control, adds one to each chosen count and
 * writes the joined counts back. Before counting it stops if the caller's address is already
 * stored for this vote or the end day has passed; after counting it stores the address and the
 * typed name.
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

public partial class viewvote : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
    protected System.Web.UI.WebControls.TextBox votename;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.Button Button2;
    protected System.Web.UI.WebControls.Label label1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Set in Page_Load, which runs before the button handler, so votefinish can read it.
    /// </summary>
    private string id;
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no ID the visitor is sent to the list page, and Response.Redirect ends the response
        // there by default.
        if (Request.QueryString["ID"] == null)
        {
            Response.Redirect("Default.aspx");
        }
        else
        {
                id = Request.QueryString["ID"];
                vote viewvote = new vote();
                VoteLibrary.model.vote getmodel = viewvote.GetModel(Convert.ToInt32(id));
                // The same record is read twice: as a model for the options and counts, and as a
                // table row for the type and title columns.
                DataTable votemess = viewvote.GetList("voteid = " + Convert.ToInt32(id)).Tables[0];
                string strvotetype = votemess.Rows[0]["votetype"].ToString();
                string[] strvotecontent,strvotenumber;
                strvotecontent = (getmodel.votecontent).Split('|');
                strvotenumber = (getmodel.votenumber).Split('|');
                System.Web.UI.WebControls.RadioButtonList rld = new RadioButtonList();
                System.Web.UI.WebControls.CheckBoxList chk = new CheckBoxList();
                int d = 0;
                
                

                // Vote type 0 gives one choice by radio buttons; any other value gives a checkbox
                // list for several choices.
                if (Convert.ToInt32(strvotetype) == 0)
                {
                    // There is no IsPostBack guard, because the list must be created again with
                    // the same ID on each postback so the click handler can find it and read the
                    // posted choice.
                    for (int i = 0; i < strvotecontent.Length; i++)
                    {
                        rld.Items.Add(strvotecontent[i]);
                        d += Convert.ToInt32(strvotenumber[i]);
                    }

                    rld.ID = "radio1";
                    PlaceHolder1.Controls.Add(rld);
                }
                else
                {
                    for (int i = 0; i < strvotecontent.Length; i++)
                    {
                        chk.Items.Add(strvotecontent[i]);
                        d += Convert.ToInt32(strvotenumber[i]);
                    }

                    chk.ID = "check1";
                    PlaceHolder1.Controls.Add(chk);
                }

                label1.Text = Convert.ToString(d);  //投票一共为几票
                Label2.Text = votemess.Rows[0]["votetitle"].ToString();
        }

    }



    /// <summary>
    /// The already-voted check runs before the end-day check, so a repeat voter sees only the first
    /// message.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (isvote())
        {
            return;
        }
        if (votefinish())
        {
            return;
        }
        string getid = Request.QueryString["ID"];
        vote viewvote = new vote();
        VoteLibrary.model.vote getmodel = viewvote.GetModel(Convert.ToInt32(getid));
         int votetype = getmodel.votetype;
         string[] strvotecontent,strvotenumber;
         strvotecontent = getmodel.votecontent.Split('|');
         strvotenumber = getmodel.votenumber.Split('|');
         // Marks each option with 1 or 0 for a checkbox vote; it is filled only when the type is
         // 1.
         string[] selected = new string[strvotenumber.Length];
         string newvotenumber = "";
         if (votetype == 1)
         {
             System.Web.UI.WebControls.CheckBoxList chk = (System.Web.UI.WebControls.CheckBoxList)PlaceHolder1.FindControl("check1");
             for (int i = 0; i < strvotenumber.Length; i++)
             {
                 if (chk.Items[i].Selected)
                 {
                     selected[i] = "1";
                 }
                 else
                 {
                     selected[i] = "0";
                 }
             }
         }
         
         for (int i = 0; i < strvotecontent.Length; i++)
         {
             if (votetype == 0)
             {
                 // The radio item values equal their texts because the items were added as plain
                 // strings, so the posted value is matched against each option text. With counts
                 // 3|5|2 and the second option picked, the new text is 3|6|2.
                 if (Request.Form["radio1"] == strvotecontent[i])
                 {
                     strvotenumber[i] = Convert.ToString(Convert.ToInt32(strvotenumber[i])+1) ;
                 }
                 newvotenumber = newvotenumber + strvotenumber[i] + "|";
             }
             else
             {
                 if (selected[i]=="1")
                 {
                     strvotenumber[i] = Convert.ToString(Convert.ToInt32(strvotenumber[i])+1) ;
                 }
                 newvotenumber = newvotenumber + strvotenumber[i] + "|";
             }
         }

         // Split always yields at least one part, so there is always a trailing pipe to cut off
         // here.
         newvotenumber = newvotenumber.Substring(0, newvotenumber.Length - 1);
        VoteLibrary.model.vote  u = new VoteLibrary.model.vote();
        u.votenumber = newvotenumber;
        u.voteid = Convert.ToInt32(getid);
        vote updateVote = new vote();
        updateVote.Update(u);

         // The address is stored only after the counts are updated, and isvote reads it on later
         // clicks.
         string ip = Request.ServerVariables["REMOTE_ADDR"].ToString();
         VoteLibrary.model.IP sIP = new  VoteLibrary.model.IP();
         sIP.voteID = Convert.ToInt32(getid);
         sIP.IPAddress = ip;
         sIP.votename = votename.Text;
         VoteLibrary.BLL.IP insertIP = new VoteLibrary.BLL.IP();
         insertIP.Add(sIP);

         Response.Write("<script>alert(\"投票完成！\");</script>");
    }


    private bool votefinish()
    {
        vote vote = new vote();
        DataTable dt = vote.GetList("voteid =" + Convert.ToInt32(id)).Tables[0];
        // Strips separator signs from the stored end time so its digits can be compared as one
        // number with today's yyyyMMdd. When the remaining digits read as yyyyMMdd, voting closes
        // only after that day, so the end day itself still accepts votes.
        string endtime = dt.Rows[0]["endtime"].ToString().Replace(".", "").Replace(",", "").Replace("。", "").Replace("，", "").Replace("_", "").Replace("-", "").Replace("|", "").Replace("/", "").Replace("+", "").Replace(":", "").Replace("：", ""); ;
        if (Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")) > Convert.ToInt32(endtime))
        {
            Response.Write("<script>alert(\"投票已经过期！\");</script>");
            return true;
        }
        else
        {
            return false;
        }

    }

    



    private bool isvote()
    {
        string getid = Request.QueryString["ID"];
        IP bllip = new VoteLibrary.BLL.IP();
        // Looks up stored votes for this vote number and the caller's address, doubling any
        // apostrophe in the address inside the quoted condition; any matching row counts as having
        // voted.
        DataTable votetimes = bllip.GetList(" voteID = " + Convert.ToInt32(getid) + " and IPAddress = '" + Request.ServerVariables["REMOTE_ADDR"].ToString().Replace("'", "''") + "'").Tables[0];
        if (votetimes.Rows.Count == 0)
        {
            return false;
        }
        else
        {
            if (votetimes.Rows[0]["IPAddress"] != null )
            {
                Response.Write("<script>alert(\"您已经投过票了！\");</script>");
                return true;
            }
        }
        return false;
    }
}
