/*
 * Manages administrator accounts: adding, listing, changing a password and deleting. New names
 * pass through CustomValidator1, which calls findAdmin and rejects any name already in the admin
 * table; only then does Button1_Click insert the name with DB.HashPwd of the password. The grid is
 * keyed by id and rebinds through BindToDataGrid after every edit, cancel, update, delete or page
 * change.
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

public partial class Admin_Admin_User : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserID"] == "" || Session["UserID"] == null)
        {
               Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>"); 
               Response.End();
        }
        if (!this.Page.IsPostBack)
        {
            BindToDataGrid();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // IsValid reflects the validation already run for the button, including
        // CustomValidator1_ServerValidate, so a duplicate name skips the insert.
        if (IsValid)
        {
            string UserName = Request["UserName"].ToString();
            string UserPwd = Request["UserPwd"].ToString();
            OleDbConnection MyConn = DB.CreateDB();
            MyConn.Open();
            OleDbCommand MyComm = new OleDbCommand("insert into admin(admin,pwd) values(?,?)",MyConn);
            MyComm.Parameters.AddWithValue("@admin", UserName);
            MyComm.Parameters.AddWithValue("@pwd", DB.HashPwd(UserPwd));
            MyComm.ExecuteNonQuery();
            Response.Write("<script language=javascript>window.alert('添加成功！');window.location.href='Admin_User.aspx';</script>");
            MyConn.Close();
        }
    }
    /// <summary>
    /// Counts rows with the given name, and any count above zero means the name is taken. A null
    /// name is looked up as an empty string.
    /// </summary>
    public static bool findAdmin(string UserName)
    {
        OleDbConnection MyConn = DB.CreateDB ();
        MyConn.Open();
        OleDbCommand comm = new OleDbCommand("select count(*) from admin where admin=?",MyConn);
        comm.Parameters.AddWithValue("@admin", UserName ?? "");
        int number = Convert.ToInt32(comm.ExecuteScalar ());
        MyConn.Close();
        if (number > 0)
        {
            return true;
        }
        return false;
    }
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string UserName = args.Value;
        if (findAdmin(UserName))
        {
            args.IsValid=false;
            return;
        }
        args.IsValid=true;
    }
    private void BindToDataGrid()
    {
        DataSet ds = new DataSet();
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        // The pwd column is selected as an empty string, so stored hashes never reach the grid and
        // the edit box opens blank.
        OleDbCommand comm = new OleDbCommand("select id,admin,'' as pwd from admin",MyConn);
        OleDbDataAdapter oda = new OleDbDataAdapter(comm);
        oda.Fill(ds,"admin");
        DataGrid1.DataKeyField = "id";
        DataGrid1.DataSource = ds.Tables["admin"];
        DataGrid1.DataBind();
        MyConn.Close();
    }
    protected void DataGrid1_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        string DelId = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand comm = new OleDbCommand("delete from admin where id=?",MyConn);
        comm.Parameters.AddWithValue("@id", Convert.ToInt32(DelId));
        comm.ExecuteNonQuery();
        MyConn.Close();
        // If the deleted row was the only one on a page past the first, move back one page before
        // rebinding so the grid does not land on an empty page.
        if (DataGrid1.Items.Count == 1 && DataGrid1.CurrentPageIndex > 0)
        {
            DataGrid1.CurrentPageIndex--;
        }
        BindToDataGrid();
    }
    protected void DataGrid1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Swaps the hover colour through the page-global c; the fifth cell's delete link asks
            // for confirmation, and cancelling stops the postback.
            e.Item.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#1e90ff'");
            e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            ((LinkButton)e.Item.Cells[4].Controls[0]).Attributes.Add("onclick","return confirm('确认删除?')");
        }
    }
    protected void DataGrid1_EditCommand(object source, DataGridCommandEventArgs e)
    {
        // EditItemIndex takes effect only on the rebind, when the row renders with text boxes.
        DataGrid1.EditItemIndex = e.Item.ItemIndex;
        BindToDataGrid();
    }
    protected void DataGrid1_CancelCommand(object source, DataGridCommandEventArgs e)
    {
        DataGrid1.EditItemIndex = -1;
        BindToDataGrid();
    }
    protected void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
    {
        string Id = DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
        // In edit mode the third cell holds the password TextBox. Whatever it contains, including
        // an empty string, is hashed and stored, replacing the old password.
        string UserPass = ((TextBox)e.Item.Cells[2].Controls[0]).Text;
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand MyComm = new OleDbCommand("Update admin Set pwd=? where id=?",MyConn);
        MyComm.Parameters.AddWithValue("@pwd", DB.HashPwd(UserPass ?? ""));
        MyComm.Parameters.AddWithValue("@id", Convert.ToInt32(Id));
        MyComm.ExecuteNonQuery();
        MyConn.Close();
        // Leaving edit mode before rebinding shows the row read-only again.
        DataGrid1.EditItemIndex = -1;
        BindToDataGrid();
    }
    protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        BindToDataGrid();
    }
}
