/*
 * Shows the guestbook page and stores a submitted message. Page_Load data-binds only on the first
 * request. Button1_Click reads six fields straight from the posted form and inserts them as one
 * guestbook row. It then writes a script that alerts success and reloads Guestbook.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Guestbook : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
            DataBind();

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string title = Request.Form["title"];
        string email = Request.Form["email"];
        string tel = Request.Form["tel"];
        string addr = Request.Form["addr"];
        string UserName = Request.Form["UserName"];
        string content = Request.Form["content"];
        OleDbConnection conn = DB.CreateDB();
        conn.Open();
        // OleDb binds parameters by position to the ? markers, so the AddWithValue calls must keep
        // the column order; their names play no part in matching.
        OleDbCommand adoCmd = new OleDbCommand("insert into guestbook(title,email,tel,addr,name,content) values(?,?,?,?,?,?)", conn);
        // A field missing from the post reads as null and is bound as an empty string instead.
        adoCmd.Parameters.AddWithValue("@title", title ?? string.Empty);
        adoCmd.Parameters.AddWithValue("@email", email ?? string.Empty);
        adoCmd.Parameters.AddWithValue("@tel", tel ?? string.Empty);
        adoCmd.Parameters.AddWithValue("@addr", addr ?? string.Empty);
        adoCmd.Parameters.AddWithValue("@name", UserName ?? string.Empty);
        adoCmd.Parameters.AddWithValue("@content", content ?? string.Empty);
        adoCmd.ExecuteNonQuery();
        Response.Write("<script language=javascript>window.alert('留言成功，现在返回留言页面');window.location.href='Guestbook.aspx';</script>");
        conn.Close();
    }
}
