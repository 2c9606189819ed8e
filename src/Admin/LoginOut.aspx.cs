/*
 * Ends the admin session by leaving Session["UserID"] as an empty string, which the other pages'
 * checks treat as logged out, then shows an alert and returns to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_LoginOut : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["UserID"] = null;
        Session["UserID"] = "";
        Response.Write("<script language=javascript>window.alert('已安全退出，单击确定返回首页！');window.location.href=('Admin_Login.aspx')</script>"); 

    }
}
