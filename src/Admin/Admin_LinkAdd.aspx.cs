/*
 * Manages the link table: it adds a title and URL pair, rejects a title that already exists, and
 * shows all links in DataGrid1 with in-place edit and delete. Each database call opens its own
 * connection from DB.CreateDB. Edit, cancel, update and delete change EditItemIndex or the table
 * and then call BindToDataGrid, so the grid reflects the new state.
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

public partial class Admin_Admin_LinkAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(Session["UserID"] == "" || Session["UserID"] == null)
        {
            Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>");
            Response.End();
        }
        if (!Page.IsPostBack)
        {
            BindToDataGrid();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // IsValid includes the result of CustomValidator1, so a title that already exists stops
        // the insert.
        if (IsValid)
        {
            // The values come from the posted form fields by name rather than from the TextBox
            // properties, and ToString throws if a field is absent from the post.
            string strtitle = Request["TxtTitle"].ToString();
            string straddurl = Request["TxtAddurl"].ToString();
            OleDbConnection MyConn = DB.CreateDB();
            MyConn.Open();
            OleDbCommand MyComd = new OleDbCommand("insert into link(title,addurl) values(?,?)", MyConn);
            MyComd.Parameters.AddWithValue("?", strtitle);
            MyComd.Parameters.AddWithValue("?", straddurl);
            MyComd.ExecuteNonQuery();
            // The alert script then reloads the page, which clears the form and rebinds the grid
            // with the new link.
            Response.Write("<script language=javascript>window.alert('添加成功！');window.location.href='Admin_LinkAdd.aspx';</script>");
            MyConn.Close();
        }
    }
    /// <summary>
    /// Counts the rows whose title matches exactly and returns true when the count is above zero. A
    /// null title is sent as an empty string.
    /// </summary>
    public static bool findLink(string title)
    {
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand myComm = new OleDbCommand("select count(*) from link where title=?", MyConn);
        myComm.Parameters.AddWithValue("?", title ?? "");
        int number = Convert.ToInt32(myComm.ExecuteScalar());
        MyConn.Close();
        if (number > 0)
            return true;
        return false;
    }
    /// <summary>
    /// args.Value is the text of the control the validator checks. Any title that findLink finds
    /// makes the page invalid.
    /// </summary>
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string value = args.Value;
        if (findLink(value))
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
    private void BindToDataGrid()
    {
        DataSet ds = new DataSet();
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand myComm = new OleDbCommand("select * from link", MyConn);
        OleDbDataAdapter da = new OleDbDataAdapter(myComm);
        da.Fill(ds, "link");
        DataGrid1.DataKeyField = "id";
        DataGrid1.DataSource = ds.Tables["link"];
        DataGrid1.DataBind();
        MyConn.Close();
    }
    protected void DataGrid1_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys gives the id of the clicked row, because BindToDataGrid sets id as the key
        // field.
        string strid = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand myComm = new OleDbCommand("delete from link where id=?", MyConn);
        myComm.Parameters.AddWithValue("?", Convert.ToInt32(strid));
        myComm.ExecuteNonQuery();
        MyConn.Close();
        BindToDataGrid();
    }
    protected void DataGrid1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the hover colour and the confirm prompt; header, footer and edit rows
        // are skipped. Cells[4] is expected to hold the delete link.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The hover script saves the current background in the page-level variable c, and
            // onmouseout restores it.
            e.Item.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#1e90ff'");
            e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            ((LinkButton)e.Item.Cells[4].Controls[0]).Attributes.Add("onclick", "return confirm('确认删除?')");
        }
    }
    protected void DataGrid1_EditCommand(object source, DataGridCommandEventArgs e)
    {
        // Setting EditItemIndex renders that row with text boxes, and the rebind is needed for the
        // change to show.
        DataGrid1.EditItemIndex = e.Item.ItemIndex;
        BindToDataGrid();
    }
    protected void DataGrid1_CancelCommand(object source, DataGridCommandEventArgs e)
    {
        // An index of -1 takes every row out of edit mode.
        DataGrid1.EditItemIndex = -1;
        BindToDataGrid();
    }
    protected void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
    {
        string strid = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
        // In edit mode, cells 1 and 2 hold the TextBoxes for the title and the address.
        string strtitle = ((TextBox)e.Item.Cells[1].Controls[0]).Text;
        string straddrurl = ((TextBox)e.Item.Cells[2].Controls[0]).Text;
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        // The parameters are bound by position in the order title, addurl, then id.
        OleDbCommand myComm = new OleDbCommand("Update link Set title=?,addurl=? where id=?", MyConn);
        myComm.Parameters.AddWithValue("?", strtitle ?? "");
        myComm.Parameters.AddWithValue("?", straddrurl ?? "");
        myComm.Parameters.AddWithValue("?", Convert.ToInt32(strid));
        myComm.ExecuteNonQuery();
        MyConn.Close();
        // Resetting EditItemIndex before the rebind returns the row to read-only display.
        DataGrid1.EditItemIndex = -1;
        BindToDataGrid();
    }
}
