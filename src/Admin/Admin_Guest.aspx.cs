/*
 * Lists the guestbook table in the GuestList grid and lets an admin delete entries and move
 * between pages. Deleting and paging both change the grid state and then call DataToBind, which
 * refills the grid from the database so it matches the table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


public partial class Admin_Admin_Guest : System.Web.UI.Page
{
    OleDbConnection MyConn;
    protected void Page_Load(object sender, EventArgs e)
    {
        if(Session["UserID"] == "" || Session["UserID"] == null)
        {
            Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            DataToBind();
        }
    }

    public void DataToBind()
    {
        MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand cmd = new OleDbCommand("select * from guestbook", MyConn);
        DataSet ds = new DataSet();
        OleDbDataAdapter adpt = new OleDbDataAdapter(cmd);
        adpt.Fill(ds, "guestbook");
        GuestList.DataSource = ds;
        // Setting id as the key field lets the delete handler find a row's id from its item index.
        GuestList.DataKeyField = "id";
        GuestList.DataBind();
        MyConn.Close();
    }
    protected void GuestList_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        MyConn = DB.CreateDB();
        // ItemIndex is the row's position on the current page, and DataKeys holds the keys in that
        // same order.
        string strid = GuestList.DataKeys[e.Item.ItemIndex].ToString();
        MyConn.Open();
        OleDbCommand cmd = new OleDbCommand("delete from guestbook where id=?", MyConn);
        cmd.Parameters.AddWithValue("?", Convert.ToInt32(strid));
        cmd.ExecuteNonQuery();
        MyConn.Close();
        // If the deleted row was the only one on a later page, the index drops back one page. For
        // example, page index 2 with one item becomes 1, so the rebind does not show an empty
        // page.
        if (GuestList.Items.Count == 1 && GuestList.CurrentPageIndex > 0)
        {
            GuestList.CurrentPageIndex--;
        }
        DataToBind();
    }
    protected void GuestList_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the confirm prompt. The delete link is expected as the first control
        // of the second cell, and a false result from confirm cancels the postback.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((LinkButton)e.Item.Cells[1].Controls[0]).Attributes.Add("onclick", "return confirm('确认删除?')");
        }
    }
    protected void GuestList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // Setting the index alone does not change what is shown; the rebind is what renders the
        // new page.
        GuestList.CurrentPageIndex = e.NewPageIndex;
        DataToBind();
    }
}
