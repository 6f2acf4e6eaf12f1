/*
 * Builds the three curves used for a wall's interpolation: a capacity curve, a damping curve and a
 * ratio curve. GetCurves reads stored graphs for the wall's masonry type from the database. It
 * decrypts, unzips and XML-deserializes each row into GraphData, turns each row into one curve of
 * each kind, and hands all of them to an Interpolator. ApproximateCurve takes the other route: it
 * derives a governing shear capacity Vf and two displacements d1 and d2 from material properties
 * and wall dimensions. InterpolateApproxCurves then samples those values into point lists on a
 * fixed increment.
 */
namespace ZALRINIX
{
	using System;
	using System.Collections.Generic;
	using System.Data.OleDb;

    using graphsDataSetTableAdapters;
    using System.Xml.Serialization;
    using System.IO;
    using System.IO.Compression;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

	public class DbConnector
	{
		/// <summary>
		/// Key given to crypto.setdeskey before each row's graph data is decrypted in GetCurves.
		/// </summary>
		private const string desKey = "DES_KEY_PLACEHOLDER";
        /// <summary>
        /// Target of the Converter used with List.ConvertAll, which turns stored PointF lists into
        /// the PointD lists that Curve takes.
        /// </summary>
        private static PointD pf2pd(System.Drawing.PointF p) { return new PointD(p); }
		public static InterpolationStatus GetCurves(out Curve cCurve, out Curve dCurve, out Curve rCurve, Wall w, double height, double interpolationUseCurveRadius, InterpolationWFMode mode, double constant, bool silent, InterpolationNormalizationMode normMode)
		{
            // A fresh dataset and adapter on each call, so nothing is cached between calls; every
            // call queries the database again.
            graphsDataSet graphsData = new graphsDataSet();
            MauerwerkskennwerteTableAdapter wallGraphsAdapter = new MauerwerkskennwerteTableAdapter();
            // The cast throws InvalidCastException when the wall's material is not a
            // MaterialCSM_SE, so this path needs walls of that material type.
            wallGraphsAdapter.FillByMasonry(graphsData.Mauerwerkskennwerte, ((MaterialCSM_SE)w.Material).MasTypeDB);

			// One curve of each kind is added per database row, in row order, so index i in all
			// three lists refers to the same row's geometry and surcharge.
			System.Collections.Generic.List<Curve> cCurves = new System.Collections.Generic.List<Curve>(graphsData.Mauerwerkskennwerte.Count);
			System.Collections.Generic.List<Curve> dCurves = new System.Collections.Generic.List<Curve>(graphsData.Mauerwerkskennwerte.Count);
            System.Collections.Generic.List<Curve> rCurves = new System.Collections.Generic.List<Curve>(graphsData.Mauerwerkskennwerte.Count);
            
            System.Converter<System.Drawing.PointF, PointD> conv = new System.Converter<System.Drawing.PointF, PointD>(pf2pd);

            foreach (graphsDataSet.MauerwerkskennwerteRow dr in graphsData.Mauerwerkskennwerte)
            {
				// Declared outside the try so the finally block can close whichever streams were
				// created before a failure.
				MemoryStream ms = null;
				MemoryStream ums = null;
            	GZipStream gzs = null;
                // If any step in the try fails, gd stays this empty instance. The row still adds a
                // curve of each kind, built from empty Envelope and Damping lists, and the ratio
                // curve ends at 0.
                GraphData gd = new GraphData();
            	try
            	{
					crypto des = new crypto();
					des.setdeskey(desKey);
					// Order matters: decrypt first, then decompress, then deserialize; each stage
					// reads the previous stage's stream.
					ums = des.DesDecrypt(dr.Graphdaten);
					ms = new MemoryStream();
					// The true argument leaves the decrypted stream open when the GZipStream
					// closes, which is why ums is closed on its own in the finally block.
					gzs = new GZipStream(ums, CompressionMode.Decompress, true);
					byte[] data = new byte[4096];
					int readSeg = 0;
					// Copies the decompressed bytes in 4096-byte chunks until Read returns 0, so
					// the full XML sits in memory before parsing.
					while ((readSeg = gzs.Read(data, 0, data.Length)) > 0)
					{
						ms.Write(data, 0, readSeg);
					}
					gzs.Close();
					// Writing leaves the position at the end of the stream; without rewinding, the
					// deserializer would see no data.
					ms.Seek(0, SeekOrigin.Begin);
					XmlSerializer xser = new XmlSerializer(typeof(GraphData));
					gd = (GraphData)xser.Deserialize(ms);	
            	}
                catch (Exception e)
                {
                	// With silent set, a broken row is skipped without any message and only
                	// contributes empty curves.
                	if (!silent)
                		XtraMessageBox.Show(e.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            	finally
				{
					if (ms != null)
						ms.Close();
					if (gzs != null)
						gzs.Close();
					if (ums != null)
						ums.Close();
            	}
                // Only Envelope and Damping from the stored graph are used here; the other
                // GraphData members are not read in this method.
                cCurves.Add(new Curve(dr.Geometrie, dr.Auflast, gd.Envelope.ConvertAll<PointD>(conv)));
                dCurves.Add(new Curve(dr.Geometrie, dr.Auflast, gd.Damping.ConvertAll<PointD>(conv)));
                // The ratio curve is a flat line at 0.33 from X = 0 to the X chosen below. For
                // damping points (0,0), (1,0), (2,0.02), idx stops at 2, so end = 1.
                System.Collections.Generic.List<PointD> rPts = new System.Collections.Generic.List<PointD>(2);
                rPts.Add(new PointD(0, 0.33));
                double end = 0;
                if (gd.Damping.Count != 0)
                {
					int idx = 0;
					while (idx < gd.Damping.Count && 0.0f == gd.Damping[idx].Y)
						++idx;
					// If every damping value is zero, the ratio curve ends at the last damping X.
					// Otherwise it ends at the X just before the first nonzero damping value; when
					// that first nonzero value is at index 0, end stays 0.
					if (idx >= gd.Damping.Count)
						end = gd.Damping[gd.Damping.Count - 1].X;
					else if (idx > 0)
						end = gd.Damping[idx - 1].X;
                }                        
				rPts.Add(new PointD(end, 0.33));
                rCurves.Add(new Curve(dr.Geometrie, dr.Auflast, rPts));
               
            }

            // Here the length-to-height ratio uses raw Length and height. ApproximateCurve divides
            // Length by 100 and height by 100 before forming its ratio.
            double l2h = w.Length / height;
            double li = w.Surcharge / w.Width;

            // The per-row curves plus the wall's ratio and load are passed on; the Interpolator
            // produces the three output curves and the returned status.
            Interpolator ipol = new Interpolator(cCurves, dCurves, rCurves, l2h, li, interpolationUseCurveRadius);
            return ipol.Interpolate(out cCurve, out dCurve, out rCurve, mode, constant, silent, normMode);
        }

        /// <summary>
        /// A closed polygon of PointF values; the last point links back to the first.
        /// </summary>
        private class Polygon : System.Collections.Generic.List<System.Drawing.PointF>
        {
            public Polygon() : base() { }

            public Polygon(int capacity) : base(capacity) { }

            /// <summary>
            /// Trapezoid (shoelace) sum over each edge, wrapping with modulo. For the unit square
            /// (0,0), (1,0), (1,1), (0,1), only the edge from (1,1) to (0,1) adds (1−0)·(1+1)/2 =
            /// 1. An empty polygon or a single point gives 0.
            /// </summary>
            public double Area()
            {
                double area = 0;
                
                for (int i = 0; i < this.Count; i++)
                {
                    area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2;
                }

                // The absolute value makes the result the same for clockwise and counter-clockwise
                // point order.
                area = Math.Abs(area);
                return area;
            }
        }

        /// <summary>
        /// Pairs an X position with a loop polygon and a reference area, from which calcY derives
        /// Y.
        /// </summary>
        public class DampingCurvePoint
        {
            private float _x;
            private float _y;
        	private float _refArea;
            private Polygon _poly;

            public DampingCurvePoint() { _x = 0; _y = 0; _refArea = 0; _poly = new Polygon(); }
            /// <summary>
            /// The reference area is the triangle under the given point, X·Y/2; Y starts at 0 until
            /// calcY runs. For position (2,3), RefArea is 3.
            /// </summary>
            public DampingCurvePoint(System.Drawing.PointF pos) { _x = pos.X; _y = 0; _refArea = (pos.X * pos.Y) / 2.0f; _poly = new Polygon(); }

            public float X { get { return _x; } set { _x = value; } }
            public float Y { get { return _y; } set { _y = value; } }
            public float RefArea { get { return _refArea; } set { _refArea = value; } }
            /// <summary>
            /// The setter casts to Polygon, so assigning a plain List&lt;PointF&gt; throws
            /// InvalidCastException; null is accepted.
            /// </summary>
            public System.Collections.Generic.List<System.Drawing.PointF> Poly { get { return _poly; } set { _poly = (Polygon)value; } }

            /// <summary>
            /// Y is the polygon's area divided by 4π times the reference area. With RefArea 3 and
            /// polygon area 6, Y = 6/(12π) ≈ 0.159. A zero reference area gives 0 instead of
            /// dividing by zero.
            /// </summary>
            public void calcY()
            {
                if (_refArea != 0.0f)
                    _y = (float)(_poly.Area() / (4.0 * Math.PI * _refArea));
                else
                    _y = 0.0f;
            }

        }

        /// <summary>
        /// Serialized form of one stored graph, as deserialized from each database row in
        /// GetCurves. The scale factors default to 1 and the unit lengths and angle default to 0.
        /// </summary>
        public class GraphData
        {
            private string _rawDataFileName = string.Empty;
            private byte[] _rawDataImage = null;
            private System.Drawing.Point _origin = new System.Drawing.Point();
            private float _coordAngle = 0;
            private float _unitLengthX = 0;
            private float _unitLengthY = 0;
            private float _scaleX = 1;
            private float _scaleY = 1;
            private System.Collections.Generic.List<System.Drawing.PointF> _envelopePositive = new System.Collections.Generic.List<System.Drawing.PointF>();
            private System.Collections.Generic.List<System.Drawing.PointF> _envelopeNegative = new System.Collections.Generic.List<System.Drawing.PointF>();
            private System.Collections.Generic.List<System.Drawing.PointF> _envelope = new System.Collections.Generic.List<System.Drawing.PointF>();
            private System.Collections.Generic.List<DampingCurvePoint> _dampingPoints = new System.Collections.Generic.List<DampingCurvePoint>();
            private System.Collections.Generic.List<System.Drawing.PointF> _damping = new System.Collections.Generic.List<System.Drawing.PointF>();


            #region Properties

            public string RawDataFileName { get { return _rawDataFileName; } set { _rawDataFileName = value; } }
            public byte[] RawDataImage { get { return _rawDataImage; } set { _rawDataImage = value; } }

            public System.Drawing.Point Origin { get { return _origin; } set { _origin = value; } }
            public float CoordAngle { get { return _coordAngle; } set { _coordAngle = value; } }

            public float UnitLengthX { get { return _unitLengthX; } set { _unitLengthX = value; } }
            public float UnitLengthY { get { return _unitLengthY; } set { _unitLengthY = value; } }
            public float ScaleX { get { return _scaleX; } set { _scaleX = value; } }
            public float ScaleY { get { return _scaleY; } set { _scaleY = value; } }

            public System.Collections.Generic.List<System.Drawing.PointF> EnvelopePositive { get { return _envelopePositive; } set { _envelopePositive = value; } }
            public System.Collections.Generic.List<System.Drawing.PointF> EnvelopeNegative { get { return _envelopeNegative; } set { _envelopeNegative = value; } }
            public System.Collections.Generic.List<System.Drawing.PointF> Envelope { get { return _envelope; } set { _envelope = value; } }

            public System.Collections.Generic.List<DampingCurvePoint> DampingPoints { get { return _dampingPoints; } set { _dampingPoints = value; } }
            public System.Collections.Generic.List<System.Drawing.PointF> Damping { get { return _damping; } set { _damping = value; } }

            #endregion

		}
		
		/// <summary>
		/// Short overload: reduction on, damping type 0 and hysteretic index 0. Type 0 falls into
		/// the default linear end-damping branch of InterpolateApproxCurves.
		/// </summary>
		public static void ApproximateCurve(out Curve cCurve, out Curve dCurve, out Curve rCurve, Wall w, double height, double totalHeight, string normName)
		{
			double a, b, c, d, e, f;
			ApproximateCurve(out cCurve, out dCurve, out rCurve, w, height, totalHeight, normName, true, out a, out b, out c, out d, out e, out f, false, 0, 0);
		}
		/// <summary>
		/// Like the overload above, but the caller picks whether the reduced second moment of area
		/// is used.
		/// </summary>
		public static void ApproximateCurve(out Curve cCurve, out Curve dCurve, out Curve rCurve, Wall w, double height, double totalHeight, string normName, bool useReduction)
		{
			double a, b, c, d, e, f;
			ApproximateCurve(out cCurve, out dCurve, out rCurve, w, height, totalHeight, normName, useReduction, out a, out b, out c, out d, out e, out f, false, 0, 0);
		}
        /// <summary>
        /// Lets the caller choose the damping model and hysteretic index while the intermediate
        /// values are discarded.
        /// </summary>
        public static void ApproximateCurve(out Curve cCurve, out Curve dCurve, out Curve rCurve, Wall w, double height, double totalHeight, string normName, bool useReduction, int dampType, int hystereticIndex)
        {
            double a, b, c, d, e, f;
            ApproximateCurve(out cCurve, out dCurve, out rCurve, w, height, totalHeight, normName, useReduction, out a, out b, out c, out d, out e, out f, false, dampType, hystereticIndex);
        }
        /// <summary>
        /// Returns the three capacities and the two displacements so callers can show them; the
        /// damping type is fixed at 0.
        /// </summary>
        public static void ApproximateCurve(out Curve cCurve, out Curve dCurve, out Curve rCurve, Wall w, double height, double totalHeight, string normName, bool useReduction, out double Vf1, out double Vf2, out double Vf3, out double Vf, out double d1, out double d2)
        {
            ApproximateCurve(out cCurve, out dCurve, out rCurve, w, height, totalHeight, normName, useReduction, out Vf1, out Vf2, out Vf3, out Vf, out d1, out d2, false, 0, 0);
        }
        public static void ApproximateCurve(out Curve cCurve, out Curve dCurve, out Curve rCurve, Wall w, double height, double totalHeight, string normName, bool useReduction, out double Vf1, out double Vf2, out double Vf3, out double Vf, out double d1, out double d2, bool debug, int dampType, int hystereticIndex)
        {
            // The wall dimensions are rescaled throughout: height and Length are divided by 100
            // and Width by 1000 before they enter the formulas.
            height = height / 100;
            MaterialCSM_Approx mat = w.Material as MaterialCSM_Approx;
            // Normal load per unit width, rescaled by a further 1000; it feeds the reduction
            // factor in Vf1.
            double N = (w.Surcharge / (w.Width / 1000)) / 1000;

            double k = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_V]);
            k = 1.3;
            // The clamping degree (Einspanngrad) sets k. At 0.5 or below k is 1.3; between 0.5 and
            // 1 it falls linearly, for example 0.75 gives 1.3 − 0.6·0.25 = 1.15; at 1 or above k
            // is 1.
            if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]) > 0.5)
            {
                if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]) < 1)
                    k = 1.3 - 0.6 * (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]) - 0.5);
                else
                    k = 1;
            }

            // Flexural capacity, rounded to two decimals. It shrinks as 1.15·N approaches the
            // compressive strength and turns negative beyond it.
            Vf1 = (Math.Pow((w.Length / 100), 2) * w.Surcharge) / (k * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]) * 2 * height) * (1 - ((1.15 * N) / Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit])));
            Vf1 = Math.Round(Vf1, 2);

            // Shear capacity: adhesive shear term per width plus 0.4 times the surcharge, scaled
            // by length.
            Vf2 = ((Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_KorrekturfaktorSS]) * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]) * 1000 * (w.Width / 1000)) + (0.4 * w.Surcharge)) * (w.Length / 100);
            Vf2 = Math.Round(Vf2, 2);

            // Compressive capacity: corrected compressive strength times the cross-section area.
            Vf3 = (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_SZ]) * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit])) * ((w.Length / 100) * (w.Width / 1000)) * 1000;
            Vf3 = Math.Round(Vf3, 2);

            // The smallest of the three rounded capacities governs the whole curve.
            Vf = Math.Min(Math.Min(Vf1, Vf2), Vf3);

            // On a tie between flexure and shear, flexure is chosen. Compression replaces the
            // choice only when Vf3 is strictly below both others.
            int failType = 0;
            if (Vf1 <= Vf2)
                failType = 1; //Biegung
            else
                failType = 2; //Schub
            if (Vf3 < Vf1 && Vf3 < Vf2)
                failType = 3; //Druck

            d1 = 0;
            d2 = 0;
            // Cross-section area A and second moment of area I = b·L³/12 in the rescaled units.
            double A = (w.Length / 100) * (w.Width / 1000);
            double I = (w.Width / 1000) * Math.Pow((w.Length / 100), 3) / 12;
            double Ired = I;
            // The elastic modulus cancels, so this is I / (1 + 9.1·I/(totalHeight²·A)), with 9.1 =
            // 3.64/0.4. totalHeight is used without the division by 100 applied to height.
            if (useReduction)
                Ired = I / (1 + (3.64 * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * I) / (Math.Pow(totalHeight, 2) * 0.4 * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * A));
            // The bending stiffness factor alpha goes from 12 at clamping degree 0.5 to 3 at 1,
            // for example 7.5 at 0.75. It keeps rising for values below 0.5 and stays 3 from 1
            // upward.
            double alpha = 3;
            if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]) < 1)
                alpha = 12 - (18 * (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]) - 0.5));
            // Lateral stiffness as the inverse of the bending flexibility plus the shear
            // flexibility, with the shear modulus taken as 0.4 times the elastic modulus.
            double k1 = 1 / ((Math.Pow(height, 3) / (alpha * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000 * Ired)) + (height / (A * 0.4 * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000)));
            // Yield displacement: governing capacity over the stiffness, corrected by factor K and
            // scaled by 1000.
            d1 = (Vf / (k1 * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_K]))) * 1000;
            d1 = Math.Round(d1, 2);

            // Exact equality works because Vf is one of these three values. On a tie between Vf1
            // and Vf2, the flexural formula is used.
            if (Vf == Vf1)
                d2 = (0.006 * Math.Pow(height, 2)) / (w.Length / 100) * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Einspanngrad]);
            else if (Vf == Vf2 || Vf == Vf3)
            {
                // For shear or compression, d2 is 0.004·height when the load per width is at most
                // 0.15 times the compressive strength (rescaled by 1000), and 0.003·height above
                // that.
                if ((w.Surcharge / (w.Width / 1000)) <= 0.15 * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]) * 1000)
                    d2 = 0.004 * height;
                else
                    d2 = 0.003 * height;
            }
            d2 = d2 * 1000;
            d2 = Math.Round(d2, 2);
            // Makes d2 at least d1, so the plateau after d1 never has negative length.
            if (d2 < d1)
                d2 = d1;

            // Increment 0.02 and the medium damping values 0.44, 0.9 and 0.2 are fixed here; the
            // end damping comes from the material.
            InterpolateApproxCurves(out cCurve, out dCurve, out rCurve, Vf, d1, d2, ((w.Length / 100) / height), (w.Surcharge / w.Width), 0.02, Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Enddämpfung]), failType, dampType, hystereticIndex, 0.44, 0.9, 0.2);
        }

        /// <summary>
        /// Interpolates fib curves from approximations
        /// </summary>
        /// <param name="cCurve"></param>
        /// <param name="dCurve"></param>
        /// <param name="rCurve"></param>
        /// <param name="Vf"></param>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <param name="l2h"></param>
        /// <param name="q"></param>
        /// <param name="increment"></param>
        /// <param name="enddamping"></param>
        public static void InterpolateApproxCurves(out Curve cCurve, out Curve dCurve, out Curve rCurve, double Vf, double d1, double d2, double l2h, double q, double increment, double enddamping)
        {
            // Passes failType, dampType and hystereticIndex as 0, which selects the default linear
            // end-damping branch.
            InterpolateApproxCurves(out cCurve, out dCurve, out rCurve, Vf, d1, d2, l2h, q, increment, enddamping, 0, 0, 0);
        }

        /// <summary>
        /// Interpolate fib curves from approximations
        /// </summary>
        /// <param name="cCurve"></param>
        /// <param name="dCurve"></param>
        /// <param name="rCurve"></param>
        /// <param name="Vf"></param>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <param name="l2h"></param>
        /// <param name="q"></param>
        /// <param name="increment"></param>
        /// <param name="enddamping"></param>
        /// <param name="failType"></param>
        /// <param name="dampType"></param>
        /// <param name="hystereticIndex"></param>
        public static void InterpolateApproxCurves(out Curve cCurve, out Curve dCurve, out Curve rCurve, double Vf, double d1, double d2, double l2h, double q, double increment, double enddamping, int failType, int dampType, int hystereticIndex, double damp_med_SZ = 0.44, double damp_med_SS = 0.9, double damp_med_BL = 0.2)
        {
            // The displacements are divided by 10 before sampling, so all X values in the three
            // curves are on this scale. For example, d1 = 5 and d2 = 15 become 0.5 and 1.5.
            d1 = d1 / 10;
            d2 = d2 / 10;
            
            cCurve = new Curve(l2h, q, null);
            cCurve.Points = new System.Collections.Generic.List<PointD>();
            
            double point;
            // X runs from 0 to d2 inclusive. Each step is rounded to four decimals so repeated
            // additions of the increment do not drift past d2. With d2 = 1.5 and increment 0.02,
            // this yields 76 points.
            for (point = 0; (point) <= d2; point = Math.Round(point + increment, 4, MidpointRounding.AwayFromZero))
            {
                double value = 0;
                // The curve is linear up to d1 and flat at Vf after it. With Vf = 100 and d1 =
                // 0.5, X = 0.25 gives 50.
                double step = Vf / d1;
                if (point <= d1)
                    value = step * point;
                else
                    value = Vf;
                value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                cCurve.Points.Add(new PointD(point, value));
            }

            dCurve = new Curve(l2h, q, null);
            // The damping curve is sampled at exactly the same X values as the capacity curve.
            dCurve.Points = new System.Collections.Generic.List<PointD>(cCurve.Points.Count);
            double d_med = 0;

            // d_med matters only for type 4. When hystereticIndex is 0, fixed values are used;
            // otherwise the damp_med parameters are used. For a failType outside 1 to 3, d_med
            // stays 0.
            switch (dampType)
            {
                //eigen approx
                case 4:
                    switch (failType)
                    {
                        //Flexure
                        case 1:
                            if (hystereticIndex == 0) { d_med = 0.10; }
                            else { d_med = damp_med_BL; }
                            break;
                        //Shear
                        case 2:
                            if (hystereticIndex == 0) { d_med = 0.55; }
                            else { d_med = damp_med_SS; }
                            break;
                        //Compression
                        case 3:
                            if (hystereticIndex == 0) { d_med = 0.226; }
                            else { d_med = damp_med_SZ; }
                            break;
                        default: break;
                    }
                    break;
                default:
                    break;
            }
            
            for (point = 0; (point) <= d2; point = Math.Round(point + increment, 4, MidpointRounding.AwayFromZero))
            {
                double value = 0;
                switch (dampType)
                {
                    /// <summary>
                    /// Default interpolation with linear end damping
                    /// </summary>
                    case 2:
                    // Damping types 2 and any type not listed below share this branch, but only
                    // type 2 is capped at 0.05 further down.
                    default:
                        // Rises linearly from 0 at d1 to enddamping/100 at d2. With enddamping 5,
                        // d1 0.5 and d2 1.5, the slope is 0.05 per unit and the value at d2 is
                        // 0.05.
                        double endDampStep = enddamping / (d2 - d1) / 100;
                        if (point <= d1) { value = 0; }
                        else { value = endDampStep * (point - d1); }
                        break;
                    /// <summary>
                    /// No hysteretic damping
                    /// </summary>
                    case 3:
                        value = 0;
                        break;
                    /// <summary>
                    /// Eigen approximation
                    /// </summary>
                    case 4:
                        // For flexure, a linear term rising from 0 at d1 to 0.05 at d2 is added on
                        // top of the hysteretic term.
                        double lin = 0;
                        if (failType == 1)
                        {
                            double endDampStepLin = (5 / (d2 - d1) / 100);
                            if (point <= d1) { lin = 0; }
                            else { lin = endDampStepLin * (point - d1); }
                        }
                        if (point <= d1) { value = 0; }
                        else if ((d1 < point) && (point <= d2))
                        {
                            // With ductility μ = point/d1, the value is d_med·(μ−1)/(πμ). For
                            // d_med 0.55 at μ = 2, this is 0.55/(2π) ≈ 0.0875.
                            value = d_med * ((point / d1) - 1) / (Math.PI * ((point / d1))) + lin;
                        }
                        break;
                    /// <summary>
                    /// 3L1 method
                    /// </summary>
                    case 5:
                        // Linear in X and independent of d1 and d2: X = 1.0 gives 0.08.
                        value = 0.008 * ((point * 10));
                        break;
                    /// <summary>
                    /// Mo Ho Approximation
                    /// </summary>
                    case 6:
                        // Same ductility formula as type 4 with d_med fixed at 0.444, plus a
                        // constant 0.05 for every point past d1.
                        if (point <= d1) { value = 0; }
                        else if ((d1 < point) && (point <= d2))
                        {
                            d_med = 0.444;
                            double mo_ho_lin = 0.05;
                            value = d_med * ((point / d1) - 1) / (Math.PI * ((point / d1))) + mo_ho_lin;
                        }
                        break;
                }
                // Damping values are kept to four decimals before the type 2 cap is applied.
                value = Math.Round(value, 4, MidpointRounding.AwayFromZero);
                if (dampType == 2)
                {
                    if (value > 0.05) { value = 0.05; }
                }
                dCurve.Points.Add(new PointD(point, value));
            }

            // The ratio curve holds two points at Y = 0.33; the second takes its X from the point
            // added just before it.
            rCurve = new Curve(l2h, q, null);
            rCurve.Points = new System.Collections.Generic.List<PointD>(2);
            rCurve.Points.Add(new PointD(0, 0.33));
            rCurve.Points.Add(new PointD(rCurve.Points[rCurve.Points.Count - 1].X, 0.33));
        }
	}
}
