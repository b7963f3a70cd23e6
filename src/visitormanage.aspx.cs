/*
 * Lists every visitor1 row in a pageable, sortable grid, with handlers to view one visitor, check
 * one out, export the grid and search by mobile number. The grid is bound from the database on
 * first load, paging and sorting, while other postbacks keep it from view state. The sort
 * direction is kept in ViewState so it alternates between clicks. Check-out writes TimeOut before
 * deriving TimeSpend from it, then redirects here so the list is rebound fresh.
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
    public partial class visitormanage : System.Web.UI.Page
    {
        /// <summary>
        /// Used only by MakeOutVisitor, because BindGrid and the search create their own
        /// connections.
        /// </summary>
        MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString);

        /// <summary>
        /// Defaults to ASC when nothing is stored, and lives in ViewState so it survives postbacks.
        /// </summary>
        private string SortDirection
        {
            get { return ViewState["SortDirection"] != null ? ViewState["SortDirection"].ToString() : "ASC"; }
            set { ViewState["SortDirection"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postback the grid restores from view state, and paging or sorting rebinds it
            // explicitly.
            if (!IsPostBack)
            {
                this.BindGrid();
            }
        }

        //Bind and order from mysql
        private void BindGrid(string sortExpression = null)
        {
            string strConnString = ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString;
            // A connection local to each bind, disposed when the using block ends.
            using (MySqlConnection con = new MySqlConnection(strConnString))
            {

                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM visitor1"))
                {
                    using (MySqlDataAdapter sda = new MySqlDataAdapter())
                    {
                        cmd.Connection = con;
                        sda.SelectCommand = cmd;
                        using (DataTable dt = new DataTable())
                        {
                            // Fill opens and closes the connection itself.
                            sda.Fill(dt);
                            // With no sort expression the unsorted table is bound, so changing
                            // pages drops any sort chosen earlier.
                            if (sortExpression != null)
                            {

                                DataView dv = dt.AsDataView();

                                //function to automatically start ASC or DESC
                                this.SortDirection = this.SortDirection == "DESC" ? "ASC" : "DESC";
                                // The stored direction is flipped before use, so starting from the
                                // default ASC the first click sorts DESC and the next ASC. One
                                // value serves all columns, so after a DESC sort on one column the
                                // next column clicked sorts ASC.
                                dv.Sort = sortExpression + " " + this.SortDirection;
                                // A DataView is bound so its Sort applies to the rows the grid
                                // shows.
                                this.gvVisitors.DataSource = dv;
                            }
                            else
                            {
                                this.gvVisitors.DataSource = dt;
                            }
                            this.gvVisitors.DataBind();
                        }
                    }
                }
            }
        }

        //Function for Paging
        protected void OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before rebinding so the grid shows that page of the full
            // list.
            gvVisitors.PageIndex = e.NewPageIndex;
            this.BindGrid();
        }

        //Function for Ascending AND Descending
        protected void OnSorting(object sender, GridViewSortEventArgs e)
        {
            // e.SortExpression is the clicked column's sort key, and BindGrid flips the direction.
            this.BindGrid(e.SortExpression);
        }


        //VIEW
        protected void Button3_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // CommandArgument carries the visitor id for visitorRecord's VisitorId query value.
            string id = btn.CommandArgument;
            Response.Redirect("visitorRecord.aspx?visitorId=" + id);
        }

        protected void MakeOutVisitor(object sender, System.EventArgs e)
        {
            con.Open();
            try
            {
                MySqlCommand cmd = con.CreateCommand();
                // Here the id comes from CommandName, not CommandArgument as in the view button.
                string visitorid = (sender as Button).CommandName;
                cmd.CommandType = System.Data.CommandType.Text;
                // TimeOut and Status are written first, because the next statement reads TimeOut.
                cmd.CommandText = "UPDATE visitor1 SET TimeOut=@timeOut, Status ='Out' where visitorId=@visitorId";
                cmd.Parameters.AddWithValue("@timeOut", System.DateTime.Now.ToLongTimeString());
                cmd.Parameters.AddWithValue("@visitorId", visitorid);
                cmd.ExecuteNonQuery();
                // Splits TIMEDIFF(TimeOut, TimeIn) into hours, minutes and seconds and appends
                // only the nonzero parts, so 0:02:30 becomes '2 minutes 30 seconds ' and a zero
                // difference gives an empty string.
                cmd.CommandText = "UPDATE visitor1 SET TimeSpend = (SELECT CONCAT(IF(HOUR(TIMEDIFF(TimeOut,TimeIn)) > 0, CONCAT(HOUR(TIMEDIFF(TimeOut,TimeIn)), ' hours '), ''), IF(MINUTE(TIMEDIFF(TimeOut, TimeIn)) > 0, CONCAT(MINUTE(TIMEDIFF(TimeOut, TimeIn)), ' minutes '), ''), IF(SECOND(TIMEDIFF(TimeOut, TimeIn)) > 0, CONCAT(SECOND(TIMEDIFF(TimeOut, TimeIn)), ' seconds '), '')) AS TimeSpend FROM visitor1 WHERE visitorId=@visitorId) WHERE visitorId=@visitorId";
                cmd.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
            }
            // The redirect is a fresh request, so Page_Load rebinds and shows the visitor as Out.
            Response.Redirect("visitormanage.aspx");
        }


        //export to excel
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

            // Renders whatever the grid holds at this postback, meaning the current page or the
            // last search result, as HTML that a spreadsheet program opens because of the .xls
            // name.
            gvVisitors.RenderControl(hw);

            Response.Write(sw.ToString());
            // Ends the response so the rest of the page isn't appended to the file.
            Response.End();
        }

        /// <summary>
        /// The empty override skips the server-form check that RenderControl in the export would
        /// otherwise fail.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            /* Verifies that the control is rendered */
        }

        //search
        protected void Button4_Click(object sender, EventArgs e)
        {
            // An empty box leaves the grid as it is.
            if (txtSearch.Text != "")
            {
                string connectstring = ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString;
                string selectstring = "Select * from visitor1 where Mobile=@mobile";
                MySqlConnection conn = new MySqlConnection(connectstring);
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = selectstring;
                // Exact match on Mobile as typed, without trimming, and no match binds an empty
                // grid.
                cmd.Parameters.AddWithValue("@mobile", txtSearch.Text);
                cmd.Connection = conn;

                MySqlDataAdapter sda = new MySqlDataAdapter();
                sda.SelectCommand = cmd;
                DataTable dt = new DataTable();
                // Fill opens and closes conn itself.
                sda.Fill(dt);

                gvVisitors.DataSource = dt;
                gvVisitors.DataBind();
            }
        }
    }
}
