using System;
using System.Data.OleDb;

public partial class News_more : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string id = Request.QueryString["ID"].ToString();
        OleDbConnection conn = DB.CreateDB();
        conn.Open();
        OleDbCommand comm = new OleDbCommand("select * from product where id=?", conn);
        comm.Parameters.AddWithValue("@id", id);
        OleDbDataReader dr = comm.ExecuteReader();
        if (dr.Read())
        {
            Ltitle.Text = dr["title"].ToString();
            Lcontent.Text = dr["content"].ToString();
        }
        dr.Close();
        conn.Close();
    }
}
