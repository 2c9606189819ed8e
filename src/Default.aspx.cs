/*
 * Fills the home page from four GetContent queries: products, cases and top news are bound to list
 * controls, and the top news image sets one image and one link. Each reader is bound or read, then
 * closed before the next is opened.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        BindToList();
    }

    private void BindToList()
    {
        GetContent gc = new GetContent();
        OleDbDataReader objReader = gc.GetProduct();
        DataList1.DataSource = objReader;
        DataList1.DataBind();
        objReader.Close();

        GetContent gc3 = new GetContent();
        OleDbDataReader objReader3 = gc3.GetCases();
        DataList3.DataSource = objReader3;
        DataList3.DataBind();
        objReader3.Close();

        GetContent gc2 = new GetContent();
        OleDbDataReader objReader2 = gc2.GetNewsTop();
        GridList.DataSource = objReader2;
        GridList.DataBind();
        objReader2.Close();

        GetContent gc4 = new GetContent();
        OleDbDataReader objReader4 = gc4.GetNewsImagesTop();
        // Each row overwrites the image and the link, so only the last row read is shown. With no
        // rows they are left as they were.
        while (objReader4.Read())
        {
            Image1.ImageUrl = "Upload/" + objReader4["img"].ToString();
            HyperLink1.Text = objReader4["title"].ToString();
            // The row's id is passed to news_more.aspx in the query string.
            HyperLink1.NavigateUrl = "news_more.aspx?id=" + objReader4["id"].ToString();
        }
        objReader4.Close();
    }
}
