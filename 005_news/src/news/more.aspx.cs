using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public class News_more : System.Web.UI.Page
{
    protected Controllers_Top Top1;
    protected Controllers_Left Left1;
    protected Label Ltitle;
    protected Label Lcontent;
    protected Controllers_Bottom Bottom1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        string ID = Request.QueryString["ID"].ToString();

        GetContent g = new GetContent();
        OleDbDataReader dr = g.GetNewsList(ID);
        while (dr.Read())
        {
            Ltitle.Text = dr["title"].ToString();
            Lcontent.Text = dr["content"].ToString();
        }

        dr.Close();

    }
}
