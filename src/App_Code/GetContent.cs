/*
 * Reads the front-page content: each getter runs a fixed select through one shared helper and
 * hands back the open reader, leaving reading and closing to the caller. Several kinds of item
 * share the product table and are told apart by pro_name ('product', 'cases', 'news', 'gg'),
 * newest id first.
 */
using System;
using System.Data.OleDb;

/// <summary>
/// 读取前台内容
/// </summary>
public class GetContent
{
    private OleDbHelper.OleDbHelper MyHelper = new OleDbHelper.OleDbHelper();

    private OleDbDataReader Read(string cmdText)
    {
        OleDbDataReader dr;
        MyHelper.RunCmd(cmdText, out dr);
        return dr;
    }

    public OleDbDataReader GetProduct()
    {
        return Read("select top 8 * from product where pro_name='product' order by id desc");
    }

    public OleDbDataReader GetCases()
    {
        return Read("select top 8 * from product where pro_name='cases' order by id desc");
    }

    public OleDbDataReader GetNewsTop()
    {
        return Read("select top 10 * from product where pro_name='news' order by id desc");
    }

    public OleDbDataReader GetNewsImagesTop()
    {
        // Only the single newest news row with a non-empty img; a null img also fails img<>'' in
        // SQL, so rows without a picture never show here.
        return Read("select top 1 * from product where pro_name='news' and img<>'' order by id desc");
    }

    public OleDbDataReader GetCon()
    {
        return Read("select * from contact");
    }

    public OleDbDataReader GetIntro()
    {
        return Read("select * from about");
    }

    public OleDbDataReader GetGg()
    {
        return Read("select top 5 * from product where pro_name='gg' order by id desc");
    }

    public OleDbDataReader GetLink()
    {
        return Read("select * from link");
    }

    public OleDbDataReader GetVote()
    {
        return Read("select * from VoteMaster");
    }

    public OleDbDataReader GetSinVote()
    {
        return Read("select * from vote order by VoteID asc");
    }

    //投一票
    public void GetAddVote(string id)
    {
        // Convert.ToInt32 throws FormatException on a non-numeric id, so only an integer reaches
        // the SQL text; a null id becomes 0 and matches VoteID=0.
        MyHelper.TryCmd("update vote set VoteCount=VoteCount+1 where VoteID=" + Convert.ToInt32(id));
        MyHelper.Close();
    }
}
