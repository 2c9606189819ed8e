/*
 * Shows the sale_net table in a paged DataGrid keyed by id and lets an administrator delete rows.
 * The grid binds on first load and after page changes. A delete does not rebind; instead it writes
 * an alert that reloads the page from scratch.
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
public partial class Admin_Admin_SaleList : System.Web.UI.Page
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
            DataToBind();
        }
    }
    public void DataToBind()
    {
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand MyComm = new OleDbCommand("select * from sale_net",MyConn);
        DataSet ds=new DataSet();
        OleDbDataAdapter myda = new OleDbDataAdapter(MyComm);
        myda.Fill(ds, "sale_net");
        GridList.DataSource = ds;
        // DataKeyField = id is what lets GridList_DeleteCommand turn a row index into the id to
        // delete.
        GridList.DataKeyField = "id";
        GridList.DataBind();
        MyConn.Close();
    }
    protected void GridList_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        string DelId = GridList.DataKeys[e.Item.ItemIndex].ToString();
        OleDbCommand MyComm=new OleDbCommand("delete * from sale_net where id=?",MyConn);
        MyComm.Parameters.AddWithValue("@id", Convert.ToInt32(DelId));
        MyComm.ExecuteNonQuery();
        MyConn.Close();
        // The reload is a fresh request, so the grid's current page index is lost and the list
        // opens on its first page.
        Response.Write("<script language=javascript>window.alert('删除成功，单击确定返回列表页面');window.location.href=('Admin_SaleList.aspx');</script>");
    }
    protected void GridList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        GridList.CurrentPageIndex = e.NewPageIndex;
        DataToBind();
    }
}
