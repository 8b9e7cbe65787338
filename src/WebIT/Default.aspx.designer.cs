namespace WebIT
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::WebIT.SPGridView SPGridView1;
    }
}
