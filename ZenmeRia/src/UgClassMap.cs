/*
 * Loads ground-class sample points from CSV text, taken from a file or an embedded resource, into
 * a coarse latitude/longitude grid of buckets and looks up the nearest point to a coordinate.
 * ReadFile and ReadResource parse "lon,lat,class" rows after one header line, compute each row's
 * grid cell from the fixed bounds and step sizes, and append the row to that cell's list.
 * FindUgClass scans only the target cell and its up to eight neighbours. It scales the differences
 * by fixed per-degree grades, so distances are compared in grade units. UgData is the point
 * record, with degree/DMS accessors and ordering by latitude, then longitude.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ZenmeRia
{
    public class UgClassMap
    {
        /// <summary>
        /// Grid bounds; with these counts each cell spans (52-47)/25 = 0.2 in latitude and
        /// (14-5)/40 = 0.225 in longitude.
        /// </summary>
        readonly public double MIN_LAT = 47.0;
        readonly public double MAX_LAT = 52.0;
        readonly public int LAT_COUNT = 25;
        readonly public double MIN_LON = 5.0;
        readonly public double MAX_LON = 14.0;
        readonly public int LON_COUNT = 40;

        /// <summary>
        /// Indexed [latitude row, longitude column]; every cell starts as an empty list, so lookups
        /// never meet null cells.
        /// </summary>
        public List<UgData>[,] map;
        private double lat_step;
        private double lon_step;

        /// <summary>
        /// Set only after a whole file or resource has been read without an exception.
        /// </summary>
        public bool FileLoaded { get; protected set; }

        public UgClassMap()
        {
            FileLoaded = false;
            map = new List<UgData>[this.LAT_COUNT, this.LON_COUNT];
            for (int i = 0; i < this.LAT_COUNT; i++)
                for (int j = 0; j < this.LON_COUNT; j++)
                    map[i, j] = new List<UgData>();
            lat_step = (MAX_LAT - MIN_LAT) / LAT_COUNT;
            lon_step = (MAX_LON - MIN_LON) / LON_COUNT;
        }

        /// <summary>
        /// Any exception from reading the resource, including a missing resource or a bad row, is
        /// swallowed; the instance then keeps FileLoaded false and holds whatever rows were added
        /// before the failure.
        /// </summary>
        public UgClassMap(bool loadResourceFile)
        {
            try
            {
                FileLoaded = false;
                map = new List<UgData>[this.LAT_COUNT, this.LON_COUNT];
                for (int i = 0; i < this.LAT_COUNT; i++)
                    for (int j = 0; j < this.LON_COUNT; j++)
                        map[i, j] = new List<UgData>();
                lat_step = (MAX_LAT - MIN_LAT) / LAT_COUNT;
                lon_step = (MAX_LON - MIN_LON) / LON_COUNT;
                if (loadResourceFile)
                    ReadResource("ZenmeRia.Geo.CSV");
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Expects a header line followed by rows of longitude, latitude and a one-character class,
        /// comma separated, with invariant-culture decimals.
        /// </summary>
        public void ReadFile(string filename)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;

            using (StreamReader sr = new StreamReader(filename))
            {
                sr.ReadLine(); //  Read the header line
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] words = line.Split(',');
                    // Parsed as single precision and widened to double, so coordinates carry only
                    // float precision.
                    double lon = Convert.ToSingle(words[0].Trim(), ci);
                    double lat = Convert.ToSingle(words[1].Trim(), ci);
                    // Convert.ToChar requires the trimmed field to be exactly one character,
                    // otherwise it throws FormatException.
                    char ugclass = Convert.ToChar(words[2].Trim(), ci);
                    // Rows must lie in [MIN, MAX) on both axes; a latitude of exactly 52.0 gives i
                    // = 25, which is outside map, so the indexing throws.
                    int i = (int)((lat - MIN_LAT) / lat_step);
                    int j = (int)((lon - MIN_LON) / lon_step);

                    UgData d = new UgData(lon, lat, ugclass);
                    map[i, j].Add(d);
                }
            }
            FileLoaded = true;
        }

        /// <summary>
        /// Same parsing as ReadFile. GetManifestResourceStream returns null for an unknown name,
        /// which makes the StreamReader constructor throw.
        /// </summary>
        public void ReadResource(string resname)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            Assembly asm = Assembly.GetExecutingAssembly();
            using (Stream stream = asm.GetManifestResourceStream(resname))
            using (StreamReader sr = new StreamReader(stream))
            {
                sr.ReadLine();
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] words = line.Split(',');
                    double lon = Convert.ToSingle(words[0].Trim(), ci);
                    double lat = Convert.ToSingle(words[1].Trim(), ci);
                    char ugclass = Convert.ToChar(words[2].Trim(), ci);
                    int i = (int)((lat - MIN_LAT) / lat_step);
                    int j = (int)((lon - MIN_LON) / lon_step);

                    UgData d = new UgData(lon, lat, ugclass);
                    map[i, j].Add(d);
                }
            }
            FileLoaded = true;
        }

        /// <summary>
        /// Only scans the resource and prints the coordinate extent to the console; the map is left
        /// untouched.
        /// </summary>
        public void GetMinMax(string resname)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            Assembly asm = Assembly.GetExecutingAssembly();
            double latMin = double.MaxValue;
            double latMax = double.MinValue;
            double lonMin = double.MaxValue;
            double lonMax = double.MinValue;            
            using (Stream stream = asm.GetManifestResourceStream(resname))
            using (StreamReader sr = new StreamReader(stream))
            {
                sr.ReadLine();
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] words = line.Split(',');
                    double lon = Convert.ToSingle(words[0].Trim(), ci);
                    double lat = Convert.ToSingle(words[1].Trim(), ci);
                    char ugclass = Convert.ToChar(words[2].Trim(), ci);
                    latMin = Math.Min(latMin, lat);
                    latMax = Math.Max(latMax, lat);
                    lonMin = Math.Min(lonMin, lon);
                    lonMax = Math.Max(lonMax, lon);
                }
            }
            Console.WriteLine(string.Format("Lat min: {0} max {1}", latMin, latMax));
            Console.WriteLine(string.Format("Lon min: {0} max {1}", lonMin, lonMax));
        }


        /// <summary>
        /// nearPoints is replaced only once the coordinate passes the bounds checks; an early null
        /// return leaves the caller's list as it was. Any exception also yields null.
        /// </summary>
        public UgData FindUgClass(double lon, double lat, ref List<UgData> nearPoints)
        {
            try
            {
                if ((lon < MIN_LON) || (lon > MAX_LON))
                    return null;
                if ((lat < MIN_LAT) || (lat > MAX_LAT))
                    return null;

                // Example: lat 48.3 and lon 9.1 give i = 6 and j = (4.1/0.225) = 18; the inclusive
                // MAX check still lets lat 52.0 through to i = 25, which the next check rejects.
                int i = (int)((lat - MIN_LAT) / lat_step);
                int j = (int)((lon - MIN_LON) / lon_step);

                if ((i < 0) || (i >= this.LAT_COUNT))
                    return null;

                if ((j < 0) || (j >= this.LON_COUNT))
                    return null;

                List<UgData> nearList = new List<UgData>();

                // Gathers the cell and its existing neighbours, so points just across a cell edge
                // are still considered.
                nearList.AddRange(map[i, j]);
                if (i > 0)
                {
                    nearList.AddRange(map[i - 1, j]);
                    if (j > 0)
                    {
                        nearList.AddRange(map[i - 1, j - 1]);
                    }
                    if (j < LON_COUNT - 1)
                    {
                        nearList.AddRange(map[i - 1, j + 1]);
                    }
                }
                if (i < LAT_COUNT - 1)
                {
                    nearList.AddRange(map[i + 1, j]);
                    if (j > 0)
                    {
                        nearList.AddRange(map[i + 1, j - 1]);
                    }
                    if (j < LON_COUNT - 1)
                    {
                        nearList.AddRange(map[i + 1, j + 1]);
                    }
                }
                if (j > 0)
                {
                    nearList.AddRange(map[i, j - 1]);
                }
                if (j < LON_COUNT - 1)
                {
                    nearList.AddRange(map[i, j + 1]);
                }

                UgData result = null;
                // Per-axis scale: a point exactly one latGrade away in latitude has distGrade 1.
                // lonGrade grows with latitude, from 0.01342 at 48° to 0.01427 at 51°.
                double latGrade = 0.008983;
                double lonGrade = 0.01342 + (lat - 48.0) * 0.0008500000000000001/3.0;
                double minDist = double.MaxValue;


                nearPoints = new List<UgData>();
                
                for (int k = 0; k < nearList.Count; k++)
                {
                    UgData data = nearList[k];
                    double dlat = Math.Abs(data.Lat - lat);
                    double dlon = Math.Abs(data.Lon - lon);
                    
                    double dlatGrade = dlat / latGrade;
                    double dlonGrade = dlon / lonGrade;

                    double distGrade = Math.Sqrt(dlatGrade * dlatGrade + dlonGrade * dlonGrade);

                    // A candidate must lie within 1.1 grades on each axis. Inside that box, the
                    // closest point becomes the result even when it lies outside the unit ellipse
                    // that fills nearPoints.
                    if ((dlat <= latGrade * 1.1) && (dlon <= lonGrade * 1.1))
                    {
                        if (distGrade < 1.0)
                        {
                            nearPoints.Add(data);
                        }

                        if (distGrade < minDist)
                        {
                            minDist = distGrade;
                            result = data;
                        }
                    }
                }

                return result;
            }
            catch(Exception)
            {
                return null;
            }
        }

    }

    /// <summary>
    /// Point record whose degree and DMS properties are alternative views of the same Lon/Lat
    /// values.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("(Lon:{Lon.ToString(\"00.0000\")},Lat:{Lat.ToString(\"00.0000\")}): {UgClass.ToString()}}")]
    public class UgData : IComparable
    {
        public double Lon { get; set; }
        public double Lat { get; set; }
        public char UgClass { get; set; }
        public string LatDMS
        {
            get
            {
                return EqZoneMap.ConvertDecimalDegreeToDMS(Lat, "S", "N");
            }
            // Rejects strings carrying longitude hemisphere letters before delegating the parse to
            // EqZoneMap.
            set
            {
                if ((value.Contains("W")) || (value.Contains("E")))
                    throw new FormatException();

                Lat = EqZoneMap.ParseStringToCoord(value);
            }
        }
        public string LonDMS
        {
            get
            {
                return EqZoneMap.ConvertDecimalDegreeToDMS(Lon, "W", "E");
            }
            set
            {
                if ((value.Contains("N")) || (value.Contains("S")))
                    throw new FormatException();
                Lon = EqZoneMap.ParseStringToCoord(value);
            }
        }

        /// <summary>
        /// Copies the three values, so later edits to either object do not affect the other.
        /// </summary>
        public UgData(UgData ugData)
        {
            Lon = ugData.Lon;
            Lat = ugData.Lat;
            UgClass = ugData.UgClass;
        }

        public UgData(double lon, double lat, char ugClass)
        {
            Lon = lon;
            Lat = lat;
            UgClass = ugClass;
        }

        public UgData() : this(0.0, 0.0, ' ')
        { }

        public UgData(double lon, double lat) : this(lon, lat, ' ')
        { }

        /// <summary>
        /// Matches only when both coordinate differences compare equal to 0 under
        /// DoubleExtension.Eq; gridLon and gridLat do not enter the result.
        /// </summary>
        public bool IsAt(double lon, double lat, double gridLon, double gridLat)
        {
            double dLat = Math.Abs(this.Lat - lat);
            double dLon = Math.Abs(this.Lon - lon);
            bool resLat = DoubleExtension.Eq(dLat, 0);
            bool resLon = DoubleExtension.Eq(dLon, 0);
            return (resLat && resLon);
        }
        #region IComparable interface implementation

        /// <summary>
        /// Orders by latitude and uses longitude only when latitudes compare equal, so sorting
        /// groups points into latitude rows.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is UgData))
                throw new ArgumentException("UgData can only be compared to another UgData object");
            UgData UgobjB = (UgData)obj;
            if (DoubleExtension.Comp(this.Lat, UgobjB.Lat) == 0)
            {
                return DoubleExtension.Comp(this.Lon, UgobjB.Lon);
            }
            else
            {
                return DoubleExtension.Comp(this.Lat, UgobjB.Lat);
            }
        }

        #endregion

        /// <summary>
        /// Plain Euclidean distance in degrees, with the longitude and latitude differences
        /// weighted equally, unlike the graded distance in FindUgClass.
        /// </summary>
        public double Distance(UgData other)
        {
            double lat_diff = other.Lon - Lon;
            double lng_diff = other.Lat - Lat;
            
            return Math.Sqrt(lat_diff * lat_diff + lng_diff * lng_diff);
        }

        public override string ToString()
        {
            return String.Format("(Lat:{0},Lon:{1}): {2}", this.Lat, this.Lon, this.UgClass);
        }
    }


}
