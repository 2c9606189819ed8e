/*
 * Fills a sidebar user control from GetContent queries on first load: two grids, a poll title
 * label and a radio list of poll options. A button click checks that an option is chosen, records
 * a vote through GetContent and replies with a script alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class Controllers_Left : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's radio selection on postback, since
        // rebinding would clear it before Button1_Click reads it.
        if (!IsPostBack)
        {
            BindToList();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        bool selected = false;

        for (int i = 0; i < RadioButtonList1.Items.Count; i++)
        {
            if (RadioButtonList1.Items[i].Selected)
            {
                selected = true;
            }
        }

        if (selected!=false)
        {
             GetContent gct; 
             gct = new GetContent();
             gct.GetAddVote(RadioButtonList1.SelectedValue); 
             // After the alert, history.back returns the browser to the previous page.
             Response.Write("<script language=javascript>window.alert('投票成功!');history.back(-1)</script>"); 
        }
        else
        {
            Response.Write("<script language=javascript>window.alert('请选择您要投票的项目！')</script>");
        }
    }

    private void BindToList() {
        GetContent gct;
        OleDbDataReader pr;
        gct = new GetContent();
        pr = gct.GetGg();
        DataGrid1.DataSource = pr;
        DataGrid1.DataBind();
        // Each reader is closed right after binding, since DataBind has already read it through.
        pr.Close();

        GetContent gctLink;
        OleDbDataReader prLink;
        gctLink = new GetContent();
        prLink = gctLink.GetLink();
        DataGrid2.DataSource = prLink;
        DataGrid2.DataBind();
        prLink.Close();


        GetContent vote;
        OleDbDataReader votes;
        vote = new GetContent();
        votes = vote.GetVote();
        // Each row overwrites the label, so with several rows the last title read is shown.
        while (votes.Read())
        {
            LabTitle.Text = votes["VoteMasterTitle"].ToString();
        }
        votes.Close();


        GetContent voteSingle;
        OleDbDataReader voteSingles;
        voteSingle = new GetContent();
        voteSingles = voteSingle.GetSinVote();
        RadioButtonList1.DataSource = voteSingles;
        // Each option shows its VoteItem text and posts back its VoteID, which Button1_Click
        // passes to GetAddVote.
        RadioButtonList1.DataTextField = "VoteItem";
        RadioButtonList1.DataValueField = "VoteID";
        RadioButtonList1.DataBind();
        voteSingles.Close();
    }
}
