/*
 * Manages one lazily created OLE DB connection per helper instance and writes failures to a text
 * log. The connection string is the configured provider prefix followed by the server path mapped
 * from the dbPath setting, so it needs a live HTTP request. Each command method goes through Open
 * first; callers then use Close or Dispose to release the connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Web;

namespace OleDbHelper
{
	/// <summary>
	/// This Class is Build For C#.Net
	/// </summary>
	public class SystemError
	{
		private static string m_fileName = @"e:\Systemlog.log";
		public static string FileName
		{
			get
			{
				return m_fileName;
			}
			// Null or empty values are ignored, so the log path is never cleared.
			set
			{
				if (value != null && value != "")
				{
					m_fileName = value;
				}
			}
		}
		/// <summary>
		/// Appends to the file if it exists and creates it otherwise; each entry is the timestamp
		/// followed directly by the message, with no separator.
		/// </summary>
		public static void CreateErrorLog(string message)
		{
			if (System.IO.File.Exists(m_fileName))
			{
				System.IO.StreamWriter writer = System.IO.File.AppendText(FileName);
				writer.WriteLine("\n");
				writer.WriteLine(DateTime.Now.ToString() + message);
				writer.Close();
			}
			else
			{
				System.IO.StreamWriter writer = System.IO.File.CreateText(FileName);
				writer.WriteLine(DateTime.Now.ToString() + message);
				writer.Close();
			}
		}
	}

	/// <summary>
	/// 数据库操作类
	/// </summary>
	public class OleDbHelper
	{
		private OleDbConnection MyConn = null;

		private readonly string RETURNVALUE = "RETURNVALUE";

		#region 链接管理
		private void Open()
		{
			// Created once and reused until Dispose sets it back to null.
			if (MyConn == null)
			{
				MyConn =
					new OleDbConnection(
						ConfigurationManager.AppSettings["OLEDBCONNECTIONSTRING"].ToString() + HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["dbPath"])
						);
			}
			// If opening fails, the error is only logged and the connection stays closed for the
			// caller.
			if (MyConn.State == ConnectionState.Closed)
			{
				try
				{
					MyConn.Open();
				}
				catch (Exception e)
				{
					SystemError.CreateErrorLog(e.Message);
				}
			}
		}

		public void Close()
		{
			if (MyConn != null)
				if (MyConn.State == ConnectionState.Open)
					MyConn.Close();
		}

		public void Dispose()
		{
			if (MyConn != null)
			{
				MyConn.Dispose();
				// Clearing the field lets the next Open build a fresh connection.
				MyConn = null;
			}
		}
		#endregion

		#region SQLCommand
		/// <summary>
		/// Runs the statement at once; any execution exception propagates to the caller.
		/// </summary>
		private  OleDbCommand TrySqlCommand(string cmdText)
		{
			Open();
			OleDbCommand dataCmd = new OleDbCommand(cmdText, MyConn);
			dataCmd.ExecuteNonQuery();
			return dataCmd;
		}
		private OleDbCommand CreateSQLCommand(string cmdText)
		{
			Open();
			OleDbCommand dataCmd = new OleDbCommand(cmdText, MyConn);
			return dataCmd;
		}
		#endregion

		#region 执行命令
		//执行一次
		public void TryCmd(string cmdText)
		{
			TrySqlCommand(cmdText);
		}
		//使用datarender
		public void RunCmd(string cmdText, out OleDbDataReader dataReader)
		{
			OleDbCommand dataCmd = CreateSQLCommand(cmdText);
			try
			{
				// Closing the returned reader also closes MyConn; on failure the out reader is
				// null.
				dataReader = dataCmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch (Exception e)
			{
				dataReader = null;
				SystemError.CreateErrorLog(e.Message);
			}
		}
		#endregion

		#region 填充XXXXXXDataset
		private OleDbDataAdapter CreateProcDataAdapter(string cmdText)
		{
			Open();
			OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmdText, MyConn);
			dataAdapter.SelectCommand.CommandType = CommandType.Text;
			return dataAdapter;
		}
		#endregion 
	}
}
