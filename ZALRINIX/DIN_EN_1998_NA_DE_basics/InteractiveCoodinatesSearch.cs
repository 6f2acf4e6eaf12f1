/*
 * Lets the user pick a point on a tile map by right-clicking. The click becomes geographic
 * coordinates, which are shown in two read-only fields and marked with one pushpin. The fields'
 * change handlers copy their text into latStr and longStr, and the accept button parses and checks
 * these with EqZoneMap. Only a point that yields interpolation nodes closes the dialog with OK.
 * Without internet, a large notice is laid over the map once the form is shown.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using ZenmeRia;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class InteractiveCoodinatesSearch : XtraForm
    {
        public double longVal = 0;
        public double latVal = 0;
        /// <summary>
        /// These hold the fields' last text and stay empty until the first right-click fills the
        /// fields.
        /// </summary>
        public string longStr = string.Empty;
        public string latStr = string.Empty;
        public bool internet;

        public InteractiveCoodinatesSearch(bool internet)
        {
            try
            {
                InitializeComponent();
                InitMapControl();
                // Only the Shown handler reads this flag.
                this.internet = internet;
            }
            catch (Exception) { }
        }

        private void InitMapControl()
        {
            try
            {
                // Routes each tile request of every image layer through Provider_WebRequest.
                foreach (LayerBase lb in mapControlMain.Layers)
                {
                    if (lb is ImageLayer)
                    {
                        (lb as ImageLayer).DataProvider.WebRequest += Provider_WebRequest;
                    }
                }

                // Index 2 is the vector layer added third in InitializeComponent; clearing it
                // keeps at most one pushpin.
                VectorItemsLayer vectorItemsLayer = (VectorItemsLayer)mapControlMain.Layers[2];
                ((MapItemStorage)vectorItemsLayer.Data).Items.Clear();

                // The start marker sits at latitude 51, longitude 10.2 and cannot be dragged, so
                // only a right-click moves the mark.
                MapPushpin mapPushpin = new MapPushpin();
                mapPushpin.Location = new GeoPoint(51, 10.2d);
                mapPushpin.TextColor = Color.Red;
                mapPushpin.CanMove = false;
                // These corners set the first view to latitudes 47 to 55 and longitudes 6 to 14.
                GeoPoint mapPointOne = new GeoPoint(55, 6d);
                GeoPoint mapPointTwo = new GeoPoint(47, 14d);

                ((MapItemStorage)vectorItemsLayer.Data).Items.Add(mapPushpin);

                mapControlMain.ZoomToRegion(mapPointOne, mapPointTwo, 0.0d);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds fixed referer and user-agent headers to every tile request.
        /// </summary>
        private void Provider_WebRequest(object sender, MapWebRequestEventArgs e)
        {
            e.Referer = "http://www.mapclient.example";
            e.UserAgent = "eqmapgermany";
        }

        private void mapControlMain_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right clicks pick a point, so left-button map interaction does not set one.
                if (e.Button == MouseButtons.Right)
                {
                    Point ptDown = (Point)e.Location;

                    VectorItemsLayer activeLayer = null;
                    foreach (LayerBase lb in mapControlMain.Layers)
                    {
                        if (lb is VectorItemsLayer)
                        {
                            activeLayer = lb as VectorItemsLayer;
                            break;
                        }
                    }

                    if (activeLayer != null)
                    {
                        {
                            // Converts the clicked pixel to map coordinates, where Y is latitude
                            // and X is longitude.
                            CoordPoint pt = mapControlMain.ScreenPointToCoordPoint(ptDown);

                            // The invariant culture writes a dot as the decimal separator, for
                            // example 51.5 rather than 51,5, whatever the system locale.
                            CultureInfo ci = CultureInfo.InvariantCulture;
                            // Setting Text raises EditValueChanged, which copies the values into
                            // latStr and longStr.
                            textEditLatitude.Text = pt.GetY().ToString(ci);
                            textEditLongitude.Text = pt.GetX().ToString(ci);

                            // The old pushpin is removed before the new one is added.
                            VectorItemsLayer vectorItemsLayer = (VectorItemsLayer)mapControlMain.Layers[2];
                            ((MapItemStorage)vectorItemsLayer.Data).Items.Clear();

                            MapPushpin mapPushpin = new MapPushpin();
                            mapPushpin.Location = pt;
                            mapPushpin.TextColor = Color.Red;
                            mapPushpin.CanMove = false;
                            ((MapItemStorage)vectorItemsLayer.Data).Items.Add(mapPushpin);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Parses the strings last copied from the fields.
                double longCoord = EqZoneMap.ParseStringToCoord(longStr);
                double latCoord = EqZoneMap.ParseStringToCoord(latStr);
                var points = new EqZoneMap(true).FindInterpolationNodesWithoutExceptions(longCoord, latCoord);
                // A point is accepted only if at least one interpolation node is found; setting
                // DialogResult then closes the modal form.
                if (points != null && points.Count > 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show("Ungültige Koordinaten für Interpolation", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception) { }
        }

        private void textEditLatitude_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                latStr = textEditLatitude.Text;
            }
            catch (Exception) { }
        }

        private void textEditLongitude_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                longStr = textEditLongitude.Text;
            }
            catch (Exception) { }
        }

        private void InteractiveCoodinatesSearch_Shown(object sender, EventArgs e)
        {
            try
            {
                // When offline, a notice is placed over the map in place of the tiles.
                if (!internet)
                {
                    LabelControl noInternet = new LabelControl();
                    this.Controls.Add(noInternet);
                    noInternet.AutoSizeMode = LabelAutoSizeMode.Vertical;
                    noInternet.Width = 500;
                    noInternet.Font = new Font(noInternet.Font.FontFamily, 30f);
                    noInternet.Text = Text_DIN_EN_1998_NA_DE_common.NoInternet_MsgMap;
                    // Centres the 500-pixel label on the form width: a form 900 wide gives x = 450
                    // − 250 = 200. Vertically it is centred on the map height.
                    noInternet.Location = new Point(this.Width / 2 - noInternet.Width / 2, mapControlMain.Height / 2 - noInternet.Height / 2);
                    noInternet.BringToFront();
                }
            }
            catch (Exception) { }
        }
    }
}
