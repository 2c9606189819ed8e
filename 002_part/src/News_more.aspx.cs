using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class News_more : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        String id = Request.QueryString["ID"].ToString();
        GetContent gc = new GetContent();
        OleDbDataReader objReader = gc.GetNewsList(id);
        while (objReader.Read())
        {
            Ltitle.Text = objReader["title"].ToString();
            Lcontent.Text = objReader["content"].ToString();
        }
        objReader.Close();
    }
}
