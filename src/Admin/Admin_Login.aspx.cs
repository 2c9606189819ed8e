/*
 * Checks administrator credentials against the admin table and starts the session that the other
 * admin pages test. The click handler looks up the stored pwd for the posted name and passes both
 * values to DB.CheckPwd. On success it puts the name into Session["UserID"] and moves to
 * Admin_Main.aspx; otherwise an alert sends the user back here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


public partial class Admin_Admin_Login : System.Web.UI.Page
{
    OleDbConnection MyConn;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            UserName.Text = "";
            UserPwd.Text = "";
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        MyConn = DB.CreateDB();        
        MyConn.Open();
        string UserNameVar = HTMLEncode(Request.Form["UserName"].ToString());
        string UserPwdVar = HTMLEncode(Request.Form["UserPwd"].ToString());        
        OleDbCommand MyComm = new OleDbCommand("select pwd from admin where admin=?", MyConn);
        MyComm.Parameters.AddWithValue("@admin", UserNameVar);
        // Convert.ToString turns a missing row (a null scalar) into an empty string, so an unknown
        // name reaches CheckPwd with "" as the stored value.
        string StoredPwd = Convert.ToString(MyComm.ExecuteScalar());
        if (DB.CheckPwd(UserPwdVar, StoredPwd))
        {            
            Session["UserID"] = UserName.Text;           
            // Passing false leaves the response running, so the connection below is still closed.
            Response.Redirect("Admin_Main.aspx", false);
        }
        else
        {
            Response.Write("<script language=javascript>window.alert('请您正确输入');window.location.href=('Admin_Login.aspx');</script>"); 
        }
        MyConn.Close();
}

    private static string HTMLEncode(string fString)
    {
        if (fString != string.Empty)
        {
            fString.Replace("<", "&lt;");
            fString.Replace(">", "&rt;");
            fString.Replace("\"", "&quot;");
            fString.Replace("\'", "&#39;");
            fString.Replace("\r", "");
            fString.Replace("\n", "<BR> ");
        }
        return fString;
    }
}
