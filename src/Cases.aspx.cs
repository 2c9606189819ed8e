/*
 * Shows product rows whose pro_name is cases in a DataList, twelve per page, with previous and
 * next link buttons. Page_Load opens one connection per request and Page_Unload closes it. On the
 * first request the page binds the list, counts the matching rows and stores the page index and
 * page count in ViewState. On later postbacks, Page_OnClick reads both values back, moves the
 * index within range and rebinds.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Cases : System.Web.UI.Page
{
    /// <summary>
    /// Opened in Page_Load and shared by CalculateRecord and CreateSource until Page_Unload closes
    /// it.
    /// </summary>
    private OleDbConnection MyConn;
    private int PageSize;
    private int RecordCount;
    private int PageCount;
    /// <summary>
    /// A zero-based index that resets with each new request, so Page_OnClick restores it from
    /// ViewState.
    /// </summary>
    private int CurrentPage;
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSize = 12;
        MyConn = DB.CreateDB();
        MyConn.Open();
        if (!Page.IsPostBack)
        {
            //通过ListBind方法获取数据源并且绑定
            ListBind();
            //设置当前页索引初始值
            CurrentPage = 0;
            //将当前页索引值保存在ViewState变量中
            ViewState["PageIndex"] = 0;
            //调用数据表中记录数计算方法，并将其赋给RecordCount变量
            RecordCount = CalculateRecord();

            // The page count rounds up. 25 rows give 25 / 12 = 2, plus one for the remainder, so 3
            // pages. 24 rows give exactly 2, and 0 rows give 0.
            lblRecordCount.Text = RecordCount.ToString();
            //根据记录总数计算总页数
            if (RecordCount % PageSize == 0)
                PageCount = RecordCount / PageSize;
            else
                PageCount = RecordCount / PageSize + 1;
            //在Label控件中显示总页数
            lblPageCount.Text = PageCount.ToString();
            //将总页数保存在ViewState变量中
            ViewState["PageCount"] = PageCount;
        }
    }
    //获取数据表中的记录的方法
    public int CalculateRecord()
    {
        int count;
        string str = "select count(*) as co from product where pro_name='cases'";
        OleDbCommand myCommand = new OleDbCommand(str, MyConn);
        OleDbDataReader objReader = myCommand.ExecuteReader();
        if (objReader.Read())
        {
            count = int.Parse(objReader["co"].ToString());
        }
        else
        {
            count = 0;
        }
        objReader.Close();
        return count;
    }
    //定制一个创建数据源的方法

    private ICollection CreateSource()
    {
        //定义变量X，如果当前页不是首页，则赋值当前页之前的总记录数，反之为0
        int X = (CurrentPage) * PageSize;
        //定义数据库的查询语句
        string str = "select * from product where pro_name='cases'";
        // Fill skips the first X rows and keeps at most PageSize. With CurrentPage 2, X is 24, so
        // rows 24 to 35 (zero-based) load into a table named pro_name, the name the return
        // statement reads back.
        DataSet ds = new DataSet();
        //定义一个OleDbDataAdapter类Fill方法，将查询的数据读取到数据集中
        OleDbDataAdapter myAdapter = new OleDbDataAdapter(str, MyConn);
        //通过Fill方法读取制定表中从X开始的PageSize条记录到数据集中
        myAdapter.Fill(ds, X, PageSize, "pro_name");
        //返回数据集的DefaultView视图
        return ds.Tables["pro_name"].DefaultView;
    }
    //为DataList绑定数据源
    public void ListBind()
    {
        //设置DataList的数据源为CreateSource方法的返回值
        DataList1.DataSource = CreateSource();
        DataList1.DataBind();
        lbnNextPage.Enabled = true;
        lbnPrevPage.Enabled = true;

        //在首页或最后一页的时候设置按钮是否可用
        if (CurrentPage == PageCount - 1)
        {
            lbnNextPage.Enabled = false;
        }
        if (CurrentPage == 0)
        {
            lbnPrevPage.Enabled = false;
        }
        lblCurrentPage.Text = (CurrentPage + 1).ToString();
    }

    public void Page_OnClick(Object sender, CommandEventArgs e)
    {
        //获取ViewState变量中的当前页索引值和总页数的值
        CurrentPage = (int)ViewState["PageIndex"];
        // These casts need the values Page_Load stored as int on the first request.
        PageCount = (int)ViewState["PageCount"];
        string cmdName = e.CommandName;
        switch (cmdName)
        {
            case "next":
                // Next on the last page or prev on page 0 leaves the index unchanged. Any other
                // command name also leaves it unchanged but still rebinds.
                if (CurrentPage < PageCount - 1)
                {
                    CurrentPage++;
                }
                break;
            case "prev":
                if (CurrentPage > 0)
                {
                    CurrentPage--;
                }
                break;
        }
        ViewState["PageIndex"] = CurrentPage;
        ListBind();
    } 
    //页面卸载时关闭数据库连接
    protected void Page_Unload(object sender, EventArgs e)
    {
        MyConn.Close();
    }
}
