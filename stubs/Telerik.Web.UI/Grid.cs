// Replaces Telerik.Web.UI's RadGrid (not served): a grid built on System.Web's GridView with the members the
// site calls. The master and each detail table are GridViews (GridTableView); rows are GridItems.
// Markup: <telerik:RadGrid ...><MasterTableView DataKeyNames="..."><Columns>GridBoundColumn | GridTemplateColumn |
// GridButtonColumn | GridClientSelectColumn</Columns><DetailTables><telerik:GridTableView DataSourceID="..">
// <ParentTableRelation><telerik:GridRelationFields MasterKeyField=".." DetailKeyField=".."/></ParentTableRelation>
// (the detail data source gets the parent's key as its select parameter named DetailKeyField).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, object source, CommandEventArgs e) : base(e) { Item = item; CommandSource = source; }
        public GridItem Item { get; private set; }
        public object CommandSource { get; private set; }
    }

    public enum GridGroupLoadMode { Server, Client }

    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer
    {
        GridTableView master;
        bool bound;
        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridCommandEventHandler ItemCommand, DeleteCommand, UpdateCommand;
        public event GridItemEventHandler ItemCreated, ItemDataBound;

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView => master ?? (master = new GridTableView { ID = "M" });
        public DataControlFieldCollection Columns => MasterTableView.Columns;
        public GridExportSettings ExportSettings { get; } = new GridExportSettings();
        public object DataSource { get => MasterTableView.DataSource; set => MasterTableView.DataSource = value; }
        public string DataSourceID { get => MasterTableView.DataSourceID; set => MasterTableView.DataSourceID = value; }
        public bool AllowPaging { get => MasterTableView.AllowPaging; set => MasterTableView.AllowPaging = value; }
        public bool AllowSorting { get => MasterTableView.AllowSorting; set => MasterTableView.AllowSorting = value; }
        public bool AutoGenerateColumns { get => MasterTableView.AutoGenerateColumns; set => MasterTableView.AutoGenerateColumns = value; }
        public int PageSize { get => MasterTableView.PageSize; set => MasterTableView.PageSize = value; }
        public GridDataItemCollection Items => MasterTableView.Items;
        public GridDataItemCollection SelectedItems => new GridDataItemCollection(Items.Where(i => i.Selected));
        public GridIndexCollection SelectedIndexes => new GridIndexCollection(this);

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Controls.Add(MasterTableView);
        }

        /// <summary>Asks the page for data (NeedDataSource) and binds the master table.</summary>
        public void Rebind()
        {
            bound = true;
            ViewState["b"] = true;
            MasterTableView.DataSource = null;
            NeedDataSource?.Invoke(this, new GridNeedDataSourceEventArgs());
            MasterTableView.DataBind();
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!bound && ViewState["b"] == null) Rebind();
            base.OnPreRender(e);
        }

        internal void OnItemCommand(GridCommandEventArgs e)
        {
            ItemCommand?.Invoke(this, e);
            if (e.CommandName == "Delete") DeleteCommand?.Invoke(this, e);
            else if (e.CommandName == "Update") UpdateCommand?.Invoke(this, e);
            // As RadGrid does, the table whose row was deleted is bound anew, unless the handler's own rebind took it away.
            if (e.CommandName == "Delete" && e.Item.OwnerTableView.Grid == this) e.Item.OwnerTableView.Rebind();
        }
        internal void OnItemCreated(GridItem i) => ItemCreated?.Invoke(this, new GridItemEventArgs(i));
        internal void OnItemDataBound(GridItem i) => ItemDataBound?.Invoke(this, new GridItemEventArgs(i));
    }

    public class GridExportSettings
    {
        public bool OpenInNewWindow { get; set; }
        /// <summary>
        /// No code here reads this. The PDF always holds plain cell text, whereas Telerik's
        /// ExportOnlyData decides whether formatting and command columns go into the exported file.
        /// </summary>
        public bool ExportOnlyData { get; set; }
        public string FileName { get; set; } = "RadGridExport";
    }

    public class GridRelationFields
    {
        public string MasterKeyField { get; set; }
        public string DetailKeyField { get; set; }
    }

    public class GridTableViewCollection : List<GridTableView> { }

    public class GridDataItemCollection : List<GridDataItem>
    {
        public GridDataItemCollection(IEnumerable<GridDataItem> items) : base(items) { }
    }

    public class GridIndexCollection
    {
        readonly RadGrid grid;
        internal GridIndexCollection(RadGrid g) { grid = g; }
        public void Clear() { foreach (GridDataItem i in grid.Items) i.Selected = false; }
    }

    public class GridDataKeyArray
    {
        readonly DataKeyArray keys;
        internal GridDataKeyArray(DataKeyArray k) { keys = k; }
        public Hashtable this[int index] => new Hashtable(keys[index].Values);
    }

    public class GridGroupByExpressionCollection
    {
        readonly StateBag state;
        internal GridGroupByExpressionCollection(StateBag s) { state = s; }
        internal ArrayList List => (ArrayList)state["gb"] ?? new ArrayList();
        /// <summary>Adds an expression "Field Group By Field".</summary>
        public void Add(string expression) { var l = List; l.Add(expression); state["gb"] = l; }
        public void Clear() => state.Remove("gb");
        /// <summary>
        /// Only the text after "Group By" counts, so "Region Group By Region" gives the field
        /// "Region", which is used to sort and to label group header rows. The part before it,
        /// where Telerik's syntax names the shown fields and aggregates, has no effect here.
        /// </summary>
        internal string[] Fields => List.Cast<string>().Select(x => x.Substring(x.IndexOf("Group By", StringComparison.OrdinalIgnoreCase) + 8).Trim()).ToArray();
    }

    public static class GridColumnCollectionExtensions
    {
        /// <summary>The column whose UniqueName (by default its DataField) is name.</summary>
        public static GridColumn FindByUniqueName(this DataControlFieldCollection columns, string name) =>
            columns.OfType<GridColumn>().FirstOrDefault(c => c.UniqueName == name);
    }

    /// <summary>A table of the grid (master or detail): a GridView raising the RadGrid's events.</summary>
    public class GridTableView : GridView
    {
        GridTableView template;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableViewCollection DetailTables { get; private set; } = new GridTableViewCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<GridRelationFields> ParentTableRelation { get; private set; } = new List<GridRelationFields>();
        public GridGroupByExpressionCollection GroupByExpressions => new GridGroupByExpressionCollection(ViewState);
        /// <summary>
        /// Kept but not read: group headers here are plain rows, always rendered and never
        /// collapsible. Telerik uses these settings to load groups on the server or the client and
        /// to start them expanded.
        /// </summary>
        public GridGroupLoadMode GroupLoadMode { get; set; }
        public bool GroupsDefaultExpanded { get; set; }
        public bool HierarchyDefaultExpanded { get => ViewState["he"] != null; set => ViewState["he"] = value ? (object)true : null; }
        public GridDataKeyArray DataKeyValues => new GridDataKeyArray(DataKeys);
        public GridDataItemCollection Items => new GridDataItemCollection(Rows.OfType<GridDataItem>());
        public GridColumn GetColumn(string uniqueName) => Columns.FindByUniqueName(uniqueName);

        internal RadGrid Grid { get { Control c = Parent; while (c != null && !(c is RadGrid)) c = c.Parent; return (RadGrid)c; } }
        bool IsDetail => template != null;
        string SortBy { get => (string)ViewState["se"]; set => ViewState["se"] = value; }
        internal object ParentKey { get => ViewState["pk"]; set => ViewState["pk"] = value; }
        internal bool Shown { get => ViewState["x"] != null; set => ViewState["x"] = value ? (object)true : null; }

        public void Rebind()
        {
            if (IsDetail) DataBind(); else Grid.Rebind();
        }

        bool hooked;

        // Mono's GridView loads the saved row-suffix keys into its data-key list as well, so each postback would
        // double DataKeys (and the page state); no page sets ClientIDRowSuffix, so none are kept.
        protected override object SaveControlState() { var s = (object[])base.SaveControlState(); s[11] = null; return s; }

        protected override void PerformSelect()
        {
            // Mono's ObjectDataSource calls the count method with fresh parameters; .NET passes the select's own,
            // with the "e" the page's Selecting handler added (the report pages' count methods read it).
            if (!hooked && GetDataSource() is ObjectDataSource ods)
            {
                hooked = true;
                object sel = null;
                ods.Selecting += (s, a) => { if (!a.ExecutingSelectCount) sel = a.InputParameters["e"]; else if (sel != null && !a.InputParameters.Contains("e")) a.InputParameters["e"] = sel; };
            }
            var view = DataSource as DataView ?? (DataSource as DataTable)?.DefaultView;
            if (view != null)
            {
                var sort = GroupByExpressions.Fields.ToList();
                if (!string.IsNullOrEmpty(SortBy)) sort.Add(SortBy);
                if (sort.Count > 0) view.Sort = string.Join(",", sort);
            }
            if (IsDetail && ParentTableRelation.Count > 0)
            {
                Control ds = null;
                for (Control c = this; ds == null && c != null; c = c.NamingContainer) ds = c.FindControl(DataSourceID);
                var ps = (ds as SqlDataSource)?.SelectParameters ?? (ds as ObjectDataSource)?.SelectParameters;
                // Only the first relation is used, so a key made of several field pairs filters on
                // just one of them; Telerik's grid applies every pair.
                string name = ParentTableRelation[0].DetailKeyField;
                if (ps[name] == null) ps.Add(name, null);
                ps[name].DefaultValue = ParentKey is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(ParentKey, CultureInfo.InvariantCulture);
            }
            base.PerformSelect();
        }

        // Detail tables bind only when their parent row asks (each one filters the shared data source).
        protected override void EnsureDataBound() { if (!IsDetail) base.EnsureDataBound(); }
        protected override void OnDataSourceViewChanged(object sender, EventArgs e) { if (!IsDetail) base.OnDataSourceViewChanged(sender, e); }

        protected override GridViewRow CreateRow(int rowIndex, int dataSourceIndex, DataControlRowType rowType, DataControlRowState rowState) =>
            rowType == DataControlRowType.DataRow ? new GridDataItem(this, rowIndex, dataSourceIndex, rowState) : new GridItem(this, rowIndex, dataSourceIndex, rowType, rowState);

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            int n = base.CreateChildControls(dataSource, dataBinding);
            if (DetailTables.Count > 0)
                foreach (GridDataItem item in Items)
                {
                    // Each row gets a copy of only the first detail table; Telerik's grid shows
                    // every table in DetailTables under an expanded row.
                    DetailTables[0].CopyFor(item);
                    if (dataBinding && HierarchyDefaultExpanded) item.Expanded = true;
                }
            return n;
        }

        void CopyFor(GridDataItem item)
        {
            var t = new GridTableView
            {
                ID = "D", template = this, DataSourceID = DataSourceID, DataKeyNames = DataKeyNames, AutoGenerateColumns = AutoGenerateColumns,
                AllowPaging = AllowPaging, PageSize = PageSize, AllowSorting = AllowSorting, CssClass = CssClass,
                DetailTables = DetailTables, ParentTableRelation = ParentTableRelation, HierarchyDefaultExpanded = HierarchyDefaultExpanded
            };
            foreach (DataControlField f in Columns) t.Columns.Add(f is GridColumn g ? g.Copy() : f);
            item.AddDetail(t);
        }

        protected override void OnRowCreated(GridViewRowEventArgs e) { base.OnRowCreated(e); Grid?.OnItemCreated((GridItem)e.Row); }

        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {
            base.OnRowDataBound(e);
            var fields = GroupByExpressions.Fields;
            if (fields.Length > 0 && e.Row is GridDataItem item)
            {
                string g = string.Join("; ", fields.Select(f => f + ": " + DataBinder.Eval(e.Row.DataItem, f)));
                if (g != (string)Context.Items[this]) item.GroupHeader = g;
                Context.Items[this] = g;
            }
            Grid?.OnItemDataBound((GridItem)e.Row);
        }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            var e = args as GridViewCommandEventArgs;
            if (e == null) return false;
            return Command(e.CommandName, Convert.ToString(e.CommandArgument), ItemOf(e.CommandSource) ?? ItemOf(source), e.CommandSource) || base.OnBubbleEvent(source, args);
        }

        GridItem ItemOf(object source)
        {
            for (var c = source as Control; c != null; c = c.Parent)
                if (c is GridItem g && g.OwnerTableView == this) return g;
            return null;
        }

        protected override void RaisePostBackEvent(string eventArgument)
        {
            int i = eventArgument.IndexOf('$');
            if (i < 0 || !Command(eventArgument.Substring(0, i), eventArgument.Substring(i + 1), null, this)) base.RaisePostBackEvent(eventArgument);
        }

        bool Command(string name, string arg, GridItem item, object source)
        {
            if (name == "Page" || name == "Sort")
            {
                if (IsBoundUsingDataSourceID) return false;
                if (name == "Sort") SortBy = SortBy == arg ? arg + " DESC" : arg;
                else PageIndex = arg == "Next" ? PageIndex + 1 : arg == "Prev" ? PageIndex - 1 : arg == "First" ? 0 : arg == "Last" ? PageCount - 1 : int.Parse(arg) - 1;
                Rebind();
                return true;
            }
            if (name == "ExpandCollapse") { item.Expanded = !item.Expanded; return true; }
            if (item == null) return false;
            Grid?.OnItemCommand(new GridCommandEventArgs(item, source, new CommandEventArgs(name, arg)));
            return true;
        }

        /// <summary>Writes the data columns of this table (and of its expanded detail tables) as a PDF download.</summary>
        public void ExportToPdf()
        {
            var r = Page.Response;
            r.Clear();
            r.ContentType = "application/pdf";
            r.AddHeader("Content-Disposition", (Grid.ExportSettings.OpenInNewWindow ? "attachment" : "inline") + "; filename=" + Grid.ExportSettings.FileName + ".pdf");
            var doc = new iTextSharp.text.Document();
            iTextSharp.text.pdf.PdfWriter.GetInstance(doc, r.OutputStream);
            doc.Open();
            Export(doc);
            doc.Close();
            r.End();
        }

        void Export(iTextSharp.text.Document doc)
        {
            // Only visible bound columns go to the PDF, so template, button and select columns are
            // left out; Telerik's export also writes the content of template columns.
            var cols = Columns.OfType<GridBoundColumn>().Where(c => c.Visible).ToList();
            if (cols.Count == 0) return;
            var t = new iTextSharp.text.pdf.PdfPTable(cols.Count) { WidthPercentage = 100 };
            foreach (var c in cols) t.AddCell(c.HeaderText);
            foreach (GridDataItem item in Items)
                foreach (var c in cols) t.AddCell(HttpUtility.HtmlDecode(item.Cells[Columns.IndexOf(c)].Text).Trim());
            doc.Add(t);
            foreach (GridDataItem item in Items) if (item.Expanded) item.Detail.Export(doc);
        }
    }

    public class GridItem : GridViewRow
    {
        public GridItem(GridTableView owner, int rowIndex, int dataItemIndex, DataControlRowType rowType, DataControlRowState rowState)
            : base(rowIndex, dataItemIndex, rowType, rowState) { OwnerTableView = owner; ClientIDMode = ClientIDMode.AutoID; } // ids as UniqueIDs: Mono's row suffix hides posted list values
        public GridTableView OwnerTableView { get; private set; }
        public int ItemIndex => RowIndex;
        bool selected;
        /// <summary>Selected rows are those whose GridClientSelectColumn box is ticked.</summary>
        public virtual bool Selected
        {
            get => FindControl("sel") is CheckBox c ? c.Checked : selected;
            set { if (FindControl("sel") is CheckBox c) c.Checked = value; selected = value; }
        }
        public virtual bool Expanded { get; set; }
    }

    public class GridEditableItem : GridItem
    {
        public GridEditableItem(GridTableView owner, int rowIndex, int dataItemIndex, DataControlRowType rowType, DataControlRowState rowState)
            : base(owner, rowIndex, dataItemIndex, rowType, rowState) { }
        /// <summary>The cell of the column with this UniqueName.</summary>
        public TableCell this[string uniqueName] => Cells[OwnerTableView.Columns.IndexOf(OwnerTableView.Columns.FindByUniqueName(uniqueName))];
    }

    public class GridDataItem : GridEditableItem
    {
        TableCell holder;
        LinkButton toggle;
        internal GridTableView Detail;

        public GridDataItem(GridTableView owner, int rowIndex, int dataItemIndex, DataControlRowState rowState)
            : base(owner, rowIndex, dataItemIndex, DataControlRowType.DataRow, rowState) { }

        public object GetDataKeyValue(string keyName) => OwnerTableView.DataKeys[RowIndex].Values[keyName];

        internal string GroupHeader { get => (string)ViewState["g"]; set => ViewState["g"] = value; }

        internal void AddDetail(GridTableView detail)
        {
            Detail = detail;
            holder = new TableCell();
            toggle = new LinkButton { ID = "E", CommandName = "ExpandCollapse" };
            Cells.Add(holder);
            holder.Controls.Add(toggle);
            holder.Controls.Add(detail);
        }

        /// <summary>Shows the detail table under this row, bound to this row's key.</summary>
        public override bool Expanded
        {
            get => Detail != null && Detail.Shown;
            set
            {
                if (Detail == null || Detail.Shown == value) return;
                Detail.Shown = value;
                if (!value) return;
                Detail.ParentKey = Detail.ParentTableRelation.Count > 0 ? GetDataKeyValue(Detail.ParentTableRelation[0].MasterKeyField) : null;
                Detail.DataBind();
            }
        }

        protected override void Render(HtmlTextWriter w)
        {
            if (GroupHeader != null)
                w.Write("<tr class=\"rgGroupHeader\"><td colspan=\"" + Cells.Count + "\">" + HttpUtility.HtmlEncode(GroupHeader) + "</td></tr>");
            if (holder == null) { base.Render(w); return; }
            holder.Visible = false;
            base.Render(w);
            holder.Visible = true;
            toggle.Text = Expanded ? "-" : "+";
            Detail.Visible = Expanded;
            holder.ColumnSpan = Cells.Count - 1;
            w.Write("<tr class=\"rgDetail\">");
            holder.RenderControl(w);
            w.Write("</tr>");
        }
    }

    /// <summary>Base of the grid's columns; UniqueName defaults to the DataField.</summary>
    public abstract class GridColumn : DataControlField
    {
        public string DataField { get => (string)ViewState["df"] ?? ""; set => ViewState["df"] = value; }
        public string UniqueName { get => (string)ViewState["un"] ?? DataField; set => ViewState["un"] = value; }
        public bool Display { get => ViewState["dn"] == null; set => ViewState["dn"] = value ? null : (object)true; }
        public override string SortExpression { get => string.IsNullOrEmpty(base.SortExpression) ? DataField : base.SortExpression; set => base.SortExpression = value; }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (!Display) cell.Style["display"] = "none";
        }

        internal GridColumn Copy()
        {
            var c = (GridColumn)CreateField();
            CopyProperties(c);
            foreach (string k in ViewState.Keys) c.ViewState[k] = ViewState[k];
            return c;
        }
        protected override DataControlField CreateField() => (DataControlField)Activator.CreateInstance(GetType());
    }

    public class GridBoundColumn : GridColumn
    {
        public string DataFormatString { get => (string)ViewState["fs"] ?? ""; set => ViewState["fs"] = value; }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType != DataControlCellType.DataCell) return;
            cell.DataBinding += (s, e) =>
            {
                object v = DataBinder.Eval(((IDataItemContainer)cell.NamingContainer).DataItem, DataField);
                string t = DataFormatString.Length > 0 && !(v is DBNull) ? string.Format(DataFormatString, v) : Convert.ToString(v);
                cell.Text = t.Length > 0 ? t : "&nbsp;";
            };
        }
    }

    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate ItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate HeaderTemplate { get; set; }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            if (cellType == DataControlCellType.Header && HeaderTemplate != null) HeaderTemplate.InstantiateIn(cell);
            else base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType == DataControlCellType.DataCell) ItemTemplate?.InstantiateIn(cell);
        }

        protected override void CopyProperties(DataControlField newField)
        {
            base.CopyProperties(newField);
            ((GridTemplateColumn)newField).ItemTemplate = ItemTemplate;
            ((GridTemplateColumn)newField).HeaderTemplate = HeaderTemplate;
        }
    }

    /// <summary>A link in each row raising ItemCommand (and DeleteCommand/UpdateCommand) with its CommandName.</summary>
    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get => (string)ViewState["cn"] ?? ""; set => ViewState["cn"] = value; }
        public string CommandArgument { get => (string)ViewState["ca"] ?? ""; set => ViewState["ca"] = value; }
        public string Text { get => (string)ViewState["tx"] ?? ""; set => ViewState["tx"] = value; }
        public string DataTextField { get => (string)ViewState["dt"] ?? ""; set => ViewState["dt"] = value; }
        public string ConfirmText { get => (string)ViewState["ct"] ?? ""; set => ViewState["ct"] = value; }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType != DataControlCellType.DataCell) return;
            // Always a link button; Telerik's column also offers push and image buttons through
            // ButtonType, which this class lacks.
            var b = new LinkButton { ID = "btn" + UniqueName, CommandName = CommandName, CommandArgument = CommandArgument, Text = Text };
            if (ConfirmText.Length > 0) b.OnClientClick = "return confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmText) + "');";
            if (DataTextField.Length > 0) b.DataBinding += (s, e) => b.Text = Convert.ToString(DataBinder.Eval(((IDataItemContainer)cell.NamingContainer).DataItem, DataTextField));
            cell.Controls.Add(b);
        }
    }

    /// <summary>A check box in each row; ticked rows make up RadGrid.SelectedItems.</summary>
    public class GridClientSelectColumn : GridColumn
    {
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            // Only data rows get a box; Telerik's select column also puts a select-all check box
            // in the header.
            if (cellType == DataControlCellType.DataCell) cell.Controls.Add(new CheckBox { ID = "sel" });
        }
    }
}

namespace Telerik.Web.UI.GridExcelBuilder
{
    // Imported by a page; nothing of it is used.
    internal static class NamespaceHolder { }
}
