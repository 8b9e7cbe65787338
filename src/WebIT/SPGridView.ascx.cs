/*
 * On every request, Page_Load finds the current SharePoint web's list named "case" and wraps it in
 * an SPDataSource. It adds that source as a child control with ID "ExampleSource" and adds four
 * bound columns to the grid. It then turns on paging, sorting, filtering and grouping and binds
 * the grid to the source by that ID. The next-page handler rebinds the grid to the same source.
 */
using Microsoft.SharePoint;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebControls;
using System;
using System.Web.Security;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Diagnostics.CodeAnalysis;

namespace WebIT
{
    public partial class SPGridView : System.Web.UI.UserControl
    {
        private SPWeb web;
        private SPDataSource odsDataSource;

        protected void Page_Load(object sender, EventArgs e)
        {
            web = SPControl.GetContextWeb(Context);
            SPList listObject = web.Lists["case"];
            odsDataSource = new SPDataSource();
            odsDataSource.ID = "ExampleSource";
            // The source must be in this control's Controls before DataBind, because the grid
            // finds it by the DataSourceID "ExampleSource" set below.
            this.Controls.Add(odsDataSource);
            odsDataSource.List = listObject;
                        this.SPGridView1.AutoGenerateColumns = false;
            // Columns are built in code and view state is off, so this setup has to run on every
            // load, postbacks included, or the grid would come back with no columns.
            SPGridView1.EnableViewState = false;

            // Each column uses one field name as data field, sort key and header, so sorting a
            // column orders rows by that same field.
            SPBoundField BoundField1 = new SPBoundField();
            BoundField1.DataField = "标题";
            BoundField1.SortExpression = "标题";
            BoundField1.HeaderText = "标题";
            this.SPGridView1.Columns.Add(BoundField1);

            BoundField1 = new SPBoundField();
            BoundField1.DataField = "状态";
            BoundField1.SortExpression = "状态";
            BoundField1.HeaderText = "状态";
            this.SPGridView1.Columns.Add(BoundField1);

            BoundField1 = new SPBoundField();
            BoundField1.DataField = "维护人员";
            BoundField1.SortExpression = "维护人员";
            BoundField1.HeaderText = "维护人员";
            this.SPGridView1.Columns.Add(BoundField1);

            BoundField1 = new SPBoundField();
            BoundField1.DataField = "紧急程度";
            BoundField1.SortExpression = "紧急程度";
            BoundField1.HeaderText = "紧急程度";
            this.SPGridView1.Columns.Add(BoundField1);
            


            this.SPGridView1.AllowPaging = true;
            this.SPGridView1.AllowSorting = true;
            this.SPGridView1.AllowFiltering = true;
            // Filtering writes "{1}='{0}'" into the source's FilterExpression, with the field name
            // as {1} and the picked value as {0}; picking X under 标题 gives 标题='X'.
            this.SPGridView1.FilteredDataSourcePropertyFormat = "{1}='{0}'";
            this.SPGridView1.FilteredDataSourcePropertyName = "FilterExpression";
            // Entries follow column order, so only the first column gets a filter; the empty entry
            // after the comma leaves the second column without one.
            this.SPGridView1.FilterDataFields = "标题,";
            this.SPGridView1.AllowGrouping = true;
            this.SPGridView1.AllowGroupCollapse = true;
            this.SPGridView1.GroupField = "紧急程度";
            this.SPGridView1.GroupFieldDisplayName = "分组";
            // With 10 list items and a page size of 3, the grid shows 4 pages holding 3, 3, 3 and
            // 1 rows.
            this.SPGridView1.PageSize = 3;
            this.SPGridView1.DataSourceID = "ExampleSource";
            this.SPGridView1.DataBind();

        }
        protected void SPGridViewPager1_ClickNext(object sender, System.EventArgs e)
        {
            // This sets no page index itself; it only rebinds the grid to the same source.
            this.SPGridView1.DataSourceID = "ExampleSource";
            this.SPGridView1.DataBind();
        }
        protected void SPGridViewPager1_ClickPrevious(object sender, System.EventArgs e)
        {
            
        }
    }
}
