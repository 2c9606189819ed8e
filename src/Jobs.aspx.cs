/*
 * Lists product rows whose pro_name is job in the NewGrid grid. Page_Load queries and binds on
 * every request, postbacks included. DataGrid1_Page then only sets the new page index and rebinds
 * the data source already loaded earlier in that same request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Jobs : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DataSet objDataSet = new DataSet();
        OleDbConnection myConnection = DB.CreateDB();
        myConnection.Open();
        OleDbCommand myCommand = new OleDbCommand("select * from product where pro_name='job' ", myConnection);
        OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
        myAdapter.Fill(objDataSet, "product");
        this.NewGrid.DataSource = objDataSet.Tables["product"].DefaultView;
        this.NewGrid.DataBind();
        myConnection.Close();
    }
	protected void DataGrid1_Page(Object source, DataGridPageChangedEventArgs e)
	{
		NewGrid.CurrentPageIndex = e.NewPageIndex;
		NewGrid.DataBind();
	}
}
