/*
 * On every page load, copies the About text from GetContent's intro query into Lintro.
 */
using System;
using System.Data.OleDb;

public partial class Intro : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        GetContent gc = new GetContent();
        OleDbDataReader dr = gc.GetIntro();
        while (dr.Read())
        {
            // Each row overwrites the label, so with several rows the last one's About value is
            // shown.
            Lintro.Text = dr["About"].ToString();
        }
        dr.Close();
    }
}
