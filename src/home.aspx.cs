/*
 * Signs staff in by looking up a registration row whose staffid and password both equal the
 * submitted text. On a match it stores that row's name and staffid in Session for later pages and
 * redirects to the dashboard. With no match it writes a message into the password box instead.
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
    public partial class home : System.Web.UI.Page
    {
        MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString);
        private MySqlDataReader reader;
        private string name;
        private string staffid;
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            con.Open();
            MySqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select * from registration where staffid=@staffid AND password=@password";
            cmd.Parameters.AddWithValue("@staffid", txtStaffID.Text);
            cmd.Parameters.AddWithValue("@password", txtPassword.Text);
            reader = cmd.ExecuteReader();
            name = "";
            // If several rows match, the last row read supplies name and staffid.
            while (reader.HasRows && reader.Read())
            {
                name = reader.GetString(reader.GetOrdinal("name"));
                staffid = reader.GetString(reader.GetOrdinal("staffid"));
            }
            
            if (reader.HasRows)
            {
                // visitormanage2 reads uname and ustaffid back from Session to label the signed-in
                // user.
                Session["uname"] = name;
                Session["ustaffid"] = staffid;
                Response.BufferOutput = true;
                // Passing false keeps the request running, so the reader and connection below
                // still get closed.
                Response.Redirect("dashboard.aspx",false);
            }
            else
            {
                txtPassword.Text = "Invalid User";
            }
            reader.Close();
            con.Close();
        }
    }
}
