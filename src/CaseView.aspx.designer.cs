namespace CYMEMEX
{
    public partial class CaseView
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.DetailsView DetailsView1;
    }
}
