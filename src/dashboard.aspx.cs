/*
 * Shows today's visitor1 rows in a grid, lets staff check a visitor out, exports the grid as an
 * .xls download, and links to the add-visitor page. Page_Load and MakeOutVisitor share the
 * page-level connection field, and each opens and closes it within the request. Check-out first
 * writes TimeOut and Status, then a second statement derives TimeSpend from TimeIn and that new
 * TimeOut, so the two updates must stay in that order. It then redirects here so Page_Load rebinds
 * the grid.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CYMEMEX
{
    public partial class dashboard : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Day and month without leading zeros and a four-digit year, matching the format
            // visitoradd shows.
            lblCurrentDate.Text = System.DateTime.Today.ToString("d/M/yyyy");

            // Runs on every request, postbacks included, so the grid is rebound before any button
            // handler runs.
            con.Open();
            MySqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select * from visitor1 where SignIn=@signIn  order by VisitorId DESC";
            // SignIn is compared as text with today's date formatted by the server culture, the
            // same way visitoradd writes it, so both pages must format the date identically or no
            // rows match.
            cmd.Parameters.AddWithValue("@signIn", DateTime.Today.ToString());
            cmd.ExecuteNonQuery();
            System.Data.DataTable dt = new System.Data.DataTable();
            MySqlDataAdapter da = new MySqlDataAdapter(cmd);
            // The adapter runs the select to fill the table, newest VisitorId first.
            da.Fill(dt);
            gvVisitors.DataSource = dt;
            gvVisitors.DataBind();

            con.Close();
        }

        protected void MakeOutVisitor(object sender, System.EventArgs e)
        {
            con.Open();
            try
            {
                MySqlCommand cmd = con.CreateCommand();
                // The visitor id travels in the button's CommandName, and the cast expects the
                // sender to be a Button.
                string visitorid = (sender as Button).CommandName;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = "UPDATE visitor1 SET TimeOut=@timeOut, Status ='Out' where visitorId=@visitorId";
                // Long time text in the server culture, which the TimeSpend statement below reads
                // back as a time.
                cmd.Parameters.AddWithValue("@timeOut", System.DateTime.Now.ToLongTimeString());
                cmd.Parameters.AddWithValue("@visitorId", visitorid);
                cmd.ExecuteNonQuery();
                // Reuses the same parameters. TIMEDIFF(TimeOut, TimeIn) is split into hours,
                // minutes and seconds, and each nonzero part is appended, so 1:05:00 becomes '1
                // hours 5 minutes ' and a zero difference gives an empty string.
                cmd.CommandText = "UPDATE visitor1 SET TimeSpend = (SELECT CONCAT(IF(HOUR(TIMEDIFF(TimeOut,TimeIn)) > 0, CONCAT(HOUR(TIMEDIFF(TimeOut,TimeIn)), ' hours '), ''), IF(MINUTE(TIMEDIFF(TimeOut, TimeIn)) > 0, CONCAT(MINUTE(TIMEDIFF(TimeOut, TimeIn)), ' minutes '), ''), IF(SECOND(TIMEDIFF(TimeOut, TimeIn)) > 0, CONCAT(SECOND(TIMEDIFF(TimeOut, TimeIn)), ' seconds '), '')) AS TimeSpend FROM visitor1 WHERE visitorId=@visitorId) WHERE visitorId=@visitorId";
                cmd.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
            }
            // The connection is already closed here, and the fresh request shows the visitor as
            // Out.
            Response.Redirect("dashboard.aspx");
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            // Drops the buffered page output so the download holds only the grid markup.
            Response.Clear();
            Response.Buffer = true;
            Response.ContentType = "application/ms-excel";
            Response.AddHeader("content-disposition",
            string.Format("attachment;filename={0}.xls", "selectedrows"));
            Response.Charset = "";

            System.IO.StringWriter sw = new System.IO.StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);

            // The grid is rendered as HTML, and the .xls name and content type let a spreadsheet
            // program open it.
            gvVisitors.RenderControl(hw);

            Response.Write(sw.ToString());
            // Ends the response so the rest of the page isn't appended to the file.
            Response.End();
        }

        /// <summary>
        /// The empty override skips the check that a control renders inside a server form, which
        /// RenderControl in LinkButton1_Click would otherwise fail.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            /* Verifies that the control is rendered */
        }

        /// <summary>
        /// Shared by Page_Load and MakeOutVisitor within one request.
        /// </summary>
        MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString);


        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("visitoradd.aspx");
        }
    }
}
