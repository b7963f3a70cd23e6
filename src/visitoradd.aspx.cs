/*
 * Records a visitor arrival by inserting a visitor1 row from the form, with today's date in
 * SignIn, the current time in TimeIn, empty TimeOut and TimeSpend, and Status 'In'. It then alerts
 * and sends the browser to the dashboard, which lists rows whose SignIn text equals today's date
 * formatted the same way.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CYMEMEX
{
    public partial class visitoradd : System.Web.UI.Page
    {
        MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["WebAppConnString"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            lblCurrentDate.Text = System.DateTime.Today.ToString("d/M/yyyy");
        }
        

        protected void Btn_Click(object sender, EventArgs e)
        {
            con.Open();
            MySqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            // TimeOut and TimeSpend start empty and Status starts at 'In'; checking the visitor
            // out later fills them.
            cmd.CommandText = "insert into visitor1(Name, Gender, Mobile, Address, MeetWith, Reason, VisitorCard,SignIn,TimeIn,TimeOut,TimeSpend,Status) values (@name,@gender, @mobile,@address,@meetWith,@reason,@visitorCard,@signIn,@timeIn,'','','In' )";
            cmd.Parameters.AddWithValue("@name", txtFirstName.Text.Trim() + " " + txtLastName.Text.Trim());
            // SelectedItem is null when nothing is chosen, so this line and the two drop-down
            // lines below need a selection.
            cmd.Parameters.AddWithValue("@gender", rblGender.SelectedItem.Text);
            cmd.Parameters.AddWithValue("@mobile", txtMobileNumber.Text.Trim());
            cmd.Parameters.AddWithValue("@address", txtAddress.Text.Trim());
            cmd.Parameters.AddWithValue("@meetWith", ddlStaffs.SelectedItem.Text);
            cmd.Parameters.AddWithValue("@reason", txtReason.Text.Trim());
            cmd.Parameters.AddWithValue("@visitorCard", ddlVisitorCard.SelectedItem.Text);
            // Date text in the server culture, which dashboard compares against exactly to list
            // today's visitors.
            cmd.Parameters.AddWithValue("@signIn", System.DateTime.Today.ToString());
            // Long time text that check-out later subtracts from TimeOut to build TimeSpend.
            cmd.Parameters.AddWithValue("@timeIn", System.DateTime.Now.ToLongTimeString());
            cmd.ExecuteNonQuery();
            // The alert shows first, then the browser navigates to the dashboard.
            ClientScript.RegisterStartupScript(this.Page.GetType(), "Message", "alert('Added Successfully');window.location='dashboard.aspx';", true);
            
            con.Close();
        }
    }
}
