namespace WebIT
{
    public partial class SPGridViewMenu
    {
        protected global::Microsoft.SharePoint.WebControls.SPGridView SPGridView1;
    }
}
