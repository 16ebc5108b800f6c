// Replaces Telerik.Web.UI's RadCalendar, RadComboBox, RadListView, RadMaskedTextBox, RadEditor, RadAjaxPanel,
// RadCodeBlock and RadScriptManager (not served): the members the site uses, on System.Web's own controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A month calendar; SpecialDays are styled (and made unselectable) as set; DefaultViewChanged fires on a month change.</summary>
    public class RadCalendar : Calendar
    {
        public event EventHandler DefaultViewChanged;
        public List<RadCalendarDay> SpecialDays { get; } = new List<RadCalendarDay>();
        public CalendarView CalendarView => new CalendarView(VisibleDate == DateTime.MinValue ? (SelectedDate == DateTime.MinValue ? DateTime.Today : SelectedDate) : VisibleDate);

        protected override void OnVisibleMonthChanged(DateTime newDate, DateTime previousDate)
        {
            base.OnVisibleMonthChanged(newDate, previousDate);
            DefaultViewChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDayRender(TableCell cell, CalendarDay day)
        {
            foreach (var d in SpecialDays.Where(x => x.Date.Date == day.Date))
            {
                cell.BackColor = d.ItemStyle.BackColor;
                cell.ForeColor = d.ItemStyle.ForeColor;
                day.IsSelectable = d.IsSelectable && !d.IsDisabled;
            }
            base.OnDayRender(cell, day);
        }

        protected override object SaveViewState() =>
            new Pair(base.SaveViewState(), SpecialDays.Select(d => new object[] { d.Date, d.IsDisabled, d.IsSelectable, d.ItemStyle.BackColor.ToArgb(), d.ItemStyle.ForeColor.ToArgb() }).ToArray());

        protected override void LoadViewState(object state)
        {
            var p = (Pair)state;
            if (p.First != null) base.LoadViewState(p.First);
            foreach (object[] o in (object[])p.Second)
            {
                var d = new RadCalendarDay(this) { Date = (DateTime)o[0], IsDisabled = (bool)o[1], IsSelectable = (bool)o[2] };
                d.ItemStyle.BackColor = Color.FromArgb((int)o[3]);
                d.ItemStyle.ForeColor = Color.FromArgb((int)o[4]);
                SpecialDays.Add(d);
            }
        }
    }

    public class RadCalendarDay
    {
        public RadCalendarDay(RadCalendar owner) { }
        public DateTime Date { get; set; }
        public bool IsDisabled { get; set; }
        public bool IsSelectable { get; set; } = true;
        public TableItemStyle ItemStyle { get; } = new TableItemStyle();
    }

    /// <summary>The month a calendar shows.</summary>
    public class CalendarView
    {
        internal CalendarView(DateTime d) { ViewStartDate = new DateTime(d.Year, d.Month, 1); ViewEndDate = ViewStartDate.AddMonths(1).AddDays(-1); }
        public DateTime ViewStartDate { get; private set; }
        public DateTime ViewEndDate { get; private set; }
    }

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        public RadComboBoxSelectedIndexChangedEventArgs(string text, string value) { Text = text; Value = value; }
        public string Text { get; private set; }
        public string Value { get; private set; }
    }

    public class RadComboBoxItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class RadComboBoxItemCollection : List<RadComboBoxItem> { }

    /// <summary>A drop-down list (a select element) of Items; AutoPostBack raises SelectedIndexChanged.</summary>
    [ParseChildren(true, "Items")]
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged;
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public RadComboBoxItemCollection Items { get; } = new RadComboBoxItemCollection();
        public bool AutoPostBack { get; set; }
        public int SelectedIndex { get => (int?)ViewState["si"] ?? (Items.Count > 0 ? 0 : -1); set => ViewState["si"] = value; }
        public string SelectedValue => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex].Value : "";
        public RadComboBoxItem FindItemByValue(string value) => Items.FirstOrDefault(i => i.Value == value);
        public RadComboBoxItem FindItemByText(string text) => Items.FirstOrDefault(i => i.Text == text);

        /// <summary>
        /// Rendered as a select element, so only listed items can be chosen; the typed text and
        /// filtering that Telerik's combo box can allow are not offered here.
        /// </summary>
        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Select;

        protected override void AddAttributesToRender(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack) w.AddAttribute("onchange", Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(w);
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (i == SelectedIndex) w.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                w.AddAttribute(HtmlTextWriterAttribute.Value, Items[i].Value ?? Items[i].Text);
                w.RenderBeginTag(HtmlTextWriterTag.Option);
                w.WriteEncodedText(Items[i].Text);
                w.RenderEndTag();
            }
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            int i = Items.FindIndex(x => (x.Value ?? x.Text) == postCollection[postDataKey]);
            if (i < 0 || i == SelectedIndex) return false;
            SelectedIndex = i;
            return true;
        }

        public void RaisePostDataChangedEvent() =>
            SelectedIndexChanged?.Invoke(this, new RadComboBoxSelectedIndexChangedEventArgs(Items[SelectedIndex].Text, SelectedValue));
    }

    /// <summary>A ListView (LayoutTemplate with an itemPlaceholder, ItemTemplate) paged by PageSize/CurrentPageIndex.</summary>
    public class RadListView : ListView
    {
        public bool AllowPaging { get => ViewState["ap"] != null; set => ViewState["ap"] = value ? (object)true : null; }
        public int PageSize { get => (int?)ViewState["ps"] ?? 10; set => ViewState["ps"] = value; }
        public int CurrentPageIndex { get => (int?)ViewState["pi"] ?? 0; set => ViewState["pi"] = value; }

        public void Rebind() => DataBind();

        protected override void PerformSelect()
        {
            if (AllowPaging) SetPageProperties(CurrentPageIndex * PageSize, PageSize, false);
            base.PerformSelect();
        }
    }

    /// <summary>
    /// A plain text box: nothing here applies a mask, whereas Telerik's RadMaskedTextBox limits
    /// input to the pattern in its Mask property.
    /// </summary>
    public class RadMaskedTextBox : TextBox { }

    /// <summary>An HTML editor stand-in: a multi-line text box whose Text is the Content.</summary>
    public class RadEditor : TextBox
    {
        public RadEditor() { TextMode = TextBoxMode.MultiLine; }
        public string Content { get => Text; set => Text = value; }
    }

    /// <summary>
    /// A plain panel, so the controls inside it cause full-page postbacks; Telerik's RadAjaxPanel
    /// updates its content through AJAX requests instead.
    /// </summary>
    public class RadAjaxPanel : Panel
    {
        /// <summary>Shows a message box in the browser when the page loads.</summary>
        public void Alert(string message) =>
            Page.ClientScript.RegisterStartupScript(GetType(), UniqueID, "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", true);
    }

    /// <summary>A container that may hold &lt;%= %&gt; blocks.</summary>
    public class RadCodeBlock : Control { }

    public class RadScriptManager : ScriptManager { }
}
