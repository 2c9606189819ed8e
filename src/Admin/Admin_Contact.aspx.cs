/*
 * Lets a logged-in administrator view and replace the contact text kept in the contact table.
 * Page_Load checks the session, then on first load only DataToBind copies the stored text into
 * TxtContent; BtnSubmit_Click later writes the edited box back to the table and reloads the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Admin_Admin_Contact : System.Web.UI.Page
{
    OleDbConnection MyConn;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserID"] == "" || Session["UserID"] == null)
        {
               Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>"); 
               Response.End();
        }
        // Binding only on first load keeps the edited text on postback; rebinding here would
        // replace it before BtnSubmit_Click reads it.
        if (!IsPostBack)
        {
            DataToBind();
        }
    }
    protected void BtnSubmit_Click(object sender, EventArgs e)
    {
        MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand MyCommand = new OleDbCommand("Update contact set Contact=?", MyConn);
        MyCommand.Parameters.AddWithValue("@Contact", TxtContent.Text ?? "");
        MyCommand.ExecuteNonQuery();
        Response.Write("<script>alert('联系我们更新成功');window.location.href='Admin_Contact.aspx'</script>");
        MyConn.Close();
    }
    public void DataToBind()
    {
        MyConn = DB.CreateDB();
        MyConn.Open();
        string strSqlW = "select * from contact";
        OleDbCommand MyCommand = new OleDbCommand(strSqlW, MyConn);
        OleDbDataReader MyReader = MyCommand.ExecuteReader();
        // Each row overwrites the box, so with several rows the last one read is shown.
        while (MyReader.Read())
        {
            TxtContent.Text = MyReader["Contact"].ToString();
        }
        MyReader.Close();
        MyConn.Close();
    }
}
