// Replaces System.Web.DataVisualization's ASP.NET Chart (Mono has no such assembly): a plain stand-in. Chart areas,
// legends and series are made when first named; DataBind reads each series' X/Y members from the data source and
// renders them as a table. Helper types are nested in Chart so that no name clashes with a page's other imports.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization
{
    // The parent namespace is imported by a page.
    internal static class NamespaceHolder { }
}

namespace System.Web.UI.DataVisualization.Charting
{
    public enum Docking { Top, Right, Bottom, Left }
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, OffsetLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64 }

    public class Chart : WebControl
    {
        public object DataSource { get; set; }
        public Named<ChartAreaItem> ChartAreas { get; } = new Named<ChartAreaItem>();
        public Named<LegendItem> Legends { get; } = new Named<LegendItem>();
        public Named<SeriesItem> Series { get; } = new Named<SeriesItem>();
        DataView view;

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            view = DataSource as DataView ?? (DataSource as DataTable)?.DefaultView;
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            if (view == null) return;
            var series = Series.Items.Where(s => !string.IsNullOrEmpty(s.XValueMember)).ToList();
            w.Write("<table class=\"chart\"><tr><th></th>");
            foreach (var s in series) w.Write("<th>" + HttpUtility.HtmlEncode(s.Name) + "</th>");
            w.Write("</tr>");
            foreach (DataRowView r in view)
            {
                w.Write("<tr><td>" + HttpUtility.HtmlEncode(Convert.ToString(r[series.Count > 0 ? series[0].XValueMember : view.Table.Columns[0].ColumnName])) + "</td>");
                foreach (var s in series) w.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(r[s.YValueMembers])) + "</td>");
                w.Write("</tr>");
            }
            w.Write("</table>");
        }

        public class Named<T> where T : NamedItem, new()
        {
            internal readonly List<T> Items = new List<T>();
            public T Add(string name) { var t = new T { Name = name }; Items.Add(t); return t; }
            public T this[int index] => Items[index];
            /// <summary>
            /// Asking for a name that is not yet in the collection adds a new item with that name
            /// and returns it. The real Chart collections throw an ArgumentException when no
            /// element has that name.
            /// </summary>
            public T this[string name] => Items.FirstOrDefault(i => i.Name == name) ?? Add(name);
        }

        public class NamedItem
        {
            public string Name { get; set; }
        }

        public class ChartAreaItem : NamedItem
        {
            public AxisItem AxisX { get; } = new AxisItem();
            public AxisItem AxisY { get; } = new AxisItem();
        }

        public class AxisItem
        {
            /// <summary>
            /// In this stub the minimum defaults to 0, a fixed axis start. The real Axis.Minimum
            /// defaults to NaN, which lets the chart choose the start itself.
            /// </summary>
            public double Minimum { get; set; }
            public double Interval { get; set; }
            public bool IsLabelAutoFit { get; set; }
            public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
            public LabelStyleItem LabelStyle { get; } = new LabelStyleItem();
            public GridItem MajorGrid { get; } = new GridItem();
        }

        public class LabelStyleItem
        {
            public int Angle { get; set; }
        }

        public class GridItem
        {
            public bool Enabled { get; set; } = true;
        }

        public class LegendItem : NamedItem
        {
            public bool Enabled { get; set; }
            public Docking Docking { get; set; }
            public StringAlignment Alignment { get; set; }
            public Color BorderColor { get; set; }
        }

        public class SeriesItem : NamedItem
        {
            public string XValueMember { get; set; }
            public string YValueMembers { get; set; }
        }
    }
}
