/*
 * Estimates cap, dmp and red curves at a target point (l2h, passed as lengthToHeight, and q) from
 * three parallel sets of stored curves, each keyed by such a point. Interpolate sorts the sets and
 * asks isInterpolation whether the target lies within the outline of the stored points. If it
 * does, Interpolate either returns a stored curve within the radius or blends all curves with
 * distance-based weights through ComputeInterpolation and interpolatePoint. Targets outside the
 * outline with l2h above the largest stored value go to doLongWall, which runs a second
 * Interpolator on the curves at that largest l2h and scales its cap result. The bound fields feed
 * the distance normalization and the outline checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class Interpolator
    {
        /// <summary>
        /// The three lists are parallel: after sorting in Interpolate, entry i of dmpCurves and
        /// redCurves is paired with entry i of capCurves, so all three must hold the same number of
        /// curves.
        /// </summary>
        private List<Curve> capCurves;
        private List<Curve> dmpCurves;
        private List<Curve> redCurves;

        /// <summary>
        /// Target point to estimate at; radius is the distance within which a stored curve is
        /// returned unchanged instead of a blend.
        /// </summary>
        private double l2h;
        private double q;
        private double radius;

        /// <summary>
        /// Bounds of the stored l2h and q values, used to normalize distances and weights and to
        /// find the curves at the largest l2h.
        /// </summary>
        private double maxL2h;
        private double maxQ;
        private double minL2h;
        private double minQ;

        /// <summary>
        /// Empty lists, with the target and all bounds at zero; curves are then added through
        /// AddCapCurve and AddRedCurve.
        /// </summary>
        public Interpolator()
        {
            this.capCurves = new List<Curve>();
            this.dmpCurves = new List<Curve>();
            this.redCurves = new List<Curve>();
            this.l2h = 0;
            this.q = 0;
            this.radius = 0;
            this.maxL2h = 0;
            this.maxQ = 0;
            this.minL2h = 0;
            this.minQ = 0;
        }
        /// <summary>
        /// Copies the sequences into new lists. Bounds come only from the cap curves, with minima
        /// starting at Double.MaxValue so the first curve sets them; with no cap curves the maxima
        /// stay 0 and the minima stay Double.MaxValue.
        /// </summary>
        public Interpolator(IEnumerable<Curve> capCurveList, IEnumerable<Curve> dmpCurveList, IEnumerable<Curve> redCurveList, double lengthToHeight, double q,double minDist)
        {
            this.capCurves = new List<Curve>(capCurveList);
            this.dmpCurves = new List<Curve>(dmpCurveList);
            this.redCurves = new List<Curve>(redCurveList);
            this.l2h = lengthToHeight;
            this.q = q;
            this.radius = minDist;
            this.maxL2h = 0;
            this.maxQ = 0;
            this.minL2h = Double.MaxValue;
            this.minQ = Double.MaxValue;
            foreach(Curve c in this.capCurves) 
            {
                this.maxL2h = Math.Max(this.maxL2h,c.l2h);
                this.maxQ = Math.Max(this.maxQ,c.q);
                this.minL2h = Math.Min(this.minL2h,c.l2h);
                this.minQ = Math.Min(this.minQ,c.q);
            }
        }

        /// <summary>
        /// Adds the curve and widens the bounds to include its point. No such method exists for dmp
        /// curves, and Interpolate rejects lists of unequal length.
        /// </summary>
        public void AddCapCurve(Curve c) 
        {
            this.capCurves.Add(c);
            this.maxL2h = Math.Max(this.maxL2h,c.l2h);
            this.maxQ = Math.Max(this.maxQ,c.q);
            this.minL2h = Math.Min(this.minL2h,c.l2h);
            this.minQ = Math.Min(this.minQ,c.q);
        }
        public void AddRedCurve(Curve c)
        {
            this.redCurves.Add(c);
            this.maxL2h = Math.Max(this.maxL2h, c.l2h);
            this.maxQ = Math.Max(this.maxQ, c.q);
            this.minL2h = Math.Min(this.minL2h, c.l2h);
            this.minQ = Math.Min(this.minQ, c.q);
        }
        /// <summary>
        /// Write-only setters for the target point and radius; the bounds are left unchanged.
        /// </summary>
        public double LengthToHeight
        {
            set { this.l2h = value; }
        }
        public double Q 
        {
            set { this.q = value; }
        }
        public double Radius 
        {
            set { this.radius = value; }
        }

        /// <summary>
        /// OK comes with curves; l2hTooSmall, noDbCurves and failed come with all three outs set to
        /// Curve.empty. Every exception inside, including the one for unequal counts and the
        /// surcharge one for the long-wall case, is caught below, shown unless silent, and turned
        /// into failed.
        /// </summary>
        public InterpolationStatus Interpolate(out Curve cCurve, out Curve dCurve, out Curve rCurve, InterpolationWFMode mode, double constant,bool silent, InterpolationNormalizationMode normMode) 
        {
            List<double> distances;
            List<double> factors;
            double fSum = 0;
            InterpolationStatus status;
            // Sum of the procentual closeness values, so that each one can later be taken as a
            // share.
            double faktorDist = 0;
            try
            {
                distances = new List<double>(this.capCurves.Count);
                factors = new List<double>(this.capCurves.Count);

                fSum = 0;

                //if all db-cuves has the same number of ( l2h | q ) - combinations
                if (this.capCurves.Count == this.redCurves.Count && this.capCurves.Count == this.dmpCurves.Count && this.capCurves.Count != 0)
                {
                    //sorts every curve
                    this.capCurves.Sort();
                    // Index pairing between the lists, through IndexOf here and by position in
                    // doLongWall, relies on all three sorting into the same order of points.
                    this.dmpCurves.Sort();
                    this.redCurves.Sort();

                    // Within or on the outline of the stored points the curves are blended;
                    // otherwise only the too-small and long-wall cases remain.
                    if (this.isInterpolation())
                    {
                        //calculate distance and factor
                       
                        double mQAndMl2h = this.maxL2h / this.maxQ;
                     
                       foreach (Curve c in this.capCurves)
                        {
                            double distance = 0;
                            switch (normMode) {
                                // mQAndMl2h scales q differences into l2h units; e.g. maxL2h 4 and
                                // maxQ 0.5 give 8, so a q gap of 0.1 counts like an l2h gap of
                                // 0.8.
                                case InterpolationNormalizationMode.qOnly: 
                                    distance = Math.Sqrt(Math.Pow(c.l2h - this.l2h, 2) + Math.Pow(mQAndMl2h * (c.q - this.q), 2));
                                break;
                                case InterpolationNormalizationMode.normBoth:
                                    // Each axis is divided by its range so both span 0 to 1; an
                                    // axis with zero range drops out, and if both do, every
                                    // distance is 0. E.g. ranges 2 and 0.4 with offsets 1 and 0.1
                                    // give sqrt(0.25 + 0.0625) ≈ 0.559.
                                    if (this.maxL2h == this.minL2h) 
                                    {
                                        if (this.maxQ == this.minQ)
                                            distance = 0;
                                        else
                                            distance = Math.Abs((c.q - this.q) / (this.maxQ - this.minQ));
                                    }
                                    else {
                                        if (this.maxQ == this.minQ)
                                            distance = Math.Abs((c.l2h - this.l2h) / (this.maxL2h - this.minL2h));
                                        else
                                            distance = Math.Sqrt(Math.Pow((c.l2h - this.l2h) / (this.maxL2h - this.minL2h), 2) + Math.Pow((c.q - this.q) / (this.maxQ - this.minQ), 2));
                                    }
                                break;
                                default: 
                                    // Plain Euclidean distance in raw units.
                                    distance = Math.Sqrt(Math.Pow(c.l2h - this.l2h, 2) + Math.Pow(c.q - this.q, 2));
                                break;
                            }
                            // The first curve within the radius ends the method and is returned as
                            // stored, without blending or rounding; its dmp and red partners are
                            // found by its position.
                            if (distance <= this.radius)
                            {
                                cCurve = c;
                                dCurve = this.dmpCurves[this.capCurves.IndexOf(c)];
                                rCurve = this.redCurves[this.capCurves.IndexOf(c)];
                                status = InterpolationStatus.OK;
                                return status;
                            }
                            if (InterpolationWFMode.procentual == mode)
                            {
                                // Turns the distance into a closeness: distance 0 gives 1, and
                                // sqrt(2), the diagonal of the unit square that normBoth spans,
                                // gives 0. E.g. 0.5 gives about 0.646.
                                distance = 1 - distance / Math.Sqrt(2);
                                faktorDist += distance;
                            }
                            // In procentual mode this list holds closeness values, not distances.
                            distances.Add(distance);
                            
                        }


                        for (int i = 0; i < this.capCurves.Count; i++)
                        {
                            double val = 0;
                            switch (mode)
                            {
                                // Nearer curves weigh more; e.g. constant 2 and distance 0.5 give
                                // exp(-1) ≈ 0.368.
                                case InterpolationWFMode.exponential: val = Math.Exp(-1 * constant * distances[i]);
                                    break;

                                // E.g. constant 2 and distance 0.25 give a weight of 2.
                                case InterpolationWFMode.reciprocal: val = 1 / (constant * distances[i]);
                                    break;

                                // Closeness share times a tent weight (1-|l|)(1-|q|) of the
                                // normalized offsets; e.g. offsets 0.25 and 0.5 give 0.75 × 0.5 =
                                // 0.375. The local q shadows the field only inside this block, so
                                // the field is read as this.q.
                                case InterpolationWFMode.procentual:
                                    {

                                        double l = 0;
                                        if (this.maxL2h != this.minL2h)
                                        {
                                            l = (this.capCurves[i].l2h - this.l2h) / (this.maxL2h - this.minL2h);
                                        }
                                        double q = 0;
                                        if (this.maxQ != this.minQ)
                                        {
                                            q = (this.capCurves[i].q - this.q) / (this.maxQ - this.minQ);
                                        }
                                        double wL = (1 - Math.Abs(l)) * (1 - Math.Abs(q));
                                        val = (distances[i] / faktorDist) * wL;
                                    }
                                    break;
                            }

                            factors.Add(val);
                        }

                        // fSum divides the weighted sums in ComputeInterpolation, so the weights
                        // need not add up to 1.
                        foreach (double f in factors) 
                        {
                            fSum += f;
                        }


                        // cap and dmp results are resampled on a 0.02 X grid; the red result keeps
                        // the point count of its longest source curve.
                        cCurve = this.ComputeInterpolation(this.capCurves, factors, fSum, 0.02);
                        dCurve = this.ComputeInterpolation(this.dmpCurves, factors, fSum, 0.02);
                        rCurve = this.ComputeInterpolation(this.redCurves, factors, fSum, 0);

                        //round results
                        for (int i = 0; i < cCurve.Points.Count; i++)
                        {

                            // Rounding, with midpoints away from zero: X to 4 decimals everywhere,
                            // Y to 2 for cap and red and to 4 for dmp. Each point is read, rounded
                            // and written back to its list.
                            PointD p = cCurve.Points[i];
                            p.X = Math.Round(p.X, 4, MidpointRounding.AwayFromZero);
                            p.Y = Math.Round(p.Y, 2, MidpointRounding.AwayFromZero);

                            cCurve.Points[i] = p;
                            
                        }
                        for (int i = 0; i < dCurve.Points.Count; i++)
                        {

                            PointD p = dCurve.Points[i];
                            p.X = Math.Round(p.X, 4, MidpointRounding.AwayFromZero);
                            p.Y = Math.Round(p.Y, 4, MidpointRounding.AwayFromZero);

                            dCurve.Points[i] = p;

                        }
                        for (int i = 0; i < rCurve.Points.Count; i++)
                        {

                            PointD p = rCurve.Points[i];
                            p.X = Math.Round(p.X, 4, MidpointRounding.AwayFromZero);
                            p.Y = Math.Round(p.Y, 2, MidpointRounding.AwayFromZero);

                            rCurve.Points[i] = p;

                        }

                        status = InterpolationStatus.OK;
                        return status;
                    }
                    else
                    {
                        // Outside the outline with l2h below that of the first curve after
                        // sorting: no result is produced.
                        if (l2h < this.capCurves[0].l2h)
                        {
                            cCurve = dCurve = rCurve = Curve.empty;
                            status = InterpolationStatus.l2hTooSmall;
                            return status;
                        }
                        else
                        {
                            // Otherwise the long-wall route: longWallQValTooBig becomes an
                            // exception reported through the catch below, ok gives OK, and any
                            // other status gives failed.
                            longWallInterpolationStatus subst = doLongWall(out cCurve, out dCurve, out rCurve, mode, constant, silent, normMode);


                            if (longWallInterpolationStatus.longWallQValTooBig == subst) {
                                cCurve = dCurve = rCurve = Curve.empty;
                                throw new ApplicationException(Text_MINEA_Basics.ExceptionMsg_Interpolation_failed_Surcharge+
                                String.Format("l/h = {0}\nq = {1} N/mm²",this.l2h,this.q));
                            }
                            if (longWallInterpolationStatus.ok == subst)
                            {
                                status = InterpolationStatus.OK;
                                return status;                                
                            }
                            else 
                            {
                                status = InterpolationStatus.failed;
                                return status;
                            }
                            
                        } 
                    }
                }
                else
                {
                    // Without equal counts no pairing is possible. An empty cap list gives
                    // noDbCurves without a message; any other mismatch throws to the catch.
                    cCurve = dCurve = rCurve = Curve.empty;

                    if (this.capCurves.Count == 0)
                    {
                        status = InterpolationStatus.noDbCurves;
                        return status;
                    }
                    else
                    {
                        throw new Exception(Text_MINEA_Basics.ExceptionMsg_Interpolation_DB_corrupted);
                    }               
                }
            }
            catch (Exception e)
            {
                // silent suppresses only the message box; the outs and the status are set the same
                // way either way.
                if (!silent) { 
                    XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cCurve = dCurve = rCurve = Curve.empty;
                status = InterpolationStatus.failed;
            }
            return status;
        }
        private enum longWallInterpolationStatus { ok = 0, longWallQValTooBig = 1, miniWallQValTooBig = 2 }
        /// <summary>
        /// Only for targets with l2h above maxL2h: solves at maxL2h with the curves stored there
        /// and stretches the cap result. Any other target reports longWallQValTooBig.
        /// </summary>
        private longWallInterpolationStatus doLongWall(out Curve cCurve, out Curve dCurve, out Curve rCurve, InterpolationWFMode mode, double constant, bool silent, InterpolationNormalizationMode normMode)
        {
            if (l2h > maxL2h) {
                
                List<Curve> maxL2hCapCurves = new List<Curve>();
                List<Curve> maxL2hDmpCurves = new List<Curve>();
                List<Curve> maxL2hRedCurves = new List<Curve>();
                for (int i = 0; i < capCurves.Count; i++ ) 
                {
                   // Exact equality with maxL2h picks the column of curves at the largest l2h; the
                   // shared index i works because the three lists were sorted together in
                   // Interpolate.
                   if (capCurves[i].l2h == maxL2h) 
                   {
                       maxL2hCapCurves.Add(capCurves[i]);
                       maxL2hDmpCurves.Add(dmpCurves[i]);
                       maxL2hRedCurves.Add(redCurves[i]);
                   }
                }
                // The sub-interpolator takes its bounds from these curves only, so its l2h range
                // is zero. Its returned status is not read; success is judged by the curves being
                // non-empty.
                Interpolator i2 = new Interpolator(maxL2hCapCurves, maxL2hDmpCurves, maxL2hRedCurves, maxL2h, q, radius);
                i2.Interpolate(out cCurve, out dCurve, out rCurve, mode, constant, silent, normMode);

               if(!cCurve.isEmpty() && !dCurve.isEmpty() && !rCurve.isEmpty())
                {                    
                    // A copy, so that a stored curve handed back within the radius is not scaled itself.
                    cCurve = new Curve(cCurve.l2h, cCurve.q, cCurve.Points);
                    for (int i = 0; i < cCurve.Points.Count; i++)
                    {
                        PointD p = cCurve.Points[i];
                        // Scales cap Y linearly with l2h; e.g. maxL2h 4, l2h 5 and Y 10 give 12.5.
                        // The dmp and red curves stay as solved at maxL2h.
                        p.Y = Math.Round(p.Y * (l2h/maxL2h), 2, MidpointRounding.AwayFromZero);
                        cCurve.Points[i] = p;
                    }
                    return longWallInterpolationStatus.ok;
                }
                else
                {
                    cCurve = dCurve = rCurve = Curve.empty;
                    // The solve at maxL2h gave no result, e.g. for a q outside the stored q values
                    // there.
                    return longWallInterpolationStatus.miniWallQValTooBig;
                }

            }
            else {

                cCurve = dCurve = rCurve = Curve.empty;
                return longWallInterpolationStatus.longWallQValTooBig;
            }
        }

        /// <summary>
        /// Weighted point-by-point average. Each curve is sampled at the same fraction
        /// i/(maxPointCount-1) of its own last X, so curves of different length line up by shape;
        /// e.g. 3 points and a last X of 0.2 give samples at 0, 0.1 and 0.2. X and Y are each the
        /// sum of factor × value divided by fSum.
        /// </summary>
        private Curve ComputeInterpolation(List<Curve> curves, List<double> factors, double fSum, double resolution) 
        {
            int maxPointCount = 0;
            double xP = 0;
            double yP = 0;
            Curve cur = new Curve(this.l2h, this.q, null);

            foreach (Curve curve in curves) 
            {
                maxPointCount = Math.Max(maxPointCount, curve.Points.Count);
            }

            cur.Points = new List<PointD>(maxPointCount);

            for (int i = 0; i < maxPointCount; i++) 
            {
                xP = yP = 0;
                for (int j = 0; j < curves.Count; j++) 
                {
                    PointD p = new PointD();
                    p.X = (((double)i) / (maxPointCount - 1)) * curves[j].Points[curves[j].Points.Count - 1].X;
                    p.Y = this.interpolatePoint(curves[j], p.X);

                    xP += factors[j] * p.X;
                    yP += factors[j] * p.Y;
                }
                cur.Points.Add(new PointD(xP / fSum, yP / fSum));
            }

            // Resamples at X = 0, resolution, 2·resolution and so on while below the last averaged
            // X, reading Y from the averaged points; e.g. a last X of 0.1 and resolution 0.02 give
            // about five points starting at 0.
            if (resolution != 0 && cur.Points.Count > 0)
            {
                Curve buf = new Curve(this.l2h, this.q, cur.Points);
                cur.Points.Clear();
                for (double r = 0; r < buf.Points[buf.Points.Count - 1].X; r += resolution)
                {
                    cur.Points.Add(new PointD(r, interpolatePoint(buf, r)));
                }
            }
            return cur;
        }

        /// <summary>
        /// Linear interpolation between neighbouring points, which must be ascending in X. Points
        /// (0,0) and (2,10) give 2.5 at x 0.5. An x before the first point is taken on the line from
        /// the origin (0,0) to it; an x beyond the last point gives 0.
        /// </summary>
        public double interpolatePoint(Curve c, double x) 
        {
            double val = 0;
            // An exact hit is looked up as a PointD equal to (x, 0), so the result depends on how
            // PointD compares.
            int index = c.Points.IndexOf(new PointD(x, 0));
            if (index > -1)
            {
                val = c.Points[index].Y;
            }
            else
            {
                int i = 0;
                // Advances to the first point with X at or above x; running past the end returns
                // 0. An empty point list throws at Points[0].
                while (c.Points[i].X < x)
                {
                    i++;
                    if (i >= c.Points.Count)
                    {
                        return 0;
                    }
                }

                PointD a = c.Points[i];
                // b is the previous point, or the origin when x lies before the first point.
                PointD b = i > 0 ? c.Points[i - 1] : new PointD(0, 0);

                double m = (a.Y - b.Y) / (a.X - b.X);
                val = b.Y + m * (x - b.X);
            }
            return val;
        }
        /// <summary>
        /// Decides whether the target lies within the polygon walked around the stored cap points.
        /// With a single curve it instead compares the plain distance to that point with the
        /// radius.
        /// </summary>
        private bool isInterpolation()
        {
            //List mit berechneten Parametern
            List<Curve> cs = new List<Curve>();
            Curve c;
            int csIndex = 0;
            double minMult = 0;
            double minPhi = 0;
            int minIndex = 0;
            double BPhi = 0;

            if (this.capCurves.Count > 1)
            {


                 // The walk starts at the first curve after sorting; cs collects the visited
                 // points and ends with the start repeated, so the loops below also cover the
                 // closing edge.
                 c = new Curve(this.capCurves[0].l2h, this.capCurves[0].q, null);
                cs.Add(c);
                // The initial reference direction points to negative q. buffMult below is the
                // counter-clockwise turn from the previous direction, brought into [0, 2π) by
                // adding 2π before the second modulo, because % keeps the sign of a negative
                // operand.
                minPhi = Math.PI / 2;
                while (true)
                {
                    minMult = 2 * Math.PI;
                    //sucht die nächste kurve
                    foreach (Curve i in this.capCurves)
                    {
                        // Points identical to the current one are skipped.
                        if (i.l2h != cs[csIndex].l2h || i.q != cs[csIndex].q)
                        {
                            //Winkelbestimmung im Verhältnis des letzten Vektors
                            double a = i.l2h - cs[csIndex].l2h;
                            double b = i.q - cs[csIndex].q;
                            double mult = Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2));
                            double phi = 0;
                            if (mult != 0)
                            {
                                // Direction of the step in [0, 2π): Acos gives 0 to π, and steps
                                // with negative q are mirrored.
                                phi = Math.Acos(a / mult);
                                if (b < 0)
                                {
                                    phi = 2 * Math.PI - phi;
                                }
                            }
                            double buffMult = (2 * Math.PI + ((phi + minPhi) % (2 * Math.PI))) % (2 * Math.PI);
                            // Keeps the smallest turn; on a tie the earlier curve stays.
                            if (buffMult < minMult)
                            {
                                minMult = buffMult;
                                BPhi = phi;
                                minIndex = this.capCurves.IndexOf(i);
                            }
                        }
                    }
                    c = new Curve(this.capCurves[minIndex].l2h, this.capCurves[minIndex].q, null);
                    cs.Add(c);
                    csIndex += 1;

                    // This step's direction becomes the reference for the next turn.
                    minPhi = -1 * BPhi;
                    // The walk ends once it returns to the starting point.
                    if ((c.l2h == cs[0].l2h) && (c.q == cs[0].q))
                    {
                        break;

                    }
                }
                bool isIpol = true;

                // Absolute area of the walked polygon by the trapezoid (shoelace) sum; zero means
                // all visited points lie on one line.
                decimal e = 0;
                for (int k = 0; k < cs.Count - 1; k++)
                {
                    e += (Convert.ToDecimal(cs[k].l2h) - Convert.ToDecimal(cs[k + 1].l2h)) * (Convert.ToDecimal(cs[k].q) + Convert.ToDecimal(cs[k + 1].q)) / 2;

                }
                e = Math.Abs(e);

                if (e == 0)
                {
                    // Start below maxL2h with q at maxQ: the points form a row of constant q, and
                    // the target must share that q with l2h between the start and maxL2h; e.g.
                    // points (2, 0.3) and (4, 0.3) accept (3, 0.3) but not (3, 0.2). Start at
                    // maxL2h: a column, and the target needs l2h = maxL2h and q between the lower
                    // of the first two points and maxQ. Any other line gives false.
                    if (cs[0].l2h != maxL2h)
                        if (cs[0].q == maxQ)
                            isIpol = q == cs[0].q && l2h >= cs[0].l2h && l2h <= maxL2h;
                        else
                            isIpol = false;
                    else
                    {
                        double minimaleQ = Math.Min(cs[0].q, cs[1].q);
                        isIpol = l2h == maxL2h && q >= minimaleQ && q <= maxQ;
                    }
                }
                else
                {
                    // Each term is the cross product of edge cs[k]→cs[k+1] with the target,
                    // non-negative when the target is left of or on the edge. E.g. for the square
                    // (0,0), (1,0), (1,1), (0,1), edge (0,0)→(1,0) and target (0.5, 0.5) give 0.5.
                    for (int k = 0; k < cs.Count - 1; k++)
                    {
                        isIpol &=
                            0 <= Convert.ToDecimal(cs[k].l2h) * Convert.ToDecimal(cs[k + 1].q) +
                            Convert.ToDecimal(cs[k + 1].l2h) * Convert.ToDecimal(this.q) +
                            Convert.ToDecimal(this.l2h) * Convert.ToDecimal(cs[k].q) -
                            Convert.ToDecimal(cs[k + 1].l2h) * Convert.ToDecimal(cs[k].q) -
                            Convert.ToDecimal(this.l2h) * Convert.ToDecimal(cs[k + 1].q) -
                            Convert.ToDecimal(cs[k].l2h) * Convert.ToDecimal(this.q);
                    }
                }
                return isIpol;
            }
            else
            {
                // Plain Euclidean distance in raw units, whatever normalization Interpolate uses.
                if (Math.Sqrt(Math.Pow(this.capCurves[0].l2h - this.l2h, 2) + Math.Pow(this.capCurves[0].q - this.q, 2)) <= this.radius)
                {
                    return true;
                }

                return false;
            }

        }

        
    }
}
