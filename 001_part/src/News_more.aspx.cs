using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public partial class News_more : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        String id = Request.QueryString["ID"].ToString();
        GetContent a1 = new GetContent();
        OleDbDataReader read = a1.GetNewsList(id);
        while (read.Read())
        {
            Ltitle.Text = read["title"].ToString();
            Lcontent.Text = read["content"].ToString();
        }
        read.Close();
    }
}
