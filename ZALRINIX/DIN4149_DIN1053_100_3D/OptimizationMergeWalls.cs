/*
 * Aligns one end of horizontal or vertical walls with a nearby wall on the same floor that
 * isBevelWall rejects. DoOptimize takes each floor's walls in list order and handles only those
 * matching Direction. For each, getWallMinDist finds the closest wall whose line one end lies on
 * within MaxDist / 10, plus the coordinate moveDist that end should take. With WallLengthChange,
 * only that end is set. Otherwise the whole wall shifts along its axis, unless hasNearPoint finds
 * its other end already near a wall or slab edge. Walls change in place, so later walls are
 * measured against already moved ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {
        //Optimierung von Wandendpunkten
        public class OptimizationMergeWalls : SystemOptimizationBase
        {
            /// <summary>
            /// Set only by the building constructor; while it is null, DoOptimize fails on its
            /// first access and returns false.
            /// </summary>
            private BuildingDINfe buildingFe = null;

            //Eigene Parameter
            private int maxDist = 250;//cm
            /// <summary>
            /// Radius checked around the wall's other end in hasNearPoint, used as maxPointDist /
            /// 10, so the default 200 means 20.
            /// </summary>
            private int maxPointDist = 200;//cm
            /// <summary>
            /// true moves only the chosen end, so the wall's length changes; false shifts the whole
            /// wall and keeps its length.
            /// </summary>
            private Boolean wallLengthChange = false;
            /// <summary>
            /// 0 makes DoOptimize handle horizontal walls only; any other value makes it handle
            /// vertical walls only.
            /// </summary>
            private int direction = 0;


            public override string Name
            {
                //Überlagern
                get
                {
                    return Properties.Text_DIN4149_fe.OptMergeWalls_Name;
                }
            }
            public override string Description
            {
                //Überlagern
                get
                {
                    return Properties.Text_DIN4149_fe.OptMergeWalls_Description;
                }
            }




            /// <summary>
            /// Keeps the building as BuildingDINfe; if the cast throws, the exception is swallowed
            /// and buildingFe stays null.
            /// </summary>
            public OptimizationMergeWalls(Building building) : base(building)
            {
                try
                {
                    buildingFe = (BuildingDINfe)building;
                }
                catch (System.Exception)
                {
                }
            }
            /// <summary>
            /// buildingFe stays null here, so DoOptimize on an instance made this way returns
            /// false.
            /// </summary>
            public OptimizationMergeWalls()
            {

            }

            //Parameter
            public Boolean WallLengthChange
            {
                get { return wallLengthChange; }
                set { wallLengthChange = value; }
            }
            /// <summary>
            /// Compared as MaxDist / 10d in getWallMinDist and DoOptimize, so 250 means a distance
            /// of 25.
            /// </summary>
            public int MaxDist
            {
                get { return maxDist; }
                set { maxDist = value; }
            }
            public int Direction
            {
                get { return direction; }
                set { direction = value; }
            }

            public int MaxPointDist
            {
                get { return maxPointDist; }
                set { maxPointDist = value; }
            }









            public override Boolean HasSettings
            {
                get { return true; }
            }
            /// <summary>
            /// Opens the options form on this instance; only closing it with OK returns true, and
            /// an exception counts as a cancel.
            /// </summary>
            protected override Boolean ShowSettings()
            {
                try
                {
                    DIN4149fe_MergeWallsOptionsForm frm = new DIN4149fe_MergeWallsOptionsForm(this);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }




            /// <summary>
            /// Searches the floor's walls, skipping w itself and every wall isBevelWall accepts. An
            /// end of w counts if the distance overload flags it as within the other wall's line,
            /// and its distance is above 0, below MaxDist / 10 and below the best so far. dist,
            /// minWall, firstPoint and moveDist then describe that match. End 2 is tested after end
            /// 1 against the same wall and wins only if strictly closer. With no match, dist stays
            /// double.MaxValue and the other outputs keep their incoming values.
            /// </summary>
            private void getWallMinDist(Floor f, Wall w, ref double dist, ref Wall minWall, ref Boolean firstPoint, ref double moveDist)
            {
                try
                {
                    // Reset first, because the caller passes 0 and no distance would ever be
                    // smaller than that.
                    dist = double.MaxValue;

                    foreach (Wall wl in f.walls)
                    {
                        //Schrägwände nur mit Schrägwänden optimieren
                        if (w == wl)
                            continue;

                        if (isBevelWall(wl))
                            continue;

                        PointF wlP1 = new PointF((float)wl.X1, (float)wl.Y1);
                        PointF wlP2 = new PointF((float)wl.X2, (float)wl.Y2);


                        double dist1 = 0;
                        double dist2 = 0;
                        double lineDist1 = 0, lineDist2 = 0;
                        Boolean isPointInLine1 = false;
                        Boolean isPointInLine2 = false;
                        PointF polyPoint1 = new PointF();
                        PointF polyPoint2 = new PointF();


                        dist1 = distance(wlP1, wlP2, new PointF((float)w.X1, (float)w.Y1), ref isPointInLine1, ref polyPoint1, ref lineDist1);
                        dist2 = distance(wlP1, wlP2, new PointF((float)w.X2, (float)w.Y2), ref isPointInLine2, ref polyPoint2, ref lineDist2);

                        //Punkt liegt auf Linie
                        if (isPointInLine1)
                            //Punkt1 kleiner max dist
                            if (dist1 < (MaxDist / 10d))
                                if (dist1 > 0)
                                    if (dist1 < dist)
                                    {
                                        dist = dist1;
                                        minWall = wl;
                                        firstPoint = true;

                                        // For two walls running the same way, moveDist is the
                                        // along-axis coordinate of whichever end of wl is nearer
                                        // to w's end. For example, if wl's X2 end at x 300 is
                                        // nearer, two horizontal walls give moveDist 300.
                                        if (isHorizontal(w) && isHorizontal(wl) || isVertical(w) && isVertical(wl))
                                        {
                                            double d1 = distance(wlP1, new PointF((float)w.X1, (float)w.Y1));
                                            double d2 = distance(wlP2, new PointF((float)w.X1, (float)w.Y1));
                                            if (d1 < d2)
                                            {
                                                if (isHorizontal(wl))
                                                {
                                                    moveDist = wlP1.X;
                                                }
                                                else
                                                {
                                                    moveDist = wlP1.Y;
                                                }
                                            }
                                            else
                                            {
                                                if (isHorizontal(wl))
                                                {
                                                    moveDist = wlP2.X;
                                                }
                                                else
                                                {
                                                    moveDist = wlP2.Y;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // For walls that cross, moveDist is the coordinate of
                                            // wl's own line: Y1 of a horizontal wl, otherwise X1.
                                            // For example, a vertical wl at x 100 makes 100 the
                                            // new x of w's end.
                                            if (isHorizontal(wl))
                                            {
                                                moveDist = wl.Y1;
                                            }
                                            else
                                            {
                                                moveDist = wl.X1;
                                            }
                                        }
                                    }

                        //Punkt liegt auf Linie
                        if (isPointInLine2)
                            //Punkt2 kleiner max dist
                            if (dist2 < (MaxDist / 10d))
                                if (dist2 > 0)
                                    if (dist2 < dist)
                                    {
                                        // Same choice for end 2; firstPoint false tells DoOptimize
                                        // to move X2 or Y2 instead of X1 or Y1.
                                        dist = dist2;
                                        minWall = wl;
                                        firstPoint = false;
                                        if (isHorizontal(w) && isHorizontal(wl) || isVertical(w) && isVertical(wl))
                                        {
                                            double d1 = distance(wlP1, new PointF((float)w.X2, (float)w.Y2));
                                            double d2 = distance(wlP2, new PointF((float)w.X2, (float)w.Y2));
                                            if (d1 < d2)
                                            {
                                                if (isHorizontal(wl))
                                                {
                                                    moveDist = wlP1.X;
                                                }
                                                else
                                                {
                                                    moveDist = wlP1.Y;
                                                }
                                            }
                                            else
                                            {
                                                if (isHorizontal(wl))
                                                {
                                                    moveDist = wlP2.X;
                                                }
                                                else
                                                {
                                                    moveDist = wlP2.Y;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (isHorizontal(wl))
                                            {
                                                moveDist = wl.Y1;
                                            }
                                            else
                                            {
                                                moveDist = wl.X1;
                                            }
                                        }
                                    }


                    }
                }
                catch (System.Exception)
                {
                }

            }

            /// <summary>
            /// Reports whether w's other end, opposite the end being aligned, is already tied to
            /// something. That means it is within maxPointDist / 10 of another wall's endpoint or
            /// of a slab outline corner. It also counts if it is flagged as within a wall or
            /// outline edge at less than that distance. DoOptimize shifts w only when this returns
            /// false, and an exception also returns false.
            /// </summary>
            private Boolean hasNearPoint(Floor floor, Wall w, Boolean firstPoint)
            {
                try
                {
                    PointF p1 = new PointF();
                    PointF p2 = new PointF();


                    // firstPoint true means end 1 is being aligned, so p1 is end 2; p2, the
                    // aligned end, only feeds the equal-distance check.
                    if (firstPoint)
                    {
                        p1.X = (float)w.X2;
                        p1.Y = (float)w.Y2;
                        p2.X = (float)w.X1;
                        p2.Y = (float)w.Y1;
                    }
                    else
                    {
                        p1.X = (float)w.X1;
                        p1.Y = (float)w.Y1;
                        p2.X = (float)w.X2;
                        p2.Y = (float)w.Y2;
                    }



                    foreach (Wall wl in floor.walls)
                    {
                        if (w != wl)
                        {
                            PointF wl1 = new PointF((float)wl.X1, (float)wl.Y1);
                            PointF wl2 = new PointF((float)wl.X2, (float)wl.Y2);


                            // The endpoint tests come first, so a nearby wall end returns true
                            // even for a wall that the equal-distance check would skip.
                            if (distance(p1, wl1) < maxPointDist / 10d)
                                return true;
                            if (distance(p1, wl2) < maxPointDist / 10d)
                                return true;

                            Boolean dummy = false;
                            PointF p3 = new PointF();
                            double dummy2 = 0;
                            double dist = distance(wl1, wl2, p1, ref dummy, ref p3, ref dummy2);

                            double dist2;
                            Boolean isPointInLine = false;
                            PointF dummyP = new PointF();
                            double dummyD = 0;
                            dist2 = distance(wl1, wl2, p2, ref isPointInLine, ref dummyP, ref dummyD);

                            // If both ends of w are equally far from this line (within 0.01), for
                            // example with a parallel wall, this wall is skipped.
                            if (Math.Abs(dist - dist2) < 0.01)
                                continue;

                            // Only the in-line flag from the call for p1 decides this test; the
                            // flag set for p2 is not read.
                            if (dummy)
                                if (dist < maxPointDist / 10d)
                                    return true;

                        }
                    }


                    // The same tests then run over each slab outline edge, with the last corner
                    // joined back to the first.
                    Polygon poly = floor.slab.edgePolygon;
                    for (int i = 0; i < poly.Count; i++)
                    {
                        PointF pt1 = poly[i];
                        PointF pt2;
                        if (i == poly.Count - 1)
                            pt2 = poly[0];
                        else
                            pt2 = poly[i + 1];


                        if (distance(p1, pt1) < maxPointDist / 10d)
                            return true;
                        if (distance(p1, pt2) < maxPointDist / 10d)
                            return true;


                        Boolean dummy = false;
                        PointF p3 = new PointF();
                        double dummy2 = 0;
                        double dist = distance(pt1, pt2, p1, ref dummy, ref p3, ref dummy2);


                        double dist2;
                        Boolean isPointInLine = false;
                        PointF dummyP = new PointF();
                        double dummyD = 0;
                        dist2 = distance(pt1, pt2, p2, ref isPointInLine, ref dummyP, ref dummyD);

                        // As with walls, an outline edge that both ends of w are equally far from
                        // is skipped.
                        if (Math.Abs(dist - dist2) < 0.01)
                            continue;


                        if (dummy)
                            if (dist < maxPointDist / 10d)
                                return true;
                    }


                    // Nothing was found near the other end, so DoOptimize may shift the wall.
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }



            }



            //"normale Geometrieoptimierung" durchführen
            public override Boolean DoOptimize()
            {
                try
                {
                    //Alle Etagen optimieren
                    foreach (Floor floor in buildingFe.floors)
                    {
                        // The floor's list position is the floor number in the messages.
                        int fi = buildingFe.floors.IndexOf(floor);


                        //Wände optimieren
                        foreach (Wall w in floor.walls)
                        {
                            int wi = floor.walls.IndexOf(w);

                            if (Direction == 0) //Horizontal
                            {
                                if (isHorizontal(w))
                                {
                                    // Passed by ref; getWallMinDist replaces it only when it finds
                                    // a match.
                                    Wall minWall = new Wall(0);
                                    Boolean isP1 = false;



                                    double minDist = 0, moveDist = 0;
                                    getWallMinDist(floor, w, ref minDist, ref minWall, ref isP1, ref moveDist);

                                    // With no match minDist is double.MaxValue and this test
                                    // fails; any match is already below this threshold.
                                    if (minDist < (MaxDist / 10d))
                                    {
                                        // Only X of the chosen end changes, so the wall stays
                                        // horizontal and its length changes by the move. For
                                        // example, an X2 of 95 with moveDist 100 lengthens the
                                        // wall by 5 if X2 is the larger end.
                                        if (WallLengthChange)
                                        {
                                            PointF p1 = new PointF();
                                            PointF p2 = new PointF();
                                            if (isP1)
                                            {
                                                p1.X = (float)w.X1;
                                                p1.Y = (float)w.Y1;
                                                w.X1 = moveDist;
                                                p2.X = (float)w.X1;
                                                p2.Y = (float)w.Y1;
                                            }
                                            else
                                            {
                                                p1.X = (float)w.X2;
                                                p1.Y = (float)w.Y2;
                                                w.X2 = moveDist;
                                                p2.X = (float)w.X2;
                                                p2.Y = (float)w.Y2;
                                            }
                                            messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, wi, w.NameText, p1, p2));
                                        }
                                        else
                                        {
                                            // The shift happens only when the other end is not
                                            // held by a nearby wall or slab edge; otherwise the
                                            // wall is left unchanged.
                                            if (!hasNearPoint(floor, w, isP1))
                                            {


                                                PointF p1 = new PointF();
                                                PointF p2 = new PointF();
                                                PointF p3 = new PointF();
                                                PointF p4 = new PointF();

                                                p1.X = (float)w.X1;
                                                p1.Y = (float)w.Y1;
                                                p3.X = (float)w.X2;
                                                p3.Y = (float)w.Y2;

                                                // add brings the chosen end to moveDist and is
                                                // applied to both ends, keeping the length. For
                                                // example, X1 10, X2 90, end 2 chosen and moveDist
                                                // 100 give add 10, so the wall runs from 20 to 100.
                                                double add = 0;

                                                if (isP1)
                                                {
                                                    add = moveDist - w.X1;
                                                }
                                                else
                                                {
                                                    add = moveDist - w.X2;
                                                }
                                                w.X1 += add;
                                                w.X2 += add;

                                                p2.X = (float)w.X1;
                                                p2.Y = (float)w.Y1;
                                                p4.X = (float)w.X2;
                                                p4.Y = (float)w.Y2;
                                                // One message per end, each carrying its old and new
                                                // point.
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, wi, w.NameText, p1, p2));
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, wi, w.NameText, p3, p4));
                                            }
                                        }
                                        // Runs for every matched wall, including when hasNearPoint
                                        // left it unchanged.
                                        w.calcLine();
                                    }
                                }
                            }
                            else //Vertikal
                            {
                                // Mirrors the horizontal branch, working on Y coordinates only.
                                if (isVertical(w))
                                {
                                    Wall minWall = new Wall(0);
                                    Boolean isP1 = false;



                                    double minDist = 0, moveDist = 0;
                                    getWallMinDist(floor, w, ref minDist, ref minWall, ref isP1, ref moveDist);

                                    if (minDist < (MaxDist / 10d))
                                    {
                                        if (WallLengthChange)
                                        {
                                            PointF p1 = new PointF();
                                            PointF p2 = new PointF();
                                            if (isP1)
                                            {
                                                p1.X = (float)w.X1;
                                                p1.Y = (float)w.Y1;
                                                w.Y1 = moveDist;
                                                p2.X = (float)w.X1;
                                                p2.Y = (float)w.Y1;
                                            }
                                            else
                                            {
                                                p1.X = (float)w.X2;
                                                p1.Y = (float)w.Y2;
                                                w.Y2 = moveDist;
                                                p2.X = (float)w.X2;
                                                p2.Y = (float)w.Y2;
                                            }
                                            messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, wi, w.NameText, p1, p2));
                                        }
                                        else
                                        {
                                            if (!hasNearPoint(floor, w, isP1))
                                            {
                                                PointF p1 = new PointF();
                                                PointF p2 = new PointF();
                                                PointF p3 = new PointF();
                                                PointF p4 = new PointF();

                                                p1.X = (float)w.X1;
                                                p1.Y = (float)w.Y1;
                                                p3.X = (float)w.X2;
                                                p3.Y = (float)w.Y2;

                                                double add = 0;

                                                if (isP1)
                                                {
                                                    // add brings the chosen end's Y to moveDist, and
                                                    // both Y values move by it.
                                                    add = moveDist - w.Y1;
                                                }
                                                else
                                                {
                                                    add = moveDist - w.Y2;
                                                }
                                                w.Y1 += add;
                                                w.Y2 += add;

                                                p2.X = (float)w.X1;
                                                p2.Y = (float)w.Y1;
                                                p4.X = (float)w.X2;
                                                p4.Y = (float)w.Y2;
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, wi, w.NameText, p1, p2));
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, wi, w.NameText, p3, p4));
                                            }
                                        }
                                        w.calcLine();
                                    }
                                }
                            }
                        }
                    }
                    // Reached only when every floor finished without an exception.
                    return true;

                }
                catch (System.Exception)
                {
                    // Changes and messages made before the exception remain.
                    return false;
                }
            }

            /// <summary>
            /// Copies the four values from the settings object; if the cast fails, the current
            /// fields are kept.
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
                    maxDist = ((MergeWallsSettings)settings).maxDist;
                    maxPointDist = ((MergeWallsSettings)settings).maxPointDist;
                    direction = ((MergeWallsSettings)settings).direction;
                    wallLengthChange = ((MergeWallsSettings)settings).wallLengthChange;
                }
                catch
                {
                }
            }
            /// <summary>
            /// The fields are written into the settings object before it is saved to the file;
            /// errors are swallowed.
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    ((MergeWallsSettings)settings).maxDist = maxDist;
                    ((MergeWallsSettings)settings).maxPointDist = maxPointDist;
                    ((MergeWallsSettings)settings).direction = direction;
                    ((MergeWallsSettings)settings).wallLengthChange = wallLengthChange;

                    BaseOptimizeSettings.SaveSettingsFile(settings, getSettingsType(), iniFilename);
                }
                catch (System.Exception)
                {
                }
            }

            /// <summary>
            /// Creates a fresh settings object of the type cast to in ApplySettings and
            /// SaveSettings.
            /// </summary>
            protected override BaseOptimizeSettings getSettings()
            {
                return new MergeWallsSettings();
            }
            /// <summary>
            /// Passed along with the settings object to SaveSettingsFile.
            /// </summary>
            protected override Type getSettingsType()
            {
                return typeof(MergeWallsSettings);
            }

            protected override string iniFile
            {
                // Name of the XML file that holds these settings.
                get { return "DIN4149_100_3D_mergeWalls.xml"; }
            }

            /// <summary>
            /// Shows the help form modally; errors are ignored.
            /// </summary>
            public override void ShowHelp()
            {
                try
                {
                    OptimizationMergeWallsHelpForm frm = new OptimizationMergeWallsHelpForm();
                    frm.ShowDialog();
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
