/*
 * Aligns walls and supports of each floor with the slab's edge polygon, its openings and other
 * walls, so that they meet at common points. OptimizationBevelWalls walks every polygon segment
 * per floor. It snaps wall ends and supports to nearby vertices, or inserts a point into the
 * polygon and moves the element onto it. OptimizationWallEndpoints looks for a slab-edge segment
 * that exactly one end of a wall comes close to, then either stretches that end onto the segment
 * or shifts the whole wall, unless the other end already touches something. OptimizationMergeWalls
 * picks, for a wall end, the closest other wall and derives a target coordinate. Coordinate
 * changes and inserted points are recorded in messageList before they are applied, and
 * ApplySettings and SaveSettings copy the thresholds between the fields and a serializable
 * settings object.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

using ZALRINIX;
using EasyFEM;
using EasyFEM.FeM_Rhino;
using SharedData;
using DevExpress.XtraEditors;
using Tools;
using Drawing3DGL;

namespace ZALRINIX
{
    /// <summary>
    /// Schnittstelle für die Erstellung der 3D-Modelle für DIN EN 1998_DE, EasyFEM
    /// </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {
        /// <summary>
        /// Klasse für die Gehrungsoptimierung der Wände. Dazu muss BaseOptimizeSettings.SaveSettingsFile speziell überladen werden.
        /// </summary>
        public partial class OptimizationBevelWalls : SystemOptimizationBase
        {
            /// <summary>
            /// Aligns one wall with one closed polygon, changing both w and poly in place. Each
            /// segment p1 to p2 is handled only when both wall ends lie closer than maxDist/10 to
            /// it. The wall end nearer p1 is matched with p1 and the other end with p2. Each end is
            /// snapped onto its vertex, or the cut point is inserted into poly and the end moved
            /// there, or a non-bevel wall end is moved straight onto its cut point. The wall
            /// coordinates are read again on every iteration, so later segments see ends already
            /// moved.
            /// </summary>
            private void processPoly(Wall w, Polygon poly, int floor, int opening, OptimizeComponent component)
            {
                // An exception ends the whole pass silently; points already inserted, ends already
                // moved and messages already added stay as they are.
                try
                {
                    // poly.Count is read again on every pass, so points inserted during the loop
                    // extend it; the skip by plusCount further down keeps them from being
                    // processed as segment starts.
                    for (int i = 0; i < poly.Count; i++)
                    {
                        // Wandpunkt und die darauffolgenden beiden Polygonpunkte holen
                        PointF p1 = poly[i];
                        PointF p2;
                        // The last point pairs with poly[0], so the closing segment of the polygon
                        // is checked too.
                        if (i == poly.Count - 1)
                        {
                            p2 = poly[0];
                        }
                        else
                        {
                            p2 = poly[i + 1];
                        }

                        double d1 = 0;
                        double d2 = 0;

                        double dist1 = 0;
                        double dist2 = 0;

                        bool isInsidePoly1 = false;
                        bool isInsidePoly2 = false;

                        PointF cutPoint1 = new PointF();
                        PointF cutPoint2 = new PointF();

                        PointF wallPoint1 = new PointF((float)w.X1, (float)w.Y1);
                        PointF wallPoint2 = new PointF((float)w.X2, (float)w.Y2);

                        // Abstand der Endpunkte der Wand vom Polygonsegment p1-p2
                        d1 = distance(p1, p2, new PointF((float)w.X1, (float)w.Y1), ref isInsidePoly1, ref cutPoint1, ref dist1);
                        // d1 and d2 are the distances that distance returns for each wall end
                        // against segment p1-p2. isInsidePoly1/2 report whether that end falls
                        // within the segment, and cutPoint1/2 receive the point on the segment
                        // that later becomes an inserted vertex or a new wall end.
                        d2 = distance(p1, p2, new PointF((float)w.X2, (float)w.Y2), ref isInsidePoly2, ref cutPoint2, ref dist2);

                        // Both ends must be near the segment. With a maxDist of 250 the limit is
                        // 25.0, so d1 = 3 and d2 = 40 leave this segment untouched for the wall.
                        if (d1 < maxDist / 10.0 && d2 < maxDist / 10.0)
                        {
                            // Abstand von Wandpunkten vom Polygonsegment p1-p2
                            double dist1p1 = distance(new PointF((float)w.X1, (float)w.Y1), p1);
                            // These four end-to-vertex distances decide which wall end is paired
                            // with which segment vertex, and whether an end is close enough to
                            // snap.
                            double dist1p2 = distance(new PointF((float)w.X1, (float)w.Y1), p2);
                            double dist2p1 = distance(new PointF((float)w.X2, (float)w.Y2), p1);
                            double dist2p2 = distance(new PointF((float)w.X2, (float)w.Y2), p2);

                            // Counts the points inserted into poly during this iteration (0, 1 or
                            // 2). It shifts the second insertion one place further and is later
                            // added to i.
                            int plusCount = 0;

                            // Set when a cut point was inserted for that end; the end itself is
                            // moved onto the cut point only after both ends have been examined.
                            bool movePointToCutPoint1 = false;
                            bool movePointToCutPoint2 = false;

                            bool isBevelPoly = false;
                            // Inserting a polygon point needs both this flag and isBevelWall. A
                            // non-bevel wall is moved onto the cut point instead. A bevel wall
                            // next to a non-bevel segment is changed only by a vertex snap.
                            if (base.isBevelPoly(p1, p2))
                            {
                                isBevelPoly = true;
                            }
                            else
                            {
                                isBevelPoly = false;
                            }

                            bool isBevelWall = base.isBevelWall(w);

                            double heightDiff = 0.5; // wird nur verwendet, wenn wallLengthChange = false

                            // If the first end is nearer p1 it is paired with p1 and the second
                            // end with p2; a tie or the reverse takes the mirrored else branch.
                            // Example: wall (0,0)-(10,0) and p1 (0.5,1) give dist1p1 ≈ 1.12 and
                            // dist2p1 ≈ 9.55, so the first branch runs.
                            if (dist1p1 < dist2p1)
                            {
                                // erster Wandpunkt näher an Polygonpunkt p1
                                if (dist1p1 > 0)
                                {
                                    // näher als maxPointDist: Wandpunkt verschieben
                                    if (dist1p1 < maxPointDist / 10.0 && wallLengthChange)
                                    {
                                        // dist1p1 > 0 above skips an end already lying on p1. The
                                        // vertex snap changes the wall length and so runs only
                                        // with wallLengthChange. The message keeps the old and new
                                        // position before X1/Y1 are overwritten.
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X1, (float)w.Y1), p1));
                                        w.X1 = p1.X;
                                        w.Y1 = p1.Y;
                                    }
                                    else
                                    if ((isInsidePoly1 && isInsidePoly2) || (isInsidePoly1 && dist2p2 < maxPointDist / 10.0 && wallLengthChange))
                                    {
                                        // Segment geschnitten, Abstand von einem zum anderen Endpunkt <= maxDist, also Punkt auf Polygonsegment einfügen
                                        if ((isBevelPoly && isBevelWall) && (wallLengthChange || Math.Abs(d1 - d2) < heightDiff))
                                        {
                                            // Reached when both ends fall inside the segment, or
                                            // when this end does and the other end is within
                                            // maxPointDist/10 of p2 with wallLengthChange set.
                                            // Without wallLengthChange the wall must also run
                                            // nearly parallel: d1 = 1.2 and d2 = 1.5 differ by 0.3
                                            // < heightDiff and pass. Insertion at i + plusCount +
                                            // 1 places cutPoint1 right after p1.
                                            messageList.Add(new OptimizeMessage(OptimizeType.CreatePolygonPoint, component, floor, opening, cutPoint1, cutPoint1));
                                            poly.Insert(i + plusCount + 1, cutPoint1);
                                            plusCount++;
                                            movePointToCutPoint1 = true;
                                        }
                                        else
                                        {
                                            // Non-bevel walls get no polygon point; their end is
                                            // moved straight onto the cut point. d1 > 0 leaves an
                                            // end already on the segment alone.
                                            if (!isBevelWall)
                                            {
                                                if (d1 > 0)
                                                {
                                                    messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint1));
                                                    w.X1 = cutPoint1.X;
                                                    w.Y1 = cutPoint1.Y;
                                                }
                                            }
                                        }
                                    }
                                }

                                // zweiter Wandpunkt näher an Polygonpunkt p2
                                if (dist2p2 > 0)
                                {
                                    // näher als maxPointDist: Wandpunkt verschieben
                                    if (dist2p2 < maxPointDist / 10.0 && wallLengthChange)
                                    {
                                        // Same rules for the second end against p2. Its
                                        // alternative condition requires this end inside the
                                        // segment and the first end within maxPointDist/10 of p1.
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X2, (float)w.Y2), p2));
                                        w.X2 = p2.X;
                                        w.Y2 = p2.Y;
                                    }
                                    else
                                    if ((isInsidePoly1 && isInsidePoly2) || (isInsidePoly2 && dist1p1 < maxPointDist / 10.0 && wallLengthChange))
                                    {
                                        // Segment geschnitten, Abstand von einem zum anderen Endpunkt <= maxDist, also Punkt auf Polygonsegment einfügen
                                        if ((isBevelPoly && isBevelWall) && (wallLengthChange || Math.Abs(d1 - d2) < heightDiff))
                                        {
                                            // The message carries cutPoint1 and cutPoint2 while
                                            // cutPoint2 is inserted. If the first end already
                                            // inserted a point, plusCount is 1 and cutPoint2 goes
                                            // to i + 2, directly after cutPoint1.
                                            messageList.Add(new OptimizeMessage(OptimizeType.CreatePolygonPoint, component, floor, opening, cutPoint1, cutPoint2));
                                            poly.Insert(i + plusCount + 1, cutPoint2);
                                            plusCount++;
                                            movePointToCutPoint2 = true;
                                        }
                                        else
                                        {
                                            if (!isBevelWall)
                                            {
                                                if (d2 > 0)
                                                {
                                                    // The second end of a non-bevel wall moves onto its
                                                    // cut point at once, unless d2 is 0.
                                                    messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint2));
                                                    w.X2 = cutPoint2.X;
                                                    w.Y2 = cutPoint2.Y;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // zweiter Wandpunkt näher an Polygonpunkt p1
                                if (dist2p1 > 0)
                                {
                                    // näher als maxPointDist: Wandpunkt verschieben
                                    if (dist2p1 < maxPointDist / 10.0 && wallLengthChange)
                                    {
                                        // Mirrored case: the second end is paired with p1 and the
                                        // first end with p2, using the same snap, insert and move
                                        // rules with the ends' roles swapped.
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X2, (float)w.Y2), p1));
                                        w.X2 = p1.X;
                                        w.Y2 = p1.Y;
                                    }
                                    else
                                    if ((isInsidePoly1 && isInsidePoly2) || (isInsidePoly2 && dist1p2 < maxPointDist / 10.0 && wallLengthChange))
                                    {
                                        // Segment geschnitten, Abstand von einem zum anderen Endpunkt <= maxDist, also Punkt auf Polygonsegment einfügen
                                        if ((isBevelPoly && isBevelWall) && (wallLengthChange || Math.Abs(d1 - d2) < heightDiff))
                                        {
                                            // In this branch cutPoint2 is inserted first, right
                                            // after p1. A later insertion for the first end then
                                            // goes behind it.
                                            messageList.Add(new OptimizeMessage(OptimizeType.CreatePolygonPoint, component, floor, opening, cutPoint1, cutPoint2));
                                            poly.Insert(i + plusCount + 1, cutPoint2);
                                            plusCount++;
                                            movePointToCutPoint2 = true;
                                        }
                                        else
                                        {
                                            if (!isBevelWall)
                                            {
                                                if (d2 > 0)
                                                {
                                                    messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint2));
                                                    w.X2 = cutPoint2.X;
                                                    w.Y2 = cutPoint2.Y;
                                                }
                                            }
                                        }
                                    }
                                }

                                // erster Wandpunkt näher an Polygonpunkt p2
                                if (dist1p2 > 0)
                                {
                                    // näher als maxPointDist: Wandpunkt verschieben
                                    if (dist1p2 < maxPointDist / 10.0 && wallLengthChange)
                                    {
                                        // The first end is checked against p2. A snap here again
                                        // needs wallLengthChange and an end not already on the
                                        // vertex.
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X1, (float)w.Y1), p2));
                                        w.X1 = p2.X;
                                        w.Y1 = p2.Y;
                                    }
                                    else
                                    if ((isInsidePoly1 && isInsidePoly2) || (isInsidePoly1 && dist2p1 < maxPointDist / 10.0 && wallLengthChange))
                                    {
                                        // Segment geschnitten, Abstand von einem zum anderen Endpunkt <= maxDist, also Punkt auf Polygonsegment einfügen
                                        if ((isBevelPoly && isBevelWall) && (wallLengthChange || Math.Abs(d1 - d2) < heightDiff))
                                        {
                                            // cutPoint1 goes to i + plusCount + 1, so after
                                            // cutPoint2 when that was inserted in this iteration,
                                            // otherwise right after p1.
                                            messageList.Add(new OptimizeMessage(OptimizeType.CreatePolygonPoint, component, floor, opening, cutPoint1, cutPoint1));
                                            poly.Insert(i + plusCount + 1, cutPoint1);
                                            plusCount++;
                                            movePointToCutPoint1 = true;
                                        }
                                        else
                                        {
                                            if (!isBevelWall)
                                            {
                                                if (d1 > 0)
                                                {
                                                    // Non-bevel fallback for the first end in the
                                                    // mirrored case, skipped when d1 is 0.
                                                    messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint1));
                                                    w.X1 = cutPoint1.X;
                                                    w.Y1 = cutPoint1.Y;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Polygonpunkte weiterzählen, wenn Punkte eingefügt wurden
                            i += plusCount;
                            // i has just skipped the inserted points. Example: poly [A,B,C,D], i =
                            // 1 and two insertions give [A,B,c1,c2,C,D] and i = 3, so the next
                            // iteration starts at C. The deferred moves now place the wall ends on
                            // the inserted cut points, each with its own message.
                            if (movePointToCutPoint1)
                            {
                                messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint1));
                                w.X1 = cutPoint1.X;
                                w.Y1 = cutPoint1.Y;
                            }
                            if (movePointToCutPoint2)
                            {
                                messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floor, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint2));
                                w.X2 = cutPoint2.X;
                                w.Y2 = cutPoint2.Y;
                            }
                            // Runs for every segment that passed the proximity test, whether or
                            // not a coordinate actually changed in this iteration.
                            w.calcLine();
                        }
                    }
                }
                catch (Exception e) { }
            }

            /// <summary>
            /// Aligns one support with one polygon. A segment counts only if the support falls
            /// inside it, is closer than maxDist/10 and the segment is bevel. The support is then
            /// snapped to the nearer vertex when within maxPointDist/10; otherwise its cut point is
            /// inserted after p1 and the support moved there. Unlike processPoly, wallLengthChange
            /// plays no part here.
            /// </summary>
            private void processPoint(Support sup, Polygon poly, int floor, int opening, OptimizeComponent component)
            {
                // Exceptions end the loop silently; inserted points and support moves already made
                // are kept.
                try
                {
                    // Reassigned after an insertion, so the remaining segments are measured from
                    // the support's new position.
                    PointF supPoint = new PointF((float)sup.X, (float)sup.Y);

                    for (int i = 0; i < poly.Count; i++)
                    {
                        // Stützenpunkt und die darauffolgenden beiden Polygonpunkte holen
                        PointF p1 = poly[i];
                        PointF p2;
                        if (i == poly.Count - 1)
                        {
                            p2 = poly[0];
                        }
                        else
                        {
                            p2 = poly[i + 1];
                        }

                        double d = 0;
                        double dist = 0;
                        bool isInsidePoly = false;
                        PointF cutPoint = new PointF();

                        d = distance(p1, p2, supPoint, ref isInsidePoly, ref cutPoint, ref dist);

                        // All three conditions must hold. Segments that are not bevel never move a
                        // support here.
                        if (isInsidePoly && d < maxDist/10.0 && isBevelPoly(p1, p2))
                        {
                            double dp1 = distance(supPoint, p1);
                            double dp2 = distance(supPoint, p2);
                            // The support is matched with the nearer vertex; when both distances
                            // are equal the p2 branch runs.
                            if (dp1 < dp2)
                            {
                                // Polygonpunkt p1
                                if (dp1 > 0)
                                {
                                    // dp1 > 0 skips a support already on p1. Within
                                    // maxPointDist/10, e.g. 20.0 for a setting of 200, the support
                                    // is snapped onto the vertex without inserting anything.
                                    if (dp1 < maxPointDist/10.0)
                                    {
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.ColumnCenter, floor, sup.NameText, supPoint, p1));
                                        sup.X = p1.X;
                                        sup.Y = p1.Y;
                                    }
                                    else
                                    {
                                        messageList.Add(new OptimizeMessage(OptimizeType.CreatePolygonPoint, component, floor, opening, cutPoint, cutPoint));
                                        // Inserted after p1, so the next iteration tests segment
                                        // cutPoint to p2. The support now sits on cutPoint, so it
                                        // either fails the tests there or has dp1 = 0, and no
                                        // second point is inserted for it.
                                        poly.Insert(i + 1, cutPoint);
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.ColumnCenter, floor, sup.NameText, supPoint, cutPoint));
                                        sup.X = cutPoint.X;
                                        sup.Y = cutPoint.Y;
                                        supPoint = cutPoint;
                                    }
                                }
                            }
                            else
                            {
                                // Polygonpunkt p2
                                if (dp2 > 0)
                                {
                                    // Same snap rule for p2. dp2 > 0 leaves a support already on
                                    // p2 unchanged.
                                    if (dp2 < maxPointDist/10.0)
                                    {
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.ColumnCenter, floor, sup.NameText, supPoint, p2));
                                        sup.X = p2.X;
                                        sup.Y = p2.Y;
                                    }
                                    else
                                    {
                                        messageList.Add(new OptimizeMessage(OptimizeType.CreatePolygonPoint, component, floor, opening, cutPoint, cutPoint));
                                        // The insertion goes after p1 as well, since the cut point
                                        // lies between p1 and p2 whichever vertex was nearer.
                                        poly.Insert(i + 1, cutPoint);
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.ColumnCenter, floor, sup.NameText, supPoint, cutPoint));
                                        sup.X = cutPoint.X;
                                        sup.Y = cutPoint.Y;
                                        supPoint = cutPoint;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { }
            }

            /// <summary>
            /// Per floor it runs in a fixed order: walls against the slab edge, walls against each
            /// opening, supports against the slab edge, then supports against each opening. Each
            /// step sees the coordinates and polygon points produced by the steps before.
            /// </summary>
            public override bool DoOptimize()
            {
                try
                {
                    foreach (Floor floor in buildingFe.floors)
                    {
                        // The zero-based floor index is passed into every message; IndexOf finds
                        // the first matching floor.
                        int floorNr = buildingFe.floors.IndexOf(floor);

                        // Wandendpunkte optimieren
                        foreach (Wall wall in floor.walls)
                        {
                            int wallNr = floor.walls.IndexOf(wall);

                            // BevelWall and NormalWall choose which kind of wall is processed;
                            // with both false no wall is changed and only supports are handled.
                            if ((isBevelWall(wall) && BevelWall) || (!isBevelWall(wall) && NormalWall))
                            {
                                processPoly(wall, floor.slab.edgePolygon, floorNr, 0, OptimizeComponent.Wall);
                            }
                        }

                        // Ausschnittpunkte optimieren
                        foreach (Wall wall in floor.walls)
                        {
                            // Deckenöffnungen durchlaufen, Nr ab 1
                            foreach (Polygon poly in floor.slab.openings)
                            {
                                if ((isBevelWall(wall) && BevelWall) || (!isBevelWall(wall) && NormalWall))
                                {
                                    // Openings are numbered from 1 in the messages, while 0 marks
                                    // the slab edge as passed above.
                                    processPoly(wall, poly, floorNr, floor.slab.openings.IndexOf(poly) + 1, OptimizeComponent.Opening);
                                }
                            }
                        }

                        // Stützenpunkte optimieren
                        foreach (Support sup in floor.supports)
                        {
                            // Supports are not filtered by BevelWall or NormalWall. processPoint
                            // changes them only on bevel segments. The component passed for the
                            // slab edge is OptimizeComponent.Wall.
                            processPoint(sup, floor.slab.edgePolygon, floorNr, 0, OptimizeComponent.Wall);
                        }

                        // Stützenpunkte optimieren
                        foreach (Support sup in floor.supports)
                        {
                            // Deckenöffnungen durchlaufen, Nr ab 1
                            foreach (Polygon poly in floor.slab.openings)
                            {
                                processPoint(sup, poly, floorNr, floor.slab.openings.IndexOf(poly) + 1, OptimizeComponent.Opening);
                            }
                        }
                    }

                    // true is returned once every floor has been processed.
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception stops the run and returns false; changes made to floors before
                    // it remain.
                    return false;
                }
            }

            protected override void ApplySettings()
            {
                try
                {
                    // If settings is not a BevelWallsSettings, the cast throws before anything is
                    // assigned and the fields keep their values.
                    bevelWall = ((BevelWallsSettings)settings).bevelWall;
                    maxDist = ((BevelWallsSettings)settings).maxDist;
                    maxPointDist = ((BevelWallsSettings)settings).maxPointDist;
                    normalWall = ((BevelWallsSettings)settings).normalWall;
                    wallLengthChange = ((BevelWallsSettings)settings).wallLengthChange;
                }
                catch
                {

                }
            }

            /// <summary>
            /// Einstellungen in der INI-Datei speichern
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    ((BevelWallsSettings)settings).bevelWall = bevelWall;
                    ((BevelWallsSettings)settings).maxDist = maxDist;
                    ((BevelWallsSettings)settings).maxPointDist = maxPointDist;
                    ((BevelWallsSettings)settings).normalWall = normalWall;
                    ((BevelWallsSettings)settings).wallLengthChange = wallLengthChange;
                    // The fields are first written back into settings and then stored in the file
                    // named by iniFilename; a failure in either step is swallowed and the caller
                    // cannot tell.
                    BevelWallsSettings.SaveSettingsFile(settings, getSettingsType(), iniFilename);
                }
                catch (Exception ex)
                {
                }
            }

            protected override BaseOptimizeSettings getSettings()
            {
                // A fresh settings object with the default values of BevelWallsSettings.
                return new BevelWallsSettings();
            }

            protected override Type getSettingsType()
            {
                // The type handed to SaveSettingsFile, which the XmlSerializer import here
                // suggests is used for serialization.
                return typeof(BevelWallsSettings);
            }

            protected override string iniFile
            {
                get
                {
                    // A fixed file name shared by every instance, so all of them read and write
                    // the same settings file.
                    return "DIN_EN_3D_bevelWalls.xml";
                }
            }

            public override void ShowHelp()
            {
                try
                {
                    // The help window is shown modally and blocks until it is closed; errors while
                    // opening it are ignored.
                    OptimizationBevelWallsHelpForm dlg = new OptimizationBevelWallsHelpForm();
                    dlg.ShowDialog();
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Klasse für die Optimierung des Abstands zwischen Wandendpunkten. Dazu muss BaseOptimizeSettings.SaveSettingsFile speziell überladen werden.
        /// </summary>
        public class OptimizationWallEndpoints : SystemOptimizationBase
        {
            /// <summary>
            /// Set from the building passed to the constructor. When that building is of another
            /// type, or the parameterless constructor was used, it stays null, and DoOptimize then
            /// fails on its first loop and returns false.
            /// </summary>
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM buildingFe = null;

            /// <summary>
            /// With false, DoOptimize shifts a whole wall instead of moving one end, and only if
            /// hasNearPoint finds the other end free.
            /// </summary>
            bool wallLengthChange = false;

            #region SystemProperties

            public override string Name
            {
                get
                {
                    return ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptWallEndpoints_Name;
                }
            }

            public override string Description
            {
                get
                {
                    return ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptWallEndpoints_Description;
                }
            }

            #endregion

            /// <summary>
            /// Thresholds compared after division by ten, so the defaults give 25.0 and 20.0.
            /// DoOptimize also compares the found distance against maxDist itself.
            /// </summary>
            int maxDist = 250;
            int maxPointDist = 200;

            public OptimizationWallEndpoints(Building building)
                : base(building)
            {
                try
                {
                    // The as cast does not throw; a building of another type simply leaves
                    // buildingFe null.
                    buildingFe = building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;
                }
                catch (Exception ex) { }
            }

            public OptimizationWallEndpoints()
            {

            }

            /// <summary>
            /// No range check. A maxDist of 0 makes every d &lt; maxDist/10 test fail, so
            /// DoOptimize changes nothing.
            /// </summary>
            public int MaxDist
            {
                get
                {
                    return maxDist;
                }
                set
                {
                    maxDist = value;
                }
            }

            /// <summary>
            /// Used as the capture radius in hasNearPoint; 0 means no end ever counts as already
            /// connected.
            /// </summary>
            public int MaxPointDist
            {
                get
                {
                    return maxPointDist;
                }
                set
                {
                    maxPointDist = value;
                }
            }

            /// <summary>
            /// Read by DoOptimize through this property to choose between stretching one end and
            /// shifting the whole wall.
            /// </summary>
            public bool WallLengthChange
            {
                get
                {
                    return wallLengthChange;
                }
                set
                {
                    wallLengthChange = value;
                }
            }

            /// <summary>
            /// Prüft, ob zu dem Wandendpunkt ein fremder Wandendpunkt oder ein Deckenpunkt nächstgelegen ist
            /// </summary>
            /// <param name="floor">Geschoss</param>
            /// <param name="w">Wand</param>
            /// <param name="firstPoint">true wenn der erste Punkt der Wand näher ist</param>
            /// <returns>true wenn der Wandendpunkt einen nächstgelegenen fremden Punkt hat</returns>
            private bool hasNearPoint(Floor floor, Wall w, bool firstPoint)
            {
                try
                {
                    PointF p = new PointF();
                    PointF h = new PointF();
                    // firstPoint names the end that lies near the slab, so the opposite end p is
                    // tested. h is that near end and serves only in the parallel test below.
                    if (firstPoint)
                    {
                        p.X = (float)w.X2;
                        p.Y = (float)w.Y2;
                        h.X = (float)w.X1;
                        h.Y = (float)w.Y1;
                    }
                    else
                    {
                        p.X = (float)w.X1;
                        p.Y = (float)w.Y1;
                        h.X = (float)w.X2;
                        h.Y = (float)w.Y2;
                    }

                    // Any other wall counts when one of its ends lies within maxPointDist/10 of p.
                    // Example: with 20.0, p (0,0) and an end at (10,5) at ≈ 11.2 returns true.
                    foreach (Wall ow in floor.walls)
                    {
                        if (w != ow)
                        {
                            PointF op1 = new PointF((float)ow.X1, (float)ow.Y1);
                            PointF op2 = new PointF((float)ow.X2, (float)ow.Y2);
                            if (distance(p, op1) < maxPointDist / 10.0)
                                return true;
                            if (distance(p, op2) < maxPointDist / 10.0)
                                return true;
                            else
                            {
                                bool pointIsInsideSection1 = false;
                                PointF wallPointCutPoint1 = new PointF();
                                double dist11 = 0;
                                double dist12 = 0;
                                // dist12 is the distance returned for p against the other wall,
                                // and dist22 the same for h.
                                dist12 = distance(op1, op2, p, ref pointIsInsideSection1, ref wallPointCutPoint1, ref dist11);

                                bool pointIsInsideSection2 = false;
                                PointF wallPointCutPoint2 = new PointF();
                                double dist21 = 0;
                                double dist22 = 0;
                                dist22 = distance(op1, op2, h, ref pointIsInsideSection2, ref wallPointCutPoint2, ref dist21);

                                // Both ends of this wall lie at the same distance (within 0.01)
                                // from the other wall's line, so the walls run parallel. That
                                // wall is then skipped, and the remaining walls and the slab
                                // are still checked.
                                if (Math.Abs(dist12 - dist22) < 0.01)
                                    continue;

                                // p also counts as connected when it falls within the other wall's
                                // length and lies closer than maxPointDist/10 to it.
                                if (pointIsInsideSection1 && dist12 < maxPointDist / 10.0)
                                    return true;
                            }
                        }
                    }

                    // Deckenpolygon prüfen
                    Polygon poly = floor.slab.edgePolygon;
                    // The slab edge, closing segment included, is checked with the same vertex and
                    // segment tests as the other walls.
                    for (int i = 0; i < poly.Count; i++)
                    {
                        // Wandpunkt und die darauffolgenden beiden Polygonpunkte holen
                        PointF p1 = poly[i];
                        PointF p2;
                        if (i == poly.Count - 1)
                        {
                            p2 = poly[0];
                        }
                        else
                        {
                            p2 = poly[i + 1];
                        }

                        if (distance(p, p1) < maxPointDist / 10.0)
                            return true;
                        if (distance(p, p2) < maxPointDist / 10.0)
                            return true;
                        else
                        {
                            bool pointIsInsideSection1 = false;
                            PointF wallPointCutPoint1 = new PointF();
                            double dist11 = 0;
                            double dist12 = 0;
                            dist12 = distance(p1, p2, p, ref pointIsInsideSection1, ref wallPointCutPoint1, ref dist11);

                            bool pointIsInsideSection2 = false;
                            PointF wallPointCutPoint2 = new PointF();
                            double dist21 = 0;
                            double dist22 = 0;
                            dist22 = distance(p1, p2, h, ref pointIsInsideSection2, ref wallPointCutPoint2, ref dist21);

                            // Segments that both wall ends are equally far from, within 0.01, are
                            // skipped as parallel, the same as for walls above.
                            if (Math.Abs(dist12 - dist22) < 0.01)
                                continue;

                            if (pointIsInsideSection1 && dist12 < maxPointDist / 10.0)
                                return true;
                        }
                    }
                    // Nothing close to p was found, so the caller may shift the wall.
                    return false;
                }
                catch (Exception ex)
                {
                    // A failure is also reported as false, which permits the whole-wall shift in
                    // DoOptimize.
                    return false;
                }
            }

            /// <summary>
            /// Ermittelt den minimalen Abstand zwischen Wand und Polygon inklusive Ermittlung der Segmentpunkte, die den minimalen Abstand haben
            /// </summary>
            /// <param name="poly">Polygon</param>
            /// <param name="w">Wand</param>
            /// <param name="pp1">Index des ersten Polygonpunkts, der den minimalen Abstand hat</param>
            /// <param name="pp2">Index des zweiten Polygonpunkts, der den minimalen Abstand hat</param>
            /// <param name="firstWallPoint">true, wenn der erste Wandpunkt der Punkt mit dem minimalen Abstand zum Polygon ist</param>
            /// <param name="dist">minimaler Abstand zwischen Polygon und Wand</param>
            private void getPolyMinDist(Polygon poly, Wall w, ref int pp1, ref int pp2, ref bool firstWallPoint, ref double dist, ref PointF cutPoint)
            {
                try
                {
                    // dist acts as a marker. If no segment qualifies it stays double.MaxValue, and
                    // pp1, pp2, firstWallPoint and cutPoint keep the values the caller passed in.
                    dist = double.MaxValue;

                    for (int i = 0; i < poly.Count; i++)
                    {
                        // Wandpunkt und die darauffolgenden beiden Polygonpunkte holen
                        PointF p1 = poly[i];
                        PointF p2;
                        int index1 = i;
                        int index2 = -1;
                        // The closing segment uses index 0 as its second point, so pp1 and pp2
                        // always name adjacent vertices.
                        if (i == poly.Count - 1)
                        {
                            p2 = poly[0];
                            index2 = 0;
                        }
                        else
                        {
                            p2 = poly[i + 1];
                            index2 = i + 1;
                        }

                        // Bevel segments and bevel walls are left out here, so a bevel wall never
                        // yields a candidate.
                        if (!isBevelPoly(p1, p2) && !isBevelWall(w))
                        {
                            // Abstand der Endpunkte der Wand vom Polygonsegment p1-p2
                            double d1 = 0;
                            double d2 = 0;

                            double dist1 = 0;
                            double dist2 = 0;

                            bool isInsidePoly1 = false;
                            bool isInsidePoly2 = false;

                            PointF cutPoint1 = new PointF();
                            PointF cutPoint2 = new PointF();

                            d1 = distance(p1, p2, new PointF((float)w.X1, (float)w.Y1), ref isInsidePoly1, ref cutPoint1, ref dist1);
                            d2 = distance(p1, p2, new PointF((float)w.X2, (float)w.Y2), ref isInsidePoly2, ref cutPoint2, ref dist2);

                            // Both branches below are entered only when the first end falls inside
                            // the segment.
                            if (isInsidePoly1)
                            {
                                // Exactly one end may be near. With maxDist 250 the limit is 25.0:
                                // d1 = 4 with d2 = 300 selects the first end, while d1 = 4 with d2
                                // = 10 selects neither.
                                if (d1 < maxDist / 10.0 && d2 >= maxDist / 10.0)
                                {
                                    // d1 > 0 skips an end already on the segment. A strictly
                                    // smaller distance replaces the candidate, so on a tie the
                                    // earlier segment wins.
                                    if (d1 < dist && d1 > 0)
                                    {
                                        dist = d1;
                                        pp1 = index1;
                                        pp2 = index2;
                                        firstWallPoint = true;
                                        cutPoint = cutPoint1;
                                    }
                                }
                                else if (d2 < maxDist / 10.0 && d1 >= maxDist / 10.0)
                                {
                                    // Same selection for the second end, which is then reported
                                    // with firstWallPoint false and its own cut point.
                                    if (d2 < dist && d2 > 0)
                                    {
                                        dist = d2;
                                        pp1 = index1;
                                        pp2 = index2;
                                        firstWallPoint = false;
                                        cutPoint = cutPoint2;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { }
            }

            /// <summary>
            /// Durchlaufen aller relevanten Komponenten und Anwenden der Optimierung
            /// </summary>
            /// <returns>true, wenn die Optimierung erfolgreich durchgeführt wurde</returns>
            public override bool DoOptimize()
            {
                // Per floor and wall, only the slab edge polygon is used; openings are not
                // considered.
                try
                {
                    foreach (Floor floor in buildingFe.floors)
                    {
                        int floorNr = buildingFe.floors.IndexOf(floor);

                        // Punktabstand auf Wände anwenden
                        foreach (Wall wall in floor.walls)
                        {
                            int wallNr = floor.walls.IndexOf(wall);

                            int p1 = -1;
                            int p2 = -1;
                            bool firstWallPoint = false;
                            double dist = 0;
                            PointF cutPoint = new PointF();

                            // Finds the closest qualifying slab-edge segment for this wall
                            // together with the end that is near it and its cut point.
                            getPolyMinDist(floor.slab.edgePolygon, wall, ref p1, ref p2, ref firstWallPoint, ref dist, ref cutPoint);

                            // dist is either double.MaxValue or below maxDist/10, so for a
                            // positive maxDist this test holds exactly when a candidate was found.
                            if (dist < maxDist)
                            {
                                if (firstWallPoint)
                                {
                                    // erster Wandpunkt ist näher am Polygon, Wand entsprechend vergrößern/verkleinern, falls nicht schon ein Wandendpunkt in der Nähe ist
                                    if (WallLengthChange)
                                    {
                                        // Only the near end moves onto the cut point, which
                                        // lengthens or shortens the wall.
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floorNr, wall.NameText, new PointF((float)wall.X1, (float)wall.Y1), cutPoint));
                                        wall.X1 = cutPoint.X;
                                        wall.Y1 = cutPoint.Y;
                                    }
                                    else
                                    {
                                        // With firstWallPoint true, hasNearPoint checks the second
                                        // end. The wall is shifted only when that end is not
                                        // already tied to another wall or to the slab.
                                        if (!hasNearPoint(floor, wall, firstWallPoint))
                                        {
                                            // ganze Wand versetzen
                                            float moveX = cutPoint.X - (float)wall.X1;
                                            // Shift vector from the first end to the cut point.
                                            // Example: first end (100,50) and cut point (100,60)
                                            // give (0,10), so both ends move 10 in Y.
                                            float moveY = cutPoint.Y - (float)wall.Y1;
                                            messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floorNr, wall.NameText, new PointF((float)wall.X1, (float)wall.Y1), new PointF((float)wall.X1 + moveX, (float)wall.Y1 + moveY)));
                                            messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floorNr, wall.NameText, new PointF((float)wall.X2, (float)wall.Y2), new PointF((float)wall.X2 + moveX, (float)wall.Y2 + moveY)));
                                            wall.X1 = wall.X1 + moveX;
                                            wall.Y1 = wall.Y1 + moveY;
                                            wall.X2 = wall.X2 + moveX;
                                            wall.Y2 = wall.Y2 + moveY;
                                        }
                                    }
                                }
                                else
                                {
                                    // zweiter Wandpunkt ist näher am Polygon, Wand entsprechend vergrößern/verkleinern, falls nicht schon ein Wandendpunkt in der Nähe ist
                                    if (WallLengthChange)
                                    {
                                        // The second end is near the slab and moves onto its cut
                                        // point alone.
                                        messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floorNr, wall.NameText, new PointF((float)wall.X2, (float)wall.Y2), cutPoint));
                                        wall.X2 = cutPoint.X;
                                        wall.Y2 = cutPoint.Y;
                                    }
                                    else
                                    {
                                        // The first end is tested for a nearby point, since the
                                        // second end is the one near the slab.
                                        if (!hasNearPoint(floor, wall, firstWallPoint))
                                        {
                                            // ganze Wand versetzen
                                            float moveX = cutPoint.X - (float)wall.X2;
                                            // Shift vector from the second end to the cut point,
                                            // applied to both ends so the wall keeps its length
                                            // and direction.
                                            float moveY = cutPoint.Y - (float)wall.Y2;
                                            messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floorNr, wall.NameText, new PointF((float)wall.X1, (float)wall.Y1), new PointF((float)wall.X1 + moveX, (float)wall.Y1 + moveY)));
                                            messageList.Add(new OptimizeMessage(OptimizeType.ChangeWallEdge, OptimizeComponent.WallCenter, floorNr, wall.NameText, new PointF((float)wall.X2, (float)wall.Y2), new PointF((float)wall.X2 + moveX, (float)wall.Y2 + moveY)));
                                            wall.X1 = wall.X1 + moveX;
                                            wall.Y1 = wall.Y1 + moveY;
                                            wall.X2 = wall.X2 + moveX;
                                            wall.Y2 = wall.Y2 + moveY;
                                        }
                                    }
                                }
                                // Runs whenever a candidate was found, including when hasNearPoint
                                // blocked the shift and no coordinate changed.
                                wall.calcLine();
                            }
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }


            #region StandardImplementation

            /// <summary>
            /// Flagge, ob Einstellungen für die Optimierung möglich sind
            /// </summary>
            public override bool HasSettings
            {
                // Always true, so this optimization offers a settings dialog.
                get { return true; }
            }

            /// <summary>
            /// Einstellungsdialog für System-Optimierung öffnen. Beinhaltet Speichern in INI-Datei und Aufruf aktualisieren
            /// </summary>
            /// <returns>true, wenn der Dialog mit OK verlassen wurde</returns>
            protected override bool ShowSettings()
            {
                try
                {
                    // The form receives this instance. The method returns true only for
                    // DialogResult.OK, and false on cancel or on an exception.
                    DIN_EN_WallEndpointOptionsForm dlg = new DIN_EN_WallEndpointOptionsForm(this);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            protected override void ApplySettings()
            {
                try
                {
                    // If settings is not a WallEndpointsSettings the cast throws and the three
                    // fields keep their values.
                    maxDist = ((WallEndpointsSettings)settings).maxDist;
                    maxPointDist = ((WallEndpointsSettings)settings).maxPointDist;
                    wallLengthChange = ((WallEndpointsSettings)settings).wallLengthChange;
                }
                catch
                {

                }
            }

            /// <summary>
            /// Einstellungen in der INI-Datei speichern
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    ((WallEndpointsSettings)settings).maxDist = maxDist;
                    ((WallEndpointsSettings)settings).maxPointDist = maxPointDist;
                    ((WallEndpointsSettings)settings).wallLengthChange = wallLengthChange;
                    // Writes the fields back into settings and stores them under iniFilename;
                    // errors are swallowed.
                    WallEndpointsSettings.SaveSettingsFile(settings, getSettingsType(), iniFilename);
                }
                catch (Exception ex)
                {
                }
            }

            #endregion

            protected override BaseOptimizeSettings getSettings()
            {
                // A new settings object with the defaults of WallEndpointsSettings.
                return new WallEndpointsSettings();
            }

            protected override Type getSettingsType()
            {
                return typeof(WallEndpointsSettings);
            }

            protected override string iniFile
            {
                get
                {
                    // A fixed file name, separate from the bevel-walls file, so each optimization
                    // keeps its own settings.
                    return "DIN_EN_3D_wallEndpoints.xml";
                }
            }

            public override void ShowHelp()
            {
                try
                {
                    // Modal help window; exceptions while showing it are ignored.
                    OptimizationWallEndpointsHelpForm dlg = new OptimizationWallEndpointsHelpForm();
                    dlg.ShowDialog();
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Klasse für die Optimierung des Abstands von Wandendpunkten zu anderen Wänden, sodass Wände zu einer verschmolzen werden können. Dazu muss BaseOptimizeSettings.SaveSettingsFile speziell überladen werden.
        /// </summary>
        public partial class OptimizationMergeWalls : SystemOptimizationBase
        {
            /// <summary>
            /// null when the building passed in is of another type or the parameterless constructor
            /// was used.
            /// </summary>
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM buildingFe = null;

            bool wallLengthChange = false;

            /// <summary>
            /// Holds the value set through Direction, 0 by default.
            /// </summary>
            int direction = 0;

            #region SystemProperties

            public override string Name
            {
                get
                {
                    return ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptMergeWalls_Name; 
                }
            }

            public override string Description
            {
                get
                {
                    return ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptMergeWalls_Description;
                }
            }

            #endregion

            /// <summary>
            /// Defaults in the same scale as the other optimizations: getWallMinDist compares
            /// against MaxDist/10, i.e. 25.0 by default.
            /// </summary>
            int maxDist = 250;
            int maxPointDist = 200;

            public OptimizationMergeWalls(Building building)
                : base(building)
            {
                try
                {
                    // The as cast yields null instead of throwing for a building of another type.
                    buildingFe = building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;
                }
                catch (Exception ex) { }
            }

            public OptimizationMergeWalls()
            {

            }

            public bool WallLengthChange
            {
                get
                {
                    return wallLengthChange;
                }
                set
                {
                    wallLengthChange = value;
                }
            }

            public int MaxDist
            {
                get
                {
                    return maxDist;
                }
                set
                {
                    maxDist = value;
                }
            }

            /// <summary>
            /// Plain accessors with no range check.
            /// </summary>
            public int Direction
            {
                get
                {
                    return direction;
                }
                set
                {
                    direction = value;
                }
            }

            public int MaxPointDist
            {
                get
                {
                    return maxPointDist;
                }
                set
                {
                    maxPointDist = value;
                }
            }

            /// <summary>
            /// Flagge, ob Einstellungen für die Optimierung möglich sind
            /// </summary>
            public override bool HasSettings
            {
                get { return true; }
            }

            /// <summary>
            /// Einstellungsdialog für System-Optimierung öffnen. Beinhaltet Speichern in INI-Datei und Aufruf aktualisieren
            /// </summary>
            /// <returns>true, wenn der Dialog mit OK verlassen wurde</returns>
            protected override bool ShowSettings()
            {
                try
                {
                    // The form receives this instance. Only DialogResult.OK returns true; cancel
                    // and exceptions return false.
                    DIN_EN_MergeWallsOptionsForm dlg = new DIN_EN_MergeWallsOptionsForm(this);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            /// <summary>
            /// For wall w, finds the other wall that one of w's ends lies closest to: within that
            /// wall's length and between 0 and MaxDist/10. It returns the distance, that wall,
            /// which end matched and a target coordinate in moveDist.
            /// </summary>
            private void getWallMinDist(Floor f, Wall w, ref double dist, ref Wall minWall, ref bool firstPoint, ref double moveDist)
            {
                try
                {
                    // Only dist is reset. If no wall qualifies, dist stays double.MaxValue and
                    // minWall, firstPoint and moveDist keep the caller's values.
                    dist = double.MaxValue;

                    foreach (Wall ow in f.walls)
                    {
                        if (w != ow)
                        {
                            // Bevel walls never serve as targets, while w itself may be one.
                            if (!isBevelWall(ow))
                            {
                                // Abstand der Endpunkte der Wand von der anderen Wand
                                PointF p1ow = new PointF((float)ow.X1, (float)ow.Y1);
                                PointF p2ow = new PointF((float)ow.X2, (float)ow.Y2);

                                double d1 = 0;
                                double d2 = 0;

                                double dist1 = 0;
                                double dist2 = 0;

                                bool isInsidePoly1 = false;
                                bool isInsidePoly2 = false;

                                PointF cutPoint1 = new PointF();
                                PointF cutPoint2 = new PointF();

                                d1 = distance(p1ow, p2ow, new PointF((float)w.X1, (float)w.Y1), ref isInsidePoly1, ref cutPoint1, ref dist1);
                                d2 = distance(p1ow, p2ow, new PointF((float)w.X2, (float)w.Y2), ref isInsidePoly2, ref cutPoint2, ref dist2);

                                if (isInsidePoly1)
                                {
                                    // d1 > 0 skips an end already on the other wall. With the
                                    // default 250 the end must lie within 25.0.
                                    if (d1 < MaxDist / 10.0 && d1 > 0)
                                    {
                                        if (d1 < dist)
                                        {
                                            dist = d1;
                                            minWall = ow;
                                            firstPoint = true;
                                            // For two horizontal or two vertical walls, moveDist
                                            // is the coordinate along the wall of the other wall's
                                            // end nearer to w's first end. Example: ow
                                            // (10,0.5)-(20,0.5) and w's end (12,0) give moveDist
                                            // 10 when isHorizontal(ow) holds.
                                            if ((isHorizontal(w) && isHorizontal(ow)) || (isVertical(w) && isVertical(ow)))
                                            {
                                                PointF refP = new PointF((float)w.X1, (float)w.Y1);
                                                if (distance(p1ow, refP) < distance(p2ow, refP))
                                                {
                                                    if (isHorizontal(ow))
                                                        moveDist = p1ow.X;
                                                    else
                                                        moveDist = p1ow.Y;
                                                }
                                                else
                                                {
                                                    if (isHorizontal(ow))
                                                        moveDist = p2ow.X;
                                                    else
                                                        moveDist = p2ow.Y;
                                                }
                                            }
                                            else
                                            {
                                                // Otherwise moveDist is the other wall's position
                                                // across its length: Y1 when isHorizontal(ow) holds,
                                                // else X1. Example: ow (5,0)-(5,10), not horizontal,
                                                // gives 5.
                                                if (isHorizontal(ow))
                                                    moveDist = ow.Y1;
                                                else
                                                    moveDist = ow.X1;
                                            }
                                        }
                                    }
                                }

                                // The second end is tested independently of the first. It replaces
                                // the candidate only with a strictly smaller distance, so on a tie
                                // the first end stays selected.
                                if (isInsidePoly2)
                                {
                                    if (d2 < MaxDist / 10.0 && d2 > 0)
                                    {
                                        if (d2 < dist)
                                        {
                                            dist = d2;
                                            minWall = ow;
                                            firstPoint = false;
                                            if ((isHorizontal(w) && isHorizontal(ow)) || (isVertical(w) && isVertical(ow)))
                                            {
                                                // Same rule as for the first end, with the reference
                                                // point taken from w's second end.
                                                PointF refP = new PointF((float)w.X2, (float)w.Y2);
                                                if (distance(p1ow, refP) < distance(p2ow, refP))
                                                {
                                                    if (isHorizontal(ow))
                                                        moveDist = p1ow.X;
                                                    else
                                                        moveDist = p1ow.Y;
                                                }
                                                else
                                                {
                                                    if (isHorizontal(ow))
                                                        moveDist = p2ow.X;
                                                    else
                                                        moveDist = p2ow.Y;
                                                }
                                            }
                                            else
                                            {
                                                if (isHorizontal(ow))
                                                    moveDist = ow.Y1;
                                                else
                                                    moveDist = ow.X1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { }
            }
        }
    }
}
