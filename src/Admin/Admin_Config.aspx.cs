/*
 * Loads the site's title, keywords and description from the title table into three text boxes on
 * the first request, and writes the edited values back on submit. Each method opens its own
 * connection from DB.CreateDB and stores it in MyConn.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Admin_Admin_Config : System.Web.UI.Page
{
    OleDbConnection MyConn;
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing or empty UserID in session sends the visitor to Admin_Login.aspx with an
        // alert, and Response.End stops the page so nothing is loaded.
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
        OleDbCommand myComm = new OleDbCommand("select * from title", MyConn);
        OleDbDataReader dr = myComm.ExecuteReader();
        // If the table holds several rows, each one overwrites the boxes, so the last row read is
        // what is shown.
        while(dr.Read())
        {
            TxtTitle.Text = dr["title"].ToString();
            TxtGj.Text = dr["Keywords"].ToString();
            TxtDes.Text = dr["Description"].ToString();
        }
        dr.Close();
        MyConn.Close();
    }
    protected void BtnSubmit_Click(object sender, EventArgs e)
    {
        MyConn = DB.CreateDB();
        MyConn.Open();
        string strtitle,strGj,strDes;
        strtitle = TxtTitle.Text;
        strGj = TxtGj.Text;
        strDes = TxtDes.Text;
        // With no WHERE clause every row of title is updated. OleDb binds the ? markers by
        // position, so the parameters must be added in column order.
        OleDbCommand myComm = new OleDbCommand("update title set Title=?,Keywords=?,Description=?", MyConn);
        myComm.Parameters.AddWithValue("?", strtitle ?? "");
        myComm.Parameters.AddWithValue("?", strGj ?? "");
        myComm.Parameters.AddWithValue("?", strDes ?? "");
        myComm.ExecuteNonQuery();
        MyConn.Close();
    }
}
