/*
 * Builds the OLE DB connection from the provider setting plus the server path of dbPath, and
 * stores passwords as base64 salt, a colon and a base64 PBKDF2 hash made with a 16-byte random
 * salt at 10000 iterations.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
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
    /// <summary>
    /// 密码加盐散列，存为"盐:散列"
    /// </summary>
    public static string HashPwd(string Pwd)
    {
        byte[] Salt = new byte[16];
        new RNGCryptoServiceProvider().GetBytes(Salt);
        return HashPwd(Pwd, Salt);
    }
    private static string HashPwd(string Pwd, byte[] Salt)
    {
        return Convert.ToBase64String(Salt) + ":" + Convert.ToBase64String(new Rfc2898DeriveBytes(Pwd, Salt, 10000).GetBytes(20));
    }
    public static bool CheckPwd(string Pwd, string Stored)
    {
        string[] Parts = Stored.Split(':');
        // Text without exactly one colon fails; otherwise the stored salt re-derives the hash, and
        // the whole string must match.
        return Parts.Length == 2 && HashPwd(Pwd, Convert.FromBase64String(Parts[0])) == Stored;
    }
}
