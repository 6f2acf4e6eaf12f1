using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ZenmeRia
{
    /// <summary>
    /// Map of the plateau spectral acceleration Sa,P,R (m/s²) on a grid of 0.1° nodes, one value
    /// per return period (475, 975 and 2475 years). A site value is interpolated bilinearly from
    /// the four nodes around it.
    /// </summary>
    public class EqZoneMap
    {
        private const double GridStep = 0.1;

        public List<EqData> nodes = new List<EqData>();

        public bool FileLoaded { get; protected set; }

        /// <summary>
        /// Any failure while reading the resource is swallowed; FileLoaded then stays false.
        /// </summary>
        public EqZoneMap(bool loadResourceFile)
        {
            try
            {
                FileLoaded = false;
                if (loadResourceFile)
                    ReadResource("ZenmeRia.EqZone.CSV");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A header line, then "lon,lat,val475a,val975a,val2475a" rows with invariant-culture numbers.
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
                    nodes.Add(new EqData(Convert.ToDouble(words[0].Trim(), ci), Convert.ToDouble(words[1].Trim(), ci),
                        Convert.ToDouble(words[2].Trim(), ci), Convert.ToDouble(words[3].Trim(), ci), Convert.ToDouble(words[4].Trim(), ci)));
                }
            }
            FileLoaded = true;
        }

        /// <summary>
        /// The four grid nodes of the cell holding the point, or an empty list when one of them is
        /// not in the map.
        /// </summary>
        public List<EqData> FindInterpolationNodesWithoutExceptions(double lon, double lat)
        {
            List<EqData> result = new List<EqData>();
            try
            {
                double lon0 = Math.Floor(lon / GridStep + 1e-9) * GridStep;
                double lat0 = Math.Floor(lat / GridStep + 1e-9) * GridStep;
                foreach (double nlat in new double[] { lat0, lat0 + GridStep })
                    foreach (double nlon in new double[] { lon0, lon0 + GridStep })
                    {
                        EqData node = nodes.Find(n => DoubleExtension.Eq(n.Lon, nlon) && DoubleExtension.Eq(n.Lat, nlat));
                        if (node == null)
                            return new List<EqData>();
                        result.Add(node);
                    }
            }
            catch (Exception)
            {
                return new List<EqData>();
            }
            return result;
        }

        /// <summary>
        /// Bilinear interpolation over the four nodes of FindInterpolationNodesWithoutExceptions
        /// (order: lower-left, lower-right, upper-left, upper-right); null on failure.
        /// </summary>
        public EqData InterpolateWithoutException(List<EqData> nodesData, double lon, double lat)
        {
            try
            {
                double tx = (lon - nodesData[0].Lon) / (nodesData[1].Lon - nodesData[0].Lon);
                double ty = (lat - nodesData[0].Lat) / (nodesData[2].Lat - nodesData[0].Lat);
                Func<Func<EqData, double>, double> bilinear = v =>
                    v(nodesData[0]) * (1 - tx) * (1 - ty) + v(nodesData[1]) * tx * (1 - ty)
                    + v(nodesData[2]) * (1 - tx) * ty + v(nodesData[3]) * tx * ty;
                return new EqData(lon, lat, bilinear(n => n.Val475a), bilinear(n => n.Val975a), bilinear(n => n.Val2475a));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads decimal degrees ("50.9", "-7,5") or degrees, minutes and seconds as written by
        /// ConvertDecimalDegreeToDMS ("50° 54' 0.00\" N"); S and W give a negative value. Throws
        /// on text that is neither.
        /// </summary>
        public static double ParseStringToCoord(string text)
        {
            string s = text.Trim().ToUpperInvariant();
            double sign = (s.EndsWith("S") || s.EndsWith("W")) ? -1.0 : 1.0;
            s = s.TrimEnd('N', 'S', 'E', 'W', ' ');
            string[] parts = s.Split(new char[] { '°', '\'', '"', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                throw new FormatException();
            double val = 0.0;
            double div = 1.0;
            foreach (string p in parts)
            {
                val += double.Parse(p.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture) / div;
                div *= 60.0;
            }
            return sign * val;
        }

        /// <summary>
        /// E.g. 50.9 with "S", "N" gives "50° 54' 0.00\" N"; a negative value takes the first letter.
        /// </summary>
        public static string ConvertDecimalDegreeToDMS(double value, string negative, string positive)
        {
            double a = Math.Abs(value);
            int deg = (int)a;
            double minutes = (a - deg) * 60.0;
            int min = (int)minutes;
            double sec = (minutes - min) * 60.0;
            return string.Format(CultureInfo.InvariantCulture, "{0}° {1}' {2:0.00}\" {3}", deg, min, sec, value < 0 ? negative : positive);
        }
    }

    /// <summary>
    /// One map node: coordinate in decimal degrees and Sa,P,R (m/s²) for the three return periods.
    /// </summary>
    public class EqData
    {
        public double Lon { get; set; }
        public double Lat { get; set; }
        public double Val475a { get; set; }
        public double Val975a { get; set; }
        public double Val2475a { get; set; }

        public EqData(double lon, double lat, double val475a, double val975a, double val2475a)
        {
            Lon = lon;
            Lat = lat;
            Val475a = val475a;
            Val975a = val975a;
            Val2475a = val2475a;
        }
    }
}
