// Replaces Telerik.Web.UI's RadChart and the Telerik.Charting / Telerik.Charting.Styles types reached through it
// (not served): a plain stand-in renderer. DataBind makes one series item per data row (name: first column,
// value: second) and renders them as a small table; the axis, title, legend and style settings are kept, not drawn.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Charting;
using Telerik.Charting.Styles;

namespace Telerik.Web.UI
{
    public class RadChart : WebControl, IPostBackEventHandler
    {
        public delegate void ChartClickEventHandler(object sender, ChartClickEventArgs args);
        public event ChartClickEventHandler Click;

        public object DataSource { get; set; }
        public string Skin { get; set; }
        public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();
        public ChartPlotArea PlotArea { get; } = new ChartPlotArea();
        public ChartTitle ChartTitle { get; } = new ChartTitle();
        public ChartLegend Legend { get; } = new ChartLegend();

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            var t = DataSource as DataTable ?? (DataSource as DataView)?.ToTable();
            if (t == null) return;
            Series[0].Items.Clear();
            foreach (DataRow r in t.Rows)
                Series[0].Items.Add(new ChartSeriesItem { Name = Convert.ToString(r[0]), YValue = t.Columns.Count > 1 && !(r[1] is DBNull) ? Convert.ToDouble(r[1]) : 0 });
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            w.Write("<table class=\"radChart\">");
            for (int i = 0; i < Series[0].Items.Count; i++)
            {
                var item = Series[0].Items[i];
                w.Write("<tr><td><a href=\"javascript:" + Page.ClientScript.GetPostBackEventReference(this, i.ToString()).Replace("\"", "&quot;") + "\">");
                w.WriteEncodedText(item.Name);
                w.Write("</a></td><td>" + item.YValue + "</td></tr>");
            }
            w.Write("</table>");
        }

        /// <summary>A click on an item's name raises Click with that item.</summary>
        public void RaisePostBackEvent(string eventArgument) =>
            Click?.Invoke(this, new ChartClickEventArgs { SeriesItem = Series[0].Items[int.Parse(eventArgument)] });
    }
}

namespace Telerik.Charting
{
    public class ChartClickEventArgs : EventArgs
    {
        public ChartSeriesItem SeriesItem { get; set; }
    }

    public class ChartSeriesCollection
    {
        readonly List<ChartSeries> list = new List<ChartSeries>();
        /// <summary>
        /// An index past the end adds empty series here, while the real collection throws for an
        /// index out of range.
        /// </summary>
        public ChartSeries this[int index] { get { while (list.Count <= index) list.Add(new ChartSeries()); return list[index]; } }
    }

    public class ChartSeries
    {
        public List<ChartSeriesItem> Items { get; } = new List<ChartSeriesItem>();
    }

    public class ChartSeriesItem
    {
        public string Name { get; set; }
        public double YValue { get; set; }
        public StyleSeriesItem Appearance { get; } = new StyleSeriesItem();
    }

    public class ChartPlotArea
    {
        public ChartXAxis XAxis { get; } = new ChartXAxis();
    }

    public class ChartXAxis
    {
        readonly List<ChartAxisItem> items = new List<ChartAxisItem>();
        public bool AutoScale { get; set; } = true;
        public ChartLabel AxisLabel { get; } = new ChartLabel();
        public void AddRange(int from, int to, int step) { for (int i = from; i <= to; i += step) items.Add(new ChartAxisItem { Value = i }); }
        public ChartAxisItem this[int index] => items[index];
    }

    public class ChartAxisItem
    {
        public double Value { get; set; }
        public TextBlock TextBlock { get; } = new TextBlock();
    }

    public class ChartLabel
    {
        public bool Visible { get; set; } = true;
        public TextBlock TextBlock { get; } = new TextBlock();
    }

    public class ChartTitle : ChartLabel { }
    public class ChartLegend : ChartLabel { }

    public class TextBlock
    {
        public string Text { get; set; }
        public StyleTextBlock Appearance { get; } = new StyleTextBlock();
    }
}

namespace Telerik.Charting.Styles
{
    public class StyleSeriesItem
    {
        public FillStyle FillStyle { get; } = new FillStyle();
    }

    public class FillStyle
    {
        public Color MainColor { get; set; }
    }

    public class StyleTextBlock
    {
        public StyleTextProperties TextProperties { get; } = new StyleTextProperties();
    }

    public class StyleTextProperties
    {
        public Font Font { get; set; }
    }
}
