/*
 * Shows one visitor1 row, chosen by the VisitorId query value, as a set of labels. Without that
 * query value the labels keep their markup text. An id with no matching row redirects to the
 * management list, as does the back button.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace CYMEMEX
{
    public partial class visitorRecord : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Query string keys ignore case, so the visitorId link built by visitormanage is found
            // here.
            if (Request.QueryString["VisitorId"] != null)
            {
                // Convert.ToInt32 throws on non-numeric text, so such a request fails before any
                // query runs.
                int visitorid = Convert.ToInt32(Request.QueryString["VisitorId"]);

                string connectstring = ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString;
                string selectstring = "Select * from visitor1 where VisitorId=" + visitorid;
                MySqlConnection conn = new MySqlConnection(connectstring);
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = selectstring;
                cmd.Connection = conn;

                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed.
                da.Fill(ds);

                //populate the text boxes

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Each label takes one column of the first row, and a NULL column shows as
                    // empty text.
                    Label94.Text = ds.Tables[0].Rows[0]["Status"].ToString();
                    Label97.Text = ds.Tables[0].Rows[0]["VisitorCard"].ToString();
                    Label98.Text = ds.Tables[0].Rows[0]["Name"].ToString();
                    Label99.Text = ds.Tables[0].Rows[0]["Gender"].ToString();
                    Label100.Text = ds.Tables[0].Rows[0]["Address"].ToString();
                    Label101.Text = ds.Tables[0].Rows[0]["Mobile"].ToString();
                    Label105.Text = ds.Tables[0].Rows[0]["MeetWith"].ToString();
                    Label106.Text = ds.Tables[0].Rows[0]["Reason"].ToString();
                    Label107.Text = ds.Tables[0].Rows[0]["SignIn"].ToString();
                    Label108.Text = ds.Tables[0].Rows[0]["TimeIn"].ToString();
                    Label109.Text = ds.Tables[0].Rows[0]["TimeOut"].ToString();
                    Label110.Text = ds.Tables[0].Rows[0]["TimeSpend"].ToString();
                }
                else
                {
                    // Redirect ends the request here, after Fill has already closed the
                    // connection.
                    Response.Redirect("visitormanage.aspx");
                }

                conn.Close();
            } 
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Returns to the full visitor list.
            Response.Redirect("visitormanage.aspx");
        }
    }
}
