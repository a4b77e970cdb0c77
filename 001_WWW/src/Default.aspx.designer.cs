namespace WWW
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox Domain;

        protected global::System.Web.UI.WebControls.Button Submit;

        protected global::System.Web.UI.WebControls.Label DomainName;

        protected global::System.Web.UI.WebControls.Label DomainExpires;
    }
}
