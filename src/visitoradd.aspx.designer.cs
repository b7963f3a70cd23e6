namespace CYMEMEX
{
    public partial class visitoradd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtFirstName;

        protected global::System.Web.UI.WebControls.TextBox txtLastName;

        protected global::System.Web.UI.WebControls.RadioButtonList rblGender;

        protected global::System.Web.UI.WebControls.TextBox txtAddress;

        protected global::System.Web.UI.WebControls.Label lblCurrentDate;

        protected global::System.Web.UI.WebControls.TextBox txtMobileNumber;

        protected global::System.Web.UI.WebControls.DropDownList ddlStaffs;

        protected global::System.Web.UI.WebControls.TextBox txtReason;

        protected global::System.Web.UI.WebControls.DropDownList ddlVisitorCard;

        protected global::System.Web.UI.WebControls.Button Btn;
    }
}
