/*
 * Shows one row of the cases table in DetailsView1, chosen by the complaintid query-string value,
 * and sends the browser back to visitormanage2.aspx when no row matches.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data;

namespace CYMEMEX
{
    public partial class CaseView : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no complaintid in the query string nothing is queried or bound, so the page
            // renders an empty DetailsView.
            if (Request.QueryString["complaintid"] != null)
            {
                string connectstring = ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString;
                MySqlCommand cmd = new MySqlCommand("Select * from cases where complaintid=@complaintid", new MySqlConnection(connectstring));
                // The query-string value is passed as a parameter, not spliced into the SQL text.
                cmd.Parameters.AddWithValue("@complaintid", Request.QueryString["complaintid"]);
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again afterwards.
                new MySqlDataAdapter(cmd).Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    DetailsView1.DataSource = dt;
                    DetailsView1.DataBind();
                }
                else
                {
                    Response.Redirect("visitormanage2.aspx");
                }
            }
        }
    }
}
