/*
 * Lists rows of the cases table in a pageable, sortable grid and shows the signed-in user's name
 * and staff id from Session. It also offers view and field links per case, a complaint id search
 * and an .xls export. The session values are set by the sign-in page, and the labels are blank
 * without them. The grid is bound from the database on first load, paging and sorting, and the
 * sort direction alternates through ViewState.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CYMEMEX
{
    public partial class visitormanage2 : System.Web.UI.Page
    {
        private string name;
        private string badgenumber;

        /// <summary>
        /// Defaults to ASC when unset, and ViewState keeps it across postbacks.
        /// </summary>
        private string SortDirection
        {
            get { return ViewState["SortDirection"] != null ? ViewState["SortDirection"].ToString() : "ASC"; }
            set { ViewState["SortDirection"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The cast yields null when the key is absent, which leaves the label empty.
            name = (string)Session["uname"];
            userLabel.Text = name;
            badgenumber = (string)Session["ustaffid"];
            Label3.Text = badgenumber;

            // Postbacks keep the grid from view state, and paging or sorting rebinds it.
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

                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM cases"))
                {
                    using (MySqlDataAdapter sda = new MySqlDataAdapter())
                    {
                        cmd.Connection = con;
                        sda.SelectCommand = cmd;
                        using (DataTable dt = new DataTable())
                        {
                            // Fill opens and closes the connection itself.
                            sda.Fill(dt);
                            // With no sort expression the unsorted table is bound, so paging drops
                            // an earlier sort.
                            if (sortExpression != null)
                            {

                                DataView dv = dt.AsDataView();

                                //function to automatically start ASC or DESC
                                this.SortDirection = this.SortDirection == "ASC" ? "DESC" : "ASC";
                                // The stored direction is flipped before use, so from the default
                                // ASC the first click sorts DESC, then ASC, and so on. One value
                                // serves all columns.
                                dv.Sort = sortExpression + " " + this.SortDirection;
                                // A DataView is bound so its Sort takes effect in the grid.
                                this.GridView1.DataSource = dv;
                            }
                            else
                            {
                                this.GridView1.DataSource = dt;
                            }
                            this.GridView1.DataBind();
                        }
                    }
                }
            }
        }

        //Function for Paging
        protected void OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index is set before rebinding so the grid shows that page of the unsorted
            // cases.
            GridView1.PageIndex = e.NewPageIndex;
            this.BindGrid();
        }

        //Function for Ascending AND Descending
        protected void OnSorting(object sender, GridViewSortEventArgs e)
        {
            this.BindGrid(e.SortExpression);
        }

        //VIEW
        protected void Button1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string id = btn.CommandArgument;
            // The button's CommandArgument carries the case's complaint id into the query string.
            Response.Redirect("CaseView.aspx?complaintid=" + id);
        }

        //FIELD
        protected void Button2_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string id = btn.CommandArgument;
            // The same id goes to the field page instead of the view page.
            Response.Redirect("CaseField.aspx?complaintid=" + id);
        }

        //VIEW
        protected void Button3_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string id = btn.CommandArgument;
            // Goes to the same view page as Button1_Click.
            Response.Redirect("CaseView.aspx?complaintid=" + id);
        }

        protected void Button4_Click(object sender, EventArgs e)
        {
            // Empty text in TextBox1 leaves the grid unchanged.
            if (TextBox1.Text != "")
            {
                string connectstring = ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString;
                string selectstring = "Select * from cases where complaintid=@complaintid";
                MySqlConnection conn = new MySqlConnection(connectstring);
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = selectstring;
                // Exact match on the complaint id text as typed, without trimming; no match binds
                // an empty grid.
                cmd.Parameters.AddWithValue("@complaintid", TextBox1.Text);
                cmd.Connection = conn;

                MySqlDataAdapter sda = new MySqlDataAdapter();
                sda.SelectCommand = cmd;
                DataTable dt = new DataTable();
                // Fill opens and closes conn itself.
                sda.Fill(dt);

                GridView1.DataSource = dt;
                GridView1.DataBind();
            }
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

            // Renders GridView1's current contents, meaning the current page or the last search
            // result, as HTML that opens as a spreadsheet because of the .xls name.
            GridView1.RenderControl(hw);

            Response.Write(sw.ToString());
            // Ends the response so the rest of the page isn't appended to the file.
            Response.End();
        }

        /// <summary>
        /// The empty override skips the server-form check that RenderControl above would otherwise
        /// fail.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            /* Verifies that the control is rendered */
        }
    }
}
