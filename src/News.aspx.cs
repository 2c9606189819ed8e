/// <summary>
/// Lists the product rows whose pro_name is 'news' in a pageable DataGrid. Page_Load fills a
/// DataSet from the database and binds it on every request, including postbacks. The paging handler
/// then only moves the page index and rebinds the data that Page_Load has just loaded.
/// </summary>
public class News : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected Controllers_Top Top1;
    protected Controllers_Left Left1;
    protected System.Web.UI.WebControls.DataGrid NewGrid;
    protected Controllers_Bottom Bottom1;

    protected void Page_Load(object sender, System.EventArgs e) {
        System.Data.DataSet ds = new System.Data.DataSet();
        System.Data.OleDb.OleDbConnection myConnection = DB.CreateDB();
        myConnection.Open();
        System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("select * from product where pro_name=\'news\' ", myConnection);
        System.Data.OleDb.OleDbDataAdapter myDataAdapter = new System.Data.OleDb.OleDbDataAdapter(myCommand);
        myDataAdapter.Fill(ds, "product");
        NewGrid.DataSource = ds.Tables["product"].DefaultView;
        NewGrid.DataBind();
        myConnection.Close();
    }

    /// <summary>
    /// ASP.NET runs this after Page_Load, so NewGrid already has this request's DataSource. Setting
    /// the new index and binding again shows that page, for example page 2 after clicking its pager
    /// link.
    /// </summary>
    public void DataGrid1_Page(object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
        this.NewGrid.CurrentPageIndex = e.NewPageIndex;
        NewGrid.DataBind();
    }

    protected void NewGrid_SelectedIndexChanged(object sender, System.EventArgs e) {
    }

    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
}
