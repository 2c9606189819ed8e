/*
 * Reads every sale_net row into a DataSet on each request and shows it in DataGrid1, whose
 * page-change handler rebinds the grid at the chosen page.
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
public partial class Sale_net : System.Web.UI.Page
{
    /// <summary>
    /// Held as a field, but opened and closed only within Page_Load.
    /// </summary>
    OleDbConnection MyConn;
    protected void Page_Load(object sender, EventArgs e)
    {
        MyConn = DB.CreateDB();
        MyConn.Open();
        OleDbCommand MyCommand = new OleDbCommand("select * from sale_net", MyConn);
        DataSet oDS = new DataSet();
        OleDbDataAdapter MyAdapter = new OleDbDataAdapter(MyCommand);
        MyAdapter.Fill(oDS, "sale_net");
        DataGrid1.DataSource = oDS.Tables["sale_net"].DefaultView;
        DataGrid1.DataBind();
        MyConn.Close();
    }
    protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
        // DataSource was already set by Page_Load earlier in this postback, so rebinding applies
        // the new page index.
        DataGrid1.CurrentPageIndex = e.NewPageIndex;
        DataGrid1.DataBind();
    }
}
