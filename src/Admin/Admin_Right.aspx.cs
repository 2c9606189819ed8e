/*
 * Shows server details to a logged-in administrator: host name and address, web server software,
 * current time, the physical path of this page, port, operating system and script timeout.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Right : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserID"] == "" || Session["UserID"] == null)
        {
               Response.Write("<script language=javascript>window.alert('为了系统安全，请您重新登陆');window.location.href=('Admin_Login.aspx')</script>"); 
               Response.End();
        }
        string HostName = System.Net.Dns.GetHostName();
        System.Net.IPHostEntry myHostEntry = System.Net.Dns.GetHostByName(HostName);
        // Each address overwrites the label, so the last one in the host entry's list is the one
        // shown.
        foreach (System.Net.IPAddress myIPAddress in myHostEntry.AddressList)
        {
            LabIp.Text = myIPAddress.ToString();
        }
        {
            LabName.Text = HostName;
            LabIis.Text = Request.ServerVariables["SERVER_SOFTWARE"];
            LabTime.Text = System.DateTime.Now.ToString();
            // SCRIPT_NAME is this page's virtual path; MapPath turns it into the file's path on
            // the server.
            LabPath.Text = Server.MapPath(Request.ServerVariables["SCRIPT_NAME"]);
            Labdk.Text = Request.ServerVariables["SERVER_PORT"];
            LabWin.Text = System.Environment.OSVersion.Platform.ToString() + " " + System.Environment.OSVersion.Version.ToString();
            // ScriptTimeout is given in seconds.
            LabSe.Text = Server.ScriptTimeout.ToString();
        }    
    }
}
