/*
 * Adds one row to sale_net from four posted form fields, then shows an alert and reloads the page.
 * Page_Load only checks the session, and no data is bound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Admin_Admin_Sale : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(Session["UserID"] == "" || Session["UserID"] == null)
        {
            Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>");
            Response.End();
        }
    }

    protected void BtnSubmit_Click(object sender, EventArgs e)
    {
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        string strtitle, straddr, strsale, strfax;
        // Fields are read from Request.Form by name. A missing field gives null, which is stored
        // as an empty string.
        strtitle = Request.Form["TxtTitle"];
        straddr = Request.Form["TxtAddr"];
        strsale = Request.Form["TxtSale"];
        strfax = Request.Form["TxtFax"];
        // The parameter order must match the column list: com_name, addr, tel, fax.
        OleDbCommand myComm = new OleDbCommand("insert into sale_net(com_name,addr,tel,fax) values(?,?,?,?)", MyConn);
        myComm.Parameters.AddWithValue("?", strtitle ?? "");
        myComm.Parameters.AddWithValue("?", straddr ?? "");
        myComm.Parameters.AddWithValue("?", strsale ?? "");
        myComm.Parameters.AddWithValue("?", strfax ?? "");
        myComm.ExecuteNonQuery();
        MyConn.Close();
        // Reloading the page resets the form for another entry.
        Response.Write("<script language=javascript>window.alert('添加成功，单击确定返回添加页面');window.location.href=('Admin_Sale.aspx');</script>");
    }
}
