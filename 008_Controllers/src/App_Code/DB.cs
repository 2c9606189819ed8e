using System;
using System.Configuration;
using System.Web;
using System.Data.OleDb;

/// <summary>
/// 数据库连接
/// </summary>
public class DB
{
    public static OleDbConnection CreateDB()
    {
        return new OleDbConnection(ConfigurationManager.AppSettings["OLEDBCONNECTIONSTRING"] + HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["dbPath"]));
    }
}
