/*
 * Loads product rows whose pro_name is 'customer' into a DataSet on every request and binds them
 * to NewGrid; the paging handler then redraws that grid at the chosen page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
public partial class Customer : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        DataSet oDS = new DataSet();
        OleDbConnection MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand MyCommand = new OleDbCommand("select * from product where pro_name='customer' ", MyConn);
        OleDbDataAdapter MyAdapter = new OleDbDataAdapter(MyCommand);
        MyAdapter.Fill(oDS, "customer");
        NewGrid.DataSource = oDS.Tables["customer"].DefaultView;
        NewGrid.DataBind();
        MyConn.Close();
    }
    protected void DataGrid1_Page(object source, DataGridPageChangedEventArgs e)
    {
        // Page_Load runs before this postback event and has already set NewGrid's DataSource, so
        // DataBind shows the same rows at the new page.
        NewGrid.CurrentPageIndex = e.NewPageIndex;
        NewGrid.DataBind();
    }
}
