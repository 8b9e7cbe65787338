/*
 * Binds the "case" list to a grid in the same way as SPGridView, with the same four columns,
 * filter on 标题 and grouping on 紧急程度, but with no paging or sorting settings. It then adds a fifth
 * column whose text and link come from each row's 标题. That column opens a three-item drop-down
 * menu built from a MenuTemplate. The template is added to this control's Controls before binding,
 * so the menu column can find it by ID.
 */
using Microsoft.SharePoint;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebControls;
using System;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace WebIT
{
    public partial class SPGridViewMenu : System.Web.UI.UserControl
    {
        private SPWeb web;
        private SPDataSource odsDataSource;

        protected void Page_Load(object sender, EventArgs e)
        {
            web = SPControl.GetContextWeb(Context);
            SPList listObject = web.Lists["case"];
            odsDataSource = new SPDataSource();
            odsDataSource.ID = "ExampleSource";
            this.Controls.Add(odsDataSource);
            odsDataSource.List = listObject;
                        this.SPGridView1.AutoGenerateColumns = false;
            SPGridView1.EnableViewState = false;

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

            // The filter works as in SPGridView: picking value X in the first column sets the
            // source's FilterExpression to 标题='X'.
            this.SPGridView1.AllowFiltering = true;
            this.SPGridView1.FilteredDataSourcePropertyFormat = "{1}='{0}'";
            this.SPGridView1.FilteredDataSourcePropertyName = "FilterExpression";
            this.SPGridView1.FilterDataFields = "标题,";
            this.SPGridView1.AllowGrouping = true;
            this.SPGridView1.AllowGroupCollapse = true;
            this.SPGridView1.GroupField = "紧急程度";
            this.SPGridView1.GroupFieldDisplayName = "分组";
            

            SPMenuField menufield = new SPMenuField();
            menufield.HeaderText = "带下拉菜单的标题";
            menufield.TextFields = "标题";
            // This ID must equal the MenuTemplate ID set below, or the column cannot find its
            // menu.
            menufield.MenuTemplateId = "CustomsMenu";
            menufield.NavigateUrlFields = "标题";
            // The 标题 value fills {0}, so a row titled A links to action.aspx?key=A.
            menufield.NavigateUrlFormat = "action.aspx?key={0}";
            // Maps the token %name% to each row's 标题 value, for use in menu item URLs.
            menufield.TokenNameAndValueFields = "name=标题";

            MenuTemplate mt = new MenuTemplate();
            mt.ID = "CustomsMenu";

            MenuItemTemplate mit1 = new MenuItemTemplate("第一个菜单", "/images/no1.gif");
            // With the token replaced, clicking this item on row A goes to action.aspx?key=A; the
            // second and third items set no click URL.
            mit1.ClientOnClickNavigateUrl = "action.aspx?key=%name%";
            mt.Controls.Add(mit1);
            MenuSeparatorTemplate mst1 = new MenuSeparatorTemplate();
            mt.Controls.Add(mst1);
            MenuItemTemplate mit2 = new MenuItemTemplate("第二个菜单", "/images/no2.gif");        
            mt.Controls.Add(mit2);
            MenuSeparatorTemplate mst2 = new MenuSeparatorTemplate();
            mt.Controls.Add(mst2);
            MenuItemTemplate mit3 = new MenuItemTemplate("第三个菜单", "/images/no3.gif");                
            mt.Controls.Add(mit3);
            // The template joins this control's children before DataBind, and that lets the menu
            // column find it by "CustomsMenu" when it renders.
            this.Controls.Add(mt);

            // Added after the four bound columns, so the menu column shows last.
            this.SPGridView1.Columns.Add(menufield);
           
            this.SPGridView1.DataSourceID = "ExampleSource";
            this.SPGridView1.DataBind();
        }
    }
}
