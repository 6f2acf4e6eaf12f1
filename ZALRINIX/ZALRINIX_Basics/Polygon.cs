using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// A closed polygon stored as its vertices, with the last vertex joining back to the first; the
    /// closing point is not stored.
    /// </summary>
    public class Polygon : List<PointF>
    {
        public enum Point2PolyRelation { inside, onBorder, outside };

        public Polygon() : base() { }
        public Polygon(int capacity) : base(capacity) { }
        public Polygon(List<PointF> pointList) : base(pointList) { }

        /// <summary>
        /// calculates the area of the polygon
        /// </summary>
        /// <returns>the area of the polygon</returns>
        public double Area()
        {
            double area = 0.0;
            for (int i = 0; i < this.Count; i++)
                area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2.0f;
            area = Math.Abs(area);
            return area;
        }
        /// <summary>
        /// Same sum without Abs, so the sign shows the winding direction; the code that uses it has
        /// to expect that sign.
        /// </summary>
        public double signedArea()
        {
            double area = 0.0;
            for (int i = 0; i < this.Count; i++)
                area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2.0f;
            return area;
        }

        /// <summary>
        /// Tests each segment against the line of the other by the signs of 2D cross products; they
        /// intersect only when both straddle each other.
        /// </summary>
        private bool edgesIntersect(PointF e1start, PointF e1end, PointF e2start, PointF e2end)
        {
            // convert the point into a size to easyly translate the lines
            // also save this size so we can add the offset again
            SizeF offset = new SizeF(e2start);
            // unify the start with offset
            PointF e1startUni = PointF.Subtract(e2end, offset);

            PointF pe1start = PointF.Subtract(e1start, offset);
            PointF pe1end = PointF.Subtract(e1end, offset);
            float cross1 = e1startUni.X * pe1start.Y - e1startUni.Y * pe1start.X;
            float cross2 = e1startUni.X * pe1end.Y - e1startUni.Y * pe1end.X;

            // the edges might intersect if they are on opposite sides of the other edge
            if ((cross1 < 0 && cross2 > 0) || (cross1 > 0 && cross2 < 0))
            {
                offset = new SizeF(e1start);
                // unify the start with offset
                e1startUni = PointF.Subtract(e1end, offset);

                PointF pe2start = PointF.Subtract(e2start, offset);
                PointF pe2end = PointF.Subtract(e2end, offset);
                cross1 = e1startUni.X * pe2start.Y - e1startUni.Y * pe2start.X;
                cross2 = e1startUni.X * pe2end.Y - e1startUni.Y * pe2end.X;

                if ((cross1 < 0 && cross2 > 0) || (cross1 > 0 && cross2 < 0))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// checks whether a polygon is simple <br />
        /// a polygon is simple if it does not self interect
        /// </summary>
        /// <returns>true if the polygon is simple, otherwise false</returns>
        public bool isSimple()
        {
            bool simple = true;

            if (this.Count == 0)
                return true;

            // Closes the polygon temporarily with a copy of the first point; it is removed again
            // at the end, so the list is mutated during the call.
            this.Add(new PointF(this[0].X, this[0].Y));

            for (int i = 0; i < this.Count - 1; i++)
            {
                // Starts at i + 2 to skip the adjacent edge, which always shares a vertex; the
                // first and last edges are still compared but share a vertex, so the strict test
                // does not flag them.
                for (int j = i + 2; j < this.Count - 1; j++)
                {
                    if (this.edgesIntersect(this[i], this[i + 1], this[j], this[j + 1]))
                    {
                        simple = false;
                        break;
                    }
                }

                if (!simple)
                    break;
            }

            this.RemoveAt(Count - 1);

            return simple;
        }

        /// <summary>
        /// checks whether two polygons overlap meaning if the intersect at least once
        /// </summary>
        /// <param name="other">the second polygon</param>
        /// <returns></returns>
        public bool overlaps(Polygon other)
        {
            bool overlaps = false;

            if (this.Count == 0 || other.Count == 0)
                return false;


            // Both polygons are closed temporarily and reopened at the end; passing the same
            // object as other would add and remove two points on one list.
            this.Add(new PointF(this[0].X, this[0].Y));
            other.Add(new PointF(other[0].X, other[0].Y));

            for (int i = 0; i < this.Count - 1; i++)
            {
                for (int j = 0; j < other.Count - 1; j++)
                {
                    if (this.edgesIntersect(this[i], this[i + 1], other[j], other[j + 1]))
                    {
                        overlaps = true;
                        break;
                    }
                }

                if (overlaps)
                    break;
            }

            this.RemoveAt(Count - 1);
            other.RemoveAt(other.Count - 1);

            return overlaps;
        }

        /// <summary>
        /// checks witch relation the polygon and a point have
        /// </summary>
        /// <param name="p">the point to check</param>
        /// <returns>inside if the point lies inside the polygon, onborder if the points lies on the border of the polygon, outside if the point lies outside of the polygon</returns>
        public Point2PolyRelation whereIs(PointF p)
        {
            Point2PolyRelation @out = Point2PolyRelation.outside;
            // Even-odd ray casting: j trails i so each pass looks at the edge from vertex j to
            // vertex i.
            for (int i = 0, j = this.Count - 1; i < this.Count; j = i++)
            {
                if ((p.X >= this[i].X && p.X <= this[j].X) || (p.X <= this[i].X && p.X >= this[j].X))
                {
                    if ((p.Y >= this[i].Y && p.Y <= this[j].Y) || (p.Y <= this[i].Y && p.Y >= this[j].Y))
                    {
                        double crossproduct = (this[i].X - this[j].X) * (p.Y - this[j].Y) - (p.X - this[j].X) * (this[i].Y - this[j].Y);
                        // A point inside the edge's bounding box with a cross product of zero to
                        // six decimals is on the border; the loop stops there and that result is
                        // final.
                        if (0 == Math.Round(crossproduct, 6))
                        {
                            @out = Point2PolyRelation.onBorder;
                            break;
                        }
                    }
                }

                // The half-open Y test stops a vertex on the ray from being counted twice, and
                // skips horizontal edges, so the division below never divides by zero.
                if (((this[i].Y <= p.Y) && (p.Y < this[j].Y)) || ((this[j].Y <= p.Y) && (p.Y < this[i].Y)))
                {
                    if (p.X < (this[j].X - this[i].X) * (p.Y - this[i].Y) / (this[j].Y - this[i].Y) + this[i].X)
                    {
                        if (Point2PolyRelation.outside == @out)
                            @out = Point2PolyRelation.inside;
                        else if (Point2PolyRelation.inside == @out)
                            @out = Point2PolyRelation.outside;
                    }
                }
            }

            return @out;
        }

        /// <summary>
        /// checks whether a other polygon is completely contained by this polygon
        /// </summary>
        /// <param name="other">the other polygon</param>
        /// <returns>true if the other polygon is completely contained in this polygon</returns>
        public bool includes(Polygon other)
        {
            // Fewer than three points cannot enclose anything.
            if (other.Count < 3)
                return false;

            bool @out = true;

            // check if the edges of the polygons intersect at some point
            // if not then one is completely contined in the other or the are seperate
            // so we only need to check one point
            @out &= !overlaps(other);

            if (@out)
            {
                // all points of the other polygon have to be insiede of this polygon
                foreach (PointF p in other)
                    @out &= whereIs(p) == Point2PolyRelation.inside;

                if (@out)
                    // then no point of this polygon may be inside of the other polygon
                    foreach (PointF p in this)
                        @out &= Point2PolyRelation.outside == other.whereIs(p);
            }

            return @out;
        }

        /// <summary>
        /// checks whether a wall is in or out of this polygon
        /// </summary>
        /// <param name="w">the wall</param>
        /// <param name="inside">if true it is checked whether the wall i inside of this polygon, it is checked whether the wall is not in the this polygon</param>
        /// <param name="includeBorder">if true the wall is only considered in the polygon if it does not lay exaclty on a border of the polygon, otherwise the wall is considered as in the roof if it just touches the border of the polygon</param>
        /// <returns></returns>
        public bool wallCheck(Wall w, bool inside, bool includeBorder)
        {
            // With fewer than three points the method always returns false, for either value of
            // inside.
            if (this.Count < 3)
                return false;

            bool result = true;

            // wenn die linien des polygons die des Balkens schneiden oder im falle eines platten rands
            // parallel zu den Linien liegen dann kann ein punkt des balkens außerhalb liegen
            // darüber hinaus kann ein balken parallel zum Rand des Poylgons verlaufen
            this.Add(new PointF(this[0].X, this[0].Y));
            for (int i = 0; i < this.Count - 1; i++)
            {
                if (edgesIntersect(this[i], this[i + 1], new PointF((float)w.X1, (float)w.Y1), new PointF((float)w.X2, (float)w.Y2)))
                {
                    result = false;
                    break;
                }
            }

            // Edge crossings ignore collinear contact, so axis-aligned walls lying along an
            // axis-aligned edge are tested separately: one end strictly inside and the other
            // strictly outside means the wall leaves the polygon.
            if (w.X1 == w.X2 || w.Y1 == w.Y2)
            {
                bool vertical = false;
                bool horizontal = false;
                if (w.X1 == w.X2)
                    vertical = true;
                if (w.Y1 == w.Y2)
                    horizontal = true;
                PointF p1 = new PointF((float)w.X1, (float)w.Y1);
                PointF p2 = new PointF((float)w.X2, (float)w.Y2);
                for (int i = 0; i < this.Count - 1; i++)
                {
                    // if the wall is vertical and the edge is also vertical
                    if (vertical)
                    {
                        if (this[i].X == this[i + 1].X)
                        {
                            if (this[i].X == w.X1)
                            {
                                Point2PolyRelation Rp1 = whereIs(p1);
                                Point2PolyRelation Rp2 = whereIs(p2);
                                if ((Point2PolyRelation.inside == Rp1 && Rp2 == Point2PolyRelation.outside) || Rp1 == Point2PolyRelation.outside && (Point2PolyRelation.inside == Rp2))
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (horizontal)
                    {
                        if (this[i].Y == this[i + 1].Y)
                        {
                            if (this[i].Y == w.Y1)
                            {
                                Point2PolyRelation Rp1 = whereIs(p1);
                                Point2PolyRelation Rp2 = whereIs(p2);
                                if ((Point2PolyRelation.inside == Rp1 && Rp2 == Point2PolyRelation.outside) || Rp1 == Point2PolyRelation.outside && (Point2PolyRelation.inside == Rp2))
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Removes the temporary closing point before whereIs, so the ray cast sees the polygon
            // without its duplicated first vertex.
            this.RemoveAt(this.Count - 1);


            // check if the given line intersects or is colinear with an border of the polygon
            if (result)
            {
                PointF start_ = new PointF((float)w.X1, (float)w.Y1);
                PointF end_ = new PointF((float)w.X2, (float)w.Y2);
                if (inside)
                {
                    if (includeBorder)
                    {
                        Point2PolyRelation Rstart = whereIs(start_);
                        switch (Rstart)
                        {
                            case Point2PolyRelation.inside:
                                result = true;
                                break;
                            case Point2PolyRelation.outside:
                                result = false;
                                break;
                            case Point2PolyRelation.onBorder:
                                // A wall starting on the border counts as inside unless its end is
                                // outside.
                                result = !(Point2PolyRelation.outside == whereIs(end_));
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                    else
                    {
                        result = whereIs(start_) == Point2PolyRelation.inside;
                        if (result)
                            result = whereIs(end_) == Point2PolyRelation.inside;
                    }

                    // if the line is completly contained by this roof then the line must also lay inside of the edgePolygon
                    // no new polygon is created as it is only required to know if the wall cuts the edgePolygon, because that way a piece could lay outside
                    // and the two end points lay inside of the polygon
                    // because of possible rounding errors a slightly shortened wall is created
                    // while also checking whether the start or end point are contained exactly in the polygon
                    // only if the line is seperated by an edge this check is needed
                    Polygon newLine = new Polygon();
                    newLine.Add(start_);
                    newLine.Add(end_);
                    bool checked_ = false;
                    // When both ends are vertices of the polygon and neighbours in vertex order,
                    // the wall is one of the polygon's edges and needs no split check.
                    if (this.Contains(start_) && this.Contains(end_))
                    {
                        int idxStart = this.IndexOf(start_);
                        int idxEnd = this.IndexOf(end_);

                        // if the two points are in a line
                        if (Math.Abs(idxEnd - idxStart) == 1)
                            checked_ = true;
                        // if the points are on neihbouring borders of the polygon
                        if ((idxStart == 0 && idxEnd == this.Count - 1) || (idxEnd == 0 && idxStart == this.Count - 1))
                            checked_ = true;
                    }
                    if (!checked_)
                    {
                        PrepareMesh prepMesh = new PrepareMesh();
                        prepMesh.check_poly_wall(this, newLine);

                        // the two lengths are near enough to the same length if the line does not get divided by edges of the polygon
                        for (int i = 0; i < newLine.Count - 1; i++)
                        {
                            float xShort = 0, yShort = 0;
                            prepMesh.middle(newLine[i].X, newLine[i].Y, newLine[i + 1].X, newLine[i + 1].Y, ref xShort, ref yShort);
                            PointF temp = new PointF(xShort, yShort);
                            // The midpoint of each piece is tested; any piece with its midpoint
                            // outside makes the wall count as not inside.
                            if (Point2PolyRelation.outside == whereIs(temp))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (includeBorder)
                    {
                        Point2PolyRelation Rstart = whereIs(start_);

                        switch (Rstart)
                        {
                            case Point2PolyRelation.outside:
                                result = true;
                                break;
                            case Point2PolyRelation.inside:
                                result = false;
                                break;
                            case Point2PolyRelation.onBorder:
                                // For the outside test, a wall starting on the border counts as
                                // outside unless its end is inside.
                                result = Point2PolyRelation.inside != whereIs(end_);
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                    else
                    {
                        result = Point2PolyRelation.outside == whereIs(start_);
                        if (result)
                            result = Point2PolyRelation.outside == whereIs(end_);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// checks whether a joist is in or out of this polygon
        /// </summary>
        /// <param name="joist">the joist</param>
        /// <param name="inside">if true it is checked whether the joist i inside of this polygon, it is checked whether the joist is not in the this polygon</param>
        /// <param name="includeBorder">if true the wall is only considered in the polygon if it does not lay exaclty on a border of the polygon, otherwise the wall is considered as in the roof if it just touches the border of the polygon</param>
        /// <returns></returns>
        public bool joistCheck(Joist joist, bool inside, bool includeBorder)
        {
            if (this.Count < 3)
                return false;

            bool result = true;

            // wenn die linien des polygons die des Balkens schneiden oder im falle eines platten rands
            // parallel zu den Linien liegen dann kann ein punkt des balkens außerhalb liegen
            // darüber hinaus kann ein balken parallel zum Rand des Poylgons verlaufen
            this.Add(new PointF(this[0].X, this[0].Y));
            for (int i = 0; i < this.Count - 1; i++)
            {
                if (edgesIntersect(this[i], this[i + 1], new PointF((float)joist.X1, (float)joist.Y1), new PointF((float)joist.X2, (float)joist.Y2)))
                {
                    result = false;
                    break;
                }
            }


            this.RemoveAt(this.Count - 1);


            // check if the given line intersects or is colinear with an border of the polygon
            if (result)
            {
                PointF start_ = new PointF((float)joist.X1, (float)joist.Y1);
                PointF end_ = new PointF((float)joist.X2, (float)joist.Y2);
                if (inside)
                {
                    if (includeBorder)
                    {
                        Point2PolyRelation Rstart = whereIs(start_);
                        switch (Rstart)
                        {
                            case Point2PolyRelation.inside:
                                result = true;
                                break;
                            case Point2PolyRelation.outside:
                                result = false;
                                break;
                            case Point2PolyRelation.onBorder:
                                result = !(Point2PolyRelation.outside == whereIs(end_));
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                    else
                    {
                        result = whereIs(start_) == Point2PolyRelation.inside;
                        if (result)
                            result = whereIs(end_) == Point2PolyRelation.inside;
                    }
                }
                else
                {
                    if (includeBorder)
                    {
                        Point2PolyRelation Rstart = whereIs(start_);

                        switch (Rstart)
                        {
                            case Point2PolyRelation.outside:
                                result = true;
                                break;
                            case Point2PolyRelation.inside:
                                result = false;
                                break;
                            case Point2PolyRelation.onBorder:
                                result = Point2PolyRelation.inside != whereIs(end_);
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                    else
                    {
                        result = Point2PolyRelation.outside == whereIs(start_);
                        if (result)
                            result = Point2PolyRelation.outside == whereIs(end_);
                    }
                }
            }

            return result;
        }
    }
}
