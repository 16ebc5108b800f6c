/*
 * User control that places one Google map marker per usable row of a DataTable. A caller sets
 * DataSource, then calls LoadMap, which configures the GoogleMap, adds it to the control, caches
 * the table under the session ID and builds the markers through LoadDefaultMap. Each marker's
 * position comes from a degree-minute-second LatLong column, and its info window shows product,
 * location, carrier, visibility, verification date, cost and a photo.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Artem.Web.UI.Controls;
using System.Configuration;
using System.Data;
using CytaRen.Common;
using System.IO;



namespace CytaRen.Users
{
    public class OutDoorMap : System.Web.UI.UserControl
    {
        private DataTable _dataSource;
        public int MapWidth
        {
            // Set-only pass-through to GMap; LoadMap later overwrites the size with its own
            // arguments.
            set { GMap.Width = value; }
        }
        public int MapHeight
        {
            set { GMap.Height = value; }
        }

        /// <summary>
        /// The session ID is the cache key, so each session holds one table in the application
        /// cache, replaced on every LoadMap.
        /// </summary>
        private string GetKey()
        {
            return Session.SessionID;
        }

        public GoogleMap GMap = new GoogleMap();

        
        public DataTable DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }


        public void LoadMap(string Id,int Width,int Height,int zoom)
        {
            // Any exception during setup or marker building is discarded, including a null
            // DataSource, so a bad row ends marker creation without an error reaching the page.
            try
            {
                GMap.ID = Id;
                GMap.Key = ConfigurationManager.AppSettings["GoogleMapKey"];
                GMap.EnableContinuousZoom = false;
                GMap.EnableGoogleBar = false;
                GMap.ShowScaleControl = false;
                GMap.EnableMarkerManager = false;
                GMap.ShowMapTypeControl = false;
                GMap.Height = Height;
                GMap.Width = Width;
                GMap.Zoom = zoom;
                // Some flags are set twice; the later values win, so the map ends with the scale
                // control shown and continuous zoom on.
                GMap.EnableGoogleBar = false;
                GMap.EnableGoogleMapState = false;
                GMap.ShowScaleControl = true;
                GMap.DefaultMapView = GoogleMapView.G_HYBRID_MAP;
                GMap.EnableScrollWheelZoom = true;
                GMap.EnableInfoWindow = true;
                GMap.EnableDragging = true;
                GMap.EnableContinuousZoom = true;
                
                this.Controls.Add(GMap);

                DataTable dt;
                string key = GetKey();
                dt = DataSource;
                Cache[key] = dt; //must set even for a empty data table

                // Markers are built first so the center chosen from the first valid row is in
                // place before PanMap(0, 0) is called.
                LoadDefaultMap(dt);
                PanMap(0, 0);
            }
            catch
            {
            }
        }

        private void LoadDefaultMap(DataTable dt)
        {
            
            GMap.Markers.Clear();
            
            bool _first = false;
            int i;
            string latitude;
            string longitude;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // LatLong is expected as latitude and longitude separated by a slash, each as
                // DDMMSS; rows with no slash are skipped.
                string[] latLong = dt.Rows[i]["LatLong"].ToString().Split('/');
                if (latLong.Length < 2)
                    continue;
                latitude = latLong[0];
                longitude = latLong[1];
                // Each part needs at least 6 characters to be used, since the conversion reads six
                // characters.
                if (latitude == "" || latitude.Length < 6 || longitude == "" || longitude.Length < 6)
                    continue;

                double lat = ConvertDegreeMinSecToDecimal(latitude);
                // The longitude is negated, so every marker lands in the western hemisphere; for
                // example 803015 becomes about -80.5042.
                double lon = -ConvertDegreeMinSecToDecimal(longitude);
                // Only the first row with usable coordinates centers the map and turns on the
                // map-type control; if no row qualifies, both stay as LoadMap left them.
                if (!_first)
                {
                    GMap.ShowMapTypeControl = true;
                    GMap.Latitude = lat;
                    GMap.Longitude = lon;
                    _first = true;

                    
                }
                // PhotoCode names the photo file shown in the info window.
                string orderNumber = dt.Rows[i]["PhotoCode"].ToString().Trim();
                string commercial = dt.Rows[i]["ProductName"].ToString().Trim();
                string product = dt.Rows[i]["BrandName"].ToString().Trim();
                string medium = dt.Rows[i]["AdvertiserName"].ToString().Trim();
                string carrier = dt.Rows[i]["CarrierName"].ToString().Trim();
                string visibilty = dt.Rows[i]["VisibilityName"].ToString().Trim();
                string verificationdatee = dt.Rows[i]["VerificationDate"].ToString().Trim();
                string cost = dt.Rows[i]["RealCost"].ToString().Trim();
                string location = dt.Rows[i]["BetweenAvenue"].ToString().Trim();
                string ProductCode = string.Empty;
                ProductCode = dt.Rows[i]["ProductCode"].ToString().Trim();

                GoogleMarker marker = new GoogleMarker(lat, lon);
                marker.Clickable = true;
                string strFilename = string.Empty;
                string strFilePath = string.Empty;
                

                // Looks for a ProductCode-specific icon in images\maps and falls back to
                // marker.png; the tick count appended as a query string makes the icon URL differ
                // on every render, so browsers do not reuse a cached copy.
                strFilename = ProductCode + ".png";
                strFilePath = Server.MapPath("~") + "\\images\\maps\\" + strFilename;

                if (File.Exists(strFilePath))
                {
                    marker.IconUrl = "~\\images\\maps\\" + strFilename + "?" + DateTime.Now.Ticks.ToString();
                }
                else
                {
                    marker.IconUrl = "~\\images\\maps\\marker.png?" + DateTime.Now.Ticks.ToString();
                }
                marker.IconSize = new GoogleSize(35, 52);
                marker.IconAnchor = new GooglePoint(5, 20);
                marker.InfoWindowAnchor = new GooglePoint(5, 20);
                marker.OpenInfoBehaviour = OpenInfoBehaviour.Click;
                marker.InfoContent.Height = new Unit("500px");
                marker.Text = "<div style='font-size: small; font-family: arial'><table>";
                marker.Text = marker.Text + "<tr><td><b>Product:<b></td><td>" + commercial + "</td></tr>";
                marker.Text = marker.Text + "<tr><td><b>Location:<b></td><td>" + location + "</td></tr>";
                marker.Text = marker.Text + "<tr><td><b>Carrier:<b></td><td>" + carrier + "</td></tr>";
                marker.Text = marker.Text + "<tr><td><b>Visibility:<b></td><td>" + visibilty + "</td></tr>";
                marker.Text = marker.Text + "<tr><td><b>Verification:<b></td><td>" + verificationdatee + "</td></tr>";
                // A cost of 150.00 is shown as $150.00; the text is used as stored.
                marker.Text = marker.Text + "<tr><td><b>Cost:<b></td><td>" + string.Format("${0}",cost) + "</td></tr>";
                // The photo path is relative, ../outdoor/ plus PhotoCode plus .JPG, displayed 400
                // pixels wide.
                marker.Text = marker.Text + "<tr><td colspan='2'><img src='../outdoor/"+ orderNumber+ ".JPG' width='400px' /></td></tr>";
                marker.Text += "</table></div><br /><br /><br />";
                marker.Title = commercial;
                marker.Show();
                GMap.Markers.Add(marker);
            }
        }
        /// <summary>

        /// Recenter the center of the map.

        /// </summary>

        /// <param name="x">ex: 1, 0, -1</param>

        /// <param name="y">ex: 1, 0, -1</param>

        public void PanMap(int x, int y)
        {


            GMap.PanDirection(x, y);

        }
        /// <summary>
        /// Reads fixed positions: characters 0-1 as degrees, 2-3 as minutes, 4-5 as seconds, so
        /// degrees above 99 cannot be expressed and characters past the sixth are ignored. Example:
        /// 803015 gives minutes = 30 + 15/60 = 30.25 and degrees = 80 + 30.25/60, about 80.5042.
        /// </summary>
        private double ConvertDegreeMinSecToDecimal(string DegMinSec)
        {
            int deg = Utility.ToInt(DegMinSec.Substring(0, 2));
            int min = Utility.ToInt(DegMinSec.Substring(2, 2));
            int sec = Utility.ToInt(DegMinSec.Substring(4, 2));
           
            double minutes = min * 1.0 + (sec / 60.0);
            double degrees = deg * 1.0 + (minutes / 60.0);
            return degrees;
        }
    }
}
