// A plain stand-in for SharePoint Server, with only the members that WebIT calls.
// A site keeps each list as a DataSet XML file App_Data/<list name>.xml.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

// Named in using directives only.
namespace Microsoft.SharePoint.Client { internal class Unused { } }
namespace Microsoft.SharePoint.Utilities { internal class Unused { } }

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Serves each list from a DataSet XML file under App_Data, read afresh on every lookup, and
    /// binds its first table to grids through SPDataSource as a sortable DataView. When grouping is
    /// on, SPGridView puts GroupField ahead of the sort expression so that equal values arrive
    /// together, then inserts a separator row each time that value differs from the previous row's.
    /// The pager moves the grid's PageIndex on postback, and SPMenuField writes the named menu
    /// template as static HTML.
    /// </summary>
    public class SPControl
    {
        public static SPWeb GetContextWeb(HttpContext context)
        {
            return new SPWeb { Lists = new SPListCollection { Folder = context.Server.MapPath("~/App_Data") } };
        }
    }

    public class SPWeb
    {
        public SPListCollection Lists;
    }

    public class SPListCollection
    {
        internal string Folder;

        public SPList this[string name]
        {
            get
            {
                string path = Path.Combine(Folder, name + ".xml");
                DataSet set = new DataSet();
                set.ReadXml(path);
                return new SPList { Items = set.Tables[0] };
            }
        }
    }

    public class SPList
    {
        internal DataTable Items;
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class SPDataSource : DataSourceControl
    {
        public SPList List { get; set; }

        protected override DataSourceView GetView(string viewName)
        {
            return new ItemsView(this);
        }

        private class ItemsView : DataSourceView
        {
            private readonly SPDataSource owner;

            public ItemsView(SPDataSource owner) : base(owner, "")
            {
                this.owner = owner;
            }

            public override bool CanSort { get { return true; } }

            protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
            {
                return new DataView(owner.List.Items) { Sort = arguments.SortExpression };
            }
        }
    }

    public class SPBoundField : BoundField { }

    // Draws no filter menu and no collapse control: those are kept as settings only.
    public class SPGridView : GridView
    {
        private object lastGroup;

        public bool AllowFiltering { get; set; }
        public string FilteredDataSourcePropertyFormat { get; set; }
        public string FilteredDataSourcePropertyName { get; set; }
        public string FilterDataFields { get; set; }
        public bool AllowGrouping { get; set; }
        public bool AllowGroupCollapse { get; set; }
        public string GroupField { get; set; }
        public string GroupFieldDisplayName { get; set; }

        protected override DataSourceSelectArguments CreateDataSourceSelectArguments()
        {
            DataSourceSelectArguments arguments = base.CreateDataSourceSelectArguments();
            if (AllowGrouping)
                arguments.SortExpression = GroupField + (arguments.SortExpression.Length > 0 ? "," + arguments.SortExpression : "");
            lastGroup = null;
            return arguments;
        }

        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {
            base.OnRowDataBound(e);
            if (!AllowGrouping || e.Row.RowType != DataControlRowType.DataRow)
                return;
            object group = DataBinder.Eval(e.Row.DataItem, GroupField);
            if (group.Equals(lastGroup))
                return;
            lastGroup = group;
            GridViewRow header = new GridViewRow(-1, -1, DataControlRowType.Separator, DataControlRowState.Normal);
            header.Cells.Add(new TableCell { ColumnSpan = Columns.Count, Text = HttpUtility.HtmlEncode(GroupFieldDisplayName + ": " + group) });
            Table rows = (Table)e.Row.Parent;
            rows.Rows.AddAt(rows.Rows.GetRowIndex(e.Row), header);
        }
    }

    public class SPGridViewPager : WebControl, IPostBackEventHandler
    {
        public string GridViewId { get; set; }
        public event EventHandler ClickNext;
        public event EventHandler ClickPrevious;

        private GridView Grid { get { return (GridView)NamingContainer.FindControl(GridViewId); } }

        public void RaisePostBackEvent(string eventArgument)
        {
            bool next = eventArgument == "next";
            Grid.PageIndex += next ? 1 : -1;
            EventHandler click = next ? ClickNext : ClickPrevious;
            if (click != null)
                click(this, EventArgs.Empty);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Grid.PageIndex > 0)
                writer.Write(SPMenuField.Link(Page.ClientScript.GetPostBackClientHyperlink(this, "previous", true), "上一页"));
            if (Grid.PageIndex < Grid.PageCount - 1)
                writer.Write(SPMenuField.Link(Page.ClientScript.GetPostBackClientHyperlink(this, "next", true), "下一页"));
        }
    }

    public class SPMenuField : BoundField
    {
        public string TextFields { get { return DataField; } set { DataField = value; } }
        public string MenuTemplateId { get; set; }
        public string NavigateUrlFields { get; set; }
        public string NavigateUrlFormat { get; set; }
        public string TokenNameAndValueFields { get; set; }

        /// <summary>
        /// Unlike SharePoint, whose menu field opens a script-driven dropdown, this stub writes a
        /// link followed by a plain list of the template's items, and it reads only one name=value
        /// pair from TokenNameAndValueFields.
        /// </summary>
        protected override void OnDataBindField(object sender, EventArgs e)
        {
            TableCell cell = (TableCell)sender;
            object item = DataBinder.GetDataItem(cell.NamingContainer);
            Converter<string, string> value = field => HttpUtility.UrlEncode(DataBinder.Eval(item, field).ToString());
            string url = string.Format(NavigateUrlFormat, value(NavigateUrlFields));
            string html = Link(url, HttpUtility.HtmlEncode(DataBinder.Eval(item, TextFields))) + "<ul>";
            foreach (Control entry in Control.NamingContainer.FindControl(MenuTemplateId).Controls)
            {
                MenuItemTemplate menuItem = entry as MenuItemTemplate;
                if (menuItem == null)
                {
                    html += "<li><hr /></li>";
                    continue;
                }
                string content = "<img src=\"" + HttpUtility.HtmlAttributeEncode(menuItem.ImageUrl) + "\" alt=\"\" />" + HttpUtility.HtmlEncode(menuItem.Text);
                url = menuItem.ClientOnClickNavigateUrl;
                if (url != null)
                {
                    string[] token = TokenNameAndValueFields.Split('=');
                    url = url.Replace("%" + token[0] + "%", value(token[1]));
                    content = Link(url, content);
                }
                html += "<li>" + content + "</li>";
            }
            cell.Text = html + "</ul>";
        }

        internal static string Link(string url, string html)
        {
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">" + html + "</a>";
        }
    }

    // Shown by each SPMenuField that names it, not by itself.
    public class MenuTemplate : Control
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class MenuItemTemplate : Control
    {
        public readonly string Text;
        public readonly string ImageUrl;
        public string ClientOnClickNavigateUrl { get; set; }

        public MenuItemTemplate(string text, string imageUrl)
        {
            Text = text;
            ImageUrl = imageUrl;
        }
    }

    public class MenuSeparatorTemplate : Control { }
}
