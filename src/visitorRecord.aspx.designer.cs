namespace CYMEMEX
{
    public partial class visitorRecord
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::System.Web.UI.WebControls.Button Button3;

        protected global::System.Web.UI.WebControls.Panel Panel6;

        protected global::System.Web.UI.WebControls.Label Label48;

        protected global::System.Web.UI.WebControls.Label Label46;

        protected global::System.Web.UI.WebControls.Label Label94;

        protected global::System.Web.UI.WebControls.Label Label8;

        protected global::System.Web.UI.WebControls.Label Label97;

        protected global::System.Web.UI.WebControls.Label Label86;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label Label98;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Label Label99;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.Label Label100;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.Label Label101;

        protected global::System.Web.UI.WebControls.Label Label92;

        protected global::System.Web.UI.WebControls.Label Label11;

        protected global::System.Web.UI.WebControls.Label Label105;

        protected global::System.Web.UI.WebControls.Label Label15;

        protected global::System.Web.UI.WebControls.Label Label106;

        protected global::System.Web.UI.WebControls.Label Label21;

        protected global::System.Web.UI.WebControls.Label Label107;

        protected global::System.Web.UI.WebControls.Label Label23;

        protected global::System.Web.UI.WebControls.Label Label108;

        protected global::System.Web.UI.WebControls.Label Label25;

        protected global::System.Web.UI.WebControls.Label Label109;

        protected global::System.Web.UI.WebControls.Label Label13;

        protected global::System.Web.UI.WebControls.Label Label110;
    }
}
