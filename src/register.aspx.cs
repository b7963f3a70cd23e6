/*
 * Inserts a staff registration row from the form: the first and last names joined by a space, the
 * trimmed staff id and both password fields, and the server's current time as text. It then shows
 * a browser alert that sends the user to the sign-in page.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CYMEMEX
{
    public partial class register : System.Web.UI.Page
    {
        MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString);
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            con.Open();
            MySqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "insert into registration(name,staffid,password,confirmpassword,dateregistered) values (@name,@staffid,@password,@confirmpassword,@dateregistered)";
            // Each part is trimmed before joining, so two blank fields give a name that is a
            // single space.
            cmd.Parameters.AddWithValue("@name", txtFirstName.Text.Trim() + " " + txtLastName.Text.Trim());
            cmd.Parameters.AddWithValue("@staffid", txtStaffID.Text.Trim());
            cmd.Parameters.AddWithValue("@password", txtPassword.Text.Trim());
            cmd.Parameters.AddWithValue("@confirmpassword", txtCPassword.Text.Trim());
            cmd.Parameters.AddWithValue("@dateregistered", System.DateTime.Now.ToString());
            cmd.ExecuteNonQuery();
            // The script runs in the browser after the postback returns, showing the alert first
            // and then navigating to home.aspx.
            ClientScript.RegisterStartupScript(this.Page.GetType(), "Message", "alert('Registered Successfully');window.location='home.aspx';", true);
            con.Close();
        }
    }
}
