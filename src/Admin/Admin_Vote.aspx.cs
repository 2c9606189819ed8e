/*
 * Maintains the vote options in the vote table through a list control. BindVoteListData fills
 * ItemList with VoteItem as the text and VoteID as the value. It runs on first load and after each
 * add or delete, so the list matches the table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Vote : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserID"] == "" || Session["UserID"] == null)
        {
               Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>"); 
               Response.End();
        }
        if (!IsPostBack)
        {
            BindVoteListData();
        }
    }
    private void BindVoteListData()
    {
        OleDbConnection MyConn = DB.CreateDB();
        // The connection is not opened here; the data adapter opens and closes it itself around
        // Fill.
        OleDbCommand comm = new OleDbCommand("select * from vote", MyConn);
        DataSet ds = new DataSet();
        OleDbDataAdapter odda = new OleDbDataAdapter(comm);
        odda.Fill(ds, "vote");
        ItemList.DataTextField = "VoteItem";
        ItemList.DataValueField = "VoteID";
        ItemList.DataSource = ds;
        ItemList.DataBind();
        MyConn.Close();
    }
    protected void AddBtn_Click(object sender, EventArgs e)
    {
        // Request["Item"] reads the value by name from the request; a missing one is stored as an
        // empty item.
        string Item = Request["Item"];
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand comm = new OleDbCommand("insert into vote(VoteItem) values(?)", MyConn);
        comm.Parameters.AddWithValue("@VoteItem", Item ?? "");
        comm.ExecuteNonQuery();
        MyConn.Close();
        BindVoteListData();
    }
    protected void deleteBtn_Click(object sender, ImageClickEventArgs e)
    {
        // SelectedValue is empty when nothing is chosen, and Convert.ToInt32("") then throws a
        // FormatException.
        string deleteValue = ItemList.SelectedValue;
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand comm = new OleDbCommand("delete * from vote where VoteID=?", MyConn);
        comm.Parameters.AddWithValue("@VoteID", Convert.ToInt32(deleteValue));
        comm.ExecuteNonQuery();
        MyConn.Close();
        BindVoteListData();

    }
}
