/// <summary>
/// Shows the title and content of one product row, chosen by the ID query-string value. Page_Load
/// passes the ID as an OleDb parameter, reads the first matching row into the two labels, then
/// closes the reader and the connection.
/// </summary>
public class News_more : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected Controllers_Top Top1;
    protected Controllers_Left Left1;
    protected System.Web.UI.WebControls.Label Ltitle;
    protected System.Web.UI.WebControls.Label Lcontent;
    protected Controllers_Bottom Bottom1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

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

    protected void Page_Load(object sender, System.EventArgs e) {
        // The ID value is required; if it is absent, the indexer returns null and the ToString
        // call throws.
        string ID = Request.QueryString["ID"].ToString();
        System.Data.OleDb.OleDbConnection myConnection = DB.CreateDB();
        myConnection.Open();
        System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("select * from product where id=?", myConnection);
        // OleDb binds "?" placeholders by position, so the parameter name plays no part.
        myCommand.Parameters.AddWithValue("?", ID);
        System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
        // If no row matches, the labels keep their markup text.
        if (myReader.Read()) {
            this.Ltitle.Text = myReader["title"].ToString();
            this.Lcontent.Text = myReader["content"].ToString();
        }
        myReader.Close();
        myConnection.Close();
    }
}
