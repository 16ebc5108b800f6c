// Replaces the Artem GoogleMap control (Artem.Web.UI.Controls; not served): a plain stand-in that keeps the map
// settings and renders the markers' titles and info texts in a box of the map's size (no map is drawn).
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Artem.Web.UI.Controls
{
    public enum GoogleMapView { G_NORMAL_MAP, G_SATELLITE_MAP, G_HYBRID_MAP }
    public enum OpenInfoBehaviour { Click, MouseOver }

    public class GoogleMap : WebControl
    {
        public GoogleMap() : base(HtmlTextWriterTag.Div) { }
        public string Key { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Zoom { get; set; }
        public GoogleMapView DefaultMapView { get; set; }
        public bool EnableContinuousZoom { get; set; }
        public bool EnableDragging { get; set; }
        public bool EnableGoogleBar { get; set; }
        public bool EnableGoogleMapState { get; set; }
        public bool EnableInfoWindow { get; set; }
        public bool EnableMarkerManager { get; set; }
        public bool EnableScrollWheelZoom { get; set; }
        public bool ShowMapTypeControl { get; set; }
        public bool ShowScaleControl { get; set; }
        public List<GoogleMarker> Markers { get; } = new List<GoogleMarker>();

        /// <summary>Moves the centre by whole steps (x, y each -1, 0 or 1).</summary>
        public void PanDirection(int x, int y) { Longitude += x; Latitude += y; }

        protected override void AddAttributesToRender(HtmlTextWriter w)
        {
            w.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
            base.AddAttributesToRender(w);
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            foreach (var m in Markers)
            {
                w.Write("<div class=\"marker\" title=\"" + System.Web.HttpUtility.HtmlAttributeEncode(m.Title) + "\">");
                w.Write(m.Text);
                w.Write("</div>");
            }
        }
    }

    public class GoogleMarker
    {
        public GoogleMarker(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool Clickable { get; set; }
        public string IconUrl { get; set; }
        public GoogleSize IconSize { get; set; }
        public GooglePoint IconAnchor { get; set; }
        public GooglePoint InfoWindowAnchor { get; set; }
        public OpenInfoBehaviour OpenInfoBehaviour { get; set; }
        public GoogleInfoContent InfoContent { get; } = new GoogleInfoContent();
        public string Text { get; set; }
        public string Title { get; set; }
        public bool Visible { get; set; }
        public void Show() => Visible = true;
    }

    public class GoogleInfoContent
    {
        public Unit Height { get; set; }
    }

    public class GooglePoint
    {
        public GooglePoint(int x, int y) { X = x; Y = y; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class GoogleSize
    {
        public GoogleSize(int width, int height) { Width = width; Height = height; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}

namespace Artem.GoogleMap
{
    // Imported by the data layer; nothing of it is used.
    internal static class NamespaceHolder { }
}
