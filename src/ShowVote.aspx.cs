/// <summary>
/// Shows vote options with each option's share of all votes. On every request SetVoteTotal opens a
/// connection and sums VoteCount over the vote table into voteTotal. On the first load only,
/// BindVoteListData binds the rows to VoteList and the label shows the total. FormatVoteCount and
/// FormatVoteImage turn a row's count into a percentage and a width, and both depend on voteTotal
/// already being set.
/// </summary>
public class ShowVote : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected System.Web.UI.WebControls.DataGrid VoteList;
    
    protected System.Web.UI.WebControls.Label VoteMessage;
    
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    
    private int voteTotal;
    
    private System.Data.OleDb.OleDbConnection MyConn;
    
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

    /// <summary>
    /// SetVoteTotal runs before binding, even on postback, so FormatVoteCount never divides by a
    /// stale or unset total.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        this.SetVoteTotal();
        if ((this.Page.IsPostBack == false)) {
            this.BindVoteListData();
            this.VoteMessage.Text = ("总票数为：" 
                        + this.voteTotal.ToString());
        }
    }

    /// <summary>
    /// Every VoteCount value must parse as an integer; otherwise int.Parse throws, and the reader
    /// and connection are left open.
    /// </summary>
    private void SetVoteTotal() {
        this.MyConn = DB.CreateDB();
        this.MyConn.Open();
        System.Data.OleDb.OleDbCommand MyOleDbCommand = new System.Data.OleDb.OleDbCommand("select * from vote order by VoteID desc", this.MyConn);
        System.Data.OleDb.OleDbDataReader MyReader;
        MyReader = MyOleDbCommand.ExecuteReader();
        this.voteTotal = 0;
        while (MyReader.Read()) {
            this.voteTotal += int.Parse(MyReader["VoteCount"].ToString());
        }
        MyReader.Close();
        this.MyConn.Close();
    }

    private void BindVoteListData() {
        this.MyConn = DB.CreateDB();
        this.MyConn.Open();
        System.Data.OleDb.OleDbCommand MyOleDbCommand = new System.Data.OleDb.OleDbCommand("select * from vote order by VoteID asc", this.MyConn);
        System.Data.OleDb.OleDbDataReader MyReader;
        MyReader = MyOleDbCommand.ExecuteReader();
        this.VoteList.DataSource = MyReader;
        VoteList.DataBind();
        MyReader.Close();
        this.MyConn.Close();
    }

    /// <summary>
    /// Returns a whole-number percentage that is truncated by integer division. For example, "5" of
    /// a total of 12 gives 500/12 = 41. An empty string, or a total of zero, gives 0.
    /// </summary>
    public int FormatVoteCount(string voteCount) {
        if ((voteCount.Length <= 0)) {
            return 0;
        }
        if ((this.voteTotal > 0)) {
            return (((int.Parse(voteCount) * 100) 
                        / this.voteTotal));
        }
        return 0;
    }

    /// <summary>
    /// Scales a value by 3, so for example 41 becomes 123.
    /// </summary>
    public int FormatVoteImage(int voteCount) {
        return (voteCount * 3);
    }

    protected void WebOnlineVoteBtn_Click(object sender, System.EventArgs e) {
        Response.Redirect("~/WebOnlinVote.aspx");
    }
}
