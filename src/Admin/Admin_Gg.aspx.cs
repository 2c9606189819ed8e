/*
 * Lists and deletes the products of one category, chosen by the p query value, in a paged DataGrid
 * keyed by id. DataToBind runs on every load, postbacks included, and again after each delete or
 * page change, so the grid is rebuilt from the table each time.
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

public partial class Admin_Admin_Gg : System.Web.UI.Page
{
    OleDbConnection MyConn;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserID"] == "" || Session["UserID"] == null)
        {
               Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>"); 
               Response.End();
        }
        DataToBind();
    }
    private void DataToBind()
    {
        string ggtype = Request.QueryString["p"];
        MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand comm = new OleDbCommand("select * from product where pro_name=?", MyConn);
        // Without a p value, the query matches only rows whose pro_name is empty.
        comm.Parameters.AddWithValue("@pro_name", ggtype ?? "");
        DataSet ds = new DataSet();
        OleDbDataAdapter odda = new OleDbDataAdapter(comm);
        odda.Fill(ds, "product");
        // DataKeyField = id lets the delete handler map a row's index back to its database id
        // through DataKeys.
        GgGrid.DataKeyField = "id";
        GgGrid.DataSource = ds;
        GgGrid.DataBind();
        MyConn.Close();
    }
    protected void GgGrid_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        MyConn = DB.CreateDB();
        MyConn.Open();
        string delid = GgGrid.DataKeys[e.Item.ItemIndex].ToString();
        OleDbCommand MyComm = new OleDbCommand("delete from product where id=?", MyConn);
        MyComm.Parameters.AddWithValue("@id", Convert.ToInt32(delid));
        MyComm.ExecuteNonQuery();
        MyConn.Close();
        // When the deleted row was the only one on a page past the first, step back one page.
        // Deleting the lone row at page index 2 rebinds at index 1 instead of showing an empty
        // page.
        if (GgGrid.Items.Count == 1 && GgGrid.CurrentPageIndex > 0)
        {
            GgGrid.CurrentPageIndex--;
        }
        DataToBind();
    }
    protected void GgGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Stores the row's colour in the page-global c so onmouseout can restore it; the third
            // cell's delete link gets a confirm, and choosing cancel stops the postback.
            e.Item.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#1e90ff'");
            e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            ((LinkButton)e.Item.Cells[2].Controls[0]).Attributes.Add("onclick", "return confirm('确认删除?')");
        }
    }
    protected void GgGrid_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        GgGrid.CurrentPageIndex = e.NewPageIndex;
        DataToBind();
    }
}
