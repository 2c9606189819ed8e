/*
 * Adds a product row, with an optional picture, under the category named by the action query
 * value. With no file posted it inserts pro_name, title and content directly. With a file it
 * checks the extension and size, saves the upload under ~/Upload with a time-based name and stores
 * that name in the img column. After each outcome an alert sends the browser back to this page
 * with the same action value, so repeated entries stay in one category.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class Admin_Admin_Add : System.Web.UI.Page
{
    /// <summary>
    /// Byte length of the uploaded file for this request; zero when no file was chosen.
    /// </summary>
    private int FileLength;
    OleDbConnection MyConn;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserID"] == "" || Session["UserID"] == null)
        {
               Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>"); 
               Response.End();
        }
    }
    protected void BtnSubmit_Click(object sender, EventArgs e)
    {
        try
        {
            MyConn = DB.CreateDB();
            string Title = TxtTitle.Text;
            string Content = TxtContent.Text;
            // A missing action parameter makes ToString throw, and the catch below turns that into
            // an alert.
            string pro_name = Request.QueryString["action"].ToString();
            string FileName = myFile.Value;
            HttpPostedFile PostedFile = myFile.PostedFile;
            FileLength = PostedFile.ContentLength;
            if (FileLength == 0)
            {
                MyConn.Open();
                OleDbCommand MyComm = new OleDbCommand("insert into product(pro_name,title,content) values(?,?,?)", MyConn);
                MyComm.Parameters.AddWithValue("@ProName", pro_name);
                MyComm.Parameters.AddWithValue("@Title", Title ?? "");
                MyComm.Parameters.AddWithValue("@Content", Content ?? "");
                MyComm.ExecuteNonQuery();
                // JavaScriptStringEncode escapes quotes and backslashes in the action value so it
                // stays inside the quoted script string.
                Response.Write("<script>alert('数据添加成功');window.location.href='Admin_Add.aspx?action=" + HttpUtility.JavaScriptStringEncode(pro_name) + "'</script>");
                MyConn.Close();
            }
            else
            {
                // Text after the last dot, upper-cased: "photo.jpg" gives "JPG". A name with no
                // dot yields the whole name upper-cased, which then fails the extension check.
                string FileType = FileName.Substring(FileName.LastIndexOf(".") + 1).ToUpper();
                if (FileType == "JPG" || FileType == "BMP" || FileType == "GIF")
                {
                    // 200 * 1024 = 204800 bytes, so a 204801-byte picture is refused.
                    if (FileLength > (200 * 1024))
                    {
                        Response.Write("<script>alert('对不起，图片大小不能大于200K');window.location.href='Admin_Add.aspx?action=" + HttpUtility.JavaScriptStringEncode(pro_name) + "'</script>");
                        return;

                    }
                    DateTime now = DateTime.Now;
                    // The yyyyMMddhhmmssfff format gives 17 digits (hh is the 12-hour hour, fff
                    // the milliseconds), followed by a dot and the upper-cased extension.
                    string img_name = now.ToString("yyyyMMddhhmmssfff") + "." + FileType;
                    byte[] ImageContent = new byte[FileLength];
                    Stream ImageStream = PostedFile.InputStream;
                    ImageStream.Read(ImageContent, 0, FileLength);
                    string strSql = "Insert Into product(pro_name,img,title,content) Values(?,?,?,?)";
                    OleDbCommand MyComm = new OleDbCommand(strSql, MyConn);
                    MyComm.Parameters.AddWithValue("@ProName", pro_name);
                    MyComm.Parameters.Add("@ImageName", OleDbType.VarChar, 100).Value = img_name;
                    MyComm.Parameters.AddWithValue("@Title", Title ?? "");
                    MyComm.Parameters.AddWithValue("@Content", Content ?? "");
                    MyConn.Open();
                    // The picture is written to disk before the insert runs; the row keeps only
                    // the file name, not the bytes.
                    myFile.PostedFile.SaveAs(Server.MapPath("~/Upload/" + img_name));
                    MyComm.ExecuteNonQuery();
                    MyConn.Close();
                    Response.Write("<script>alert('数据添加成功');window.location.href='Admin_Add.aspx?action=" + HttpUtility.JavaScriptStringEncode(pro_name) +"'</script>");
                }
                else
                {
                    Response.Write("<script>alert('对不起，请选择正确的的图片！');window.location.href='Admin_Add.aspx?action=" + HttpUtility.JavaScriptStringEncode(pro_name) + "'</script>");
                    return;
                }
            }
        }
        catch (Exception eq)
        {
            Response.Write("<script>alert('" + eq.Message + "')</script>");
        }
    }
}
