namespace WebIT
{
    public partial class SPGridView
    {
        protected global::Microsoft.SharePoint.WebControls.SPGridView SPGridView1;

        protected global::Microsoft.SharePoint.WebControls.SPGridViewPager SPGridViewPager1;
    }
}
