/*
 * Pulls wall ends onto the slab outline of each floor. For every wall, getPolyMinDist finds the
 * nearest outline edge, one rejected by isBevelPoly, that exactly one end lies close to, and
 * returns the point on that edge to move to. DoOptimize then either sets that end to the point
 * (WallLengthChange), or shifts the whole wall by the same offset. The shift happens only when
 * hasNearPoint finds the other end clear of walls and slab edges. Walls change in place, and each
 * move is logged in messageList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {
        //Optimierung von Wandendpunkten
        public class OptimizationWallEndpoints : SystemOptimizationBase
        {
            /// <summary>
            /// Set only by the building constructor; while it is null, DoOptimize fails at once and
            /// returns false.
            /// </summary>
            private BuildingDINfe buildingFe = null;

            //Eigene Parameter
            private int maxDist = 250;//cm
            /// <summary>
            /// Radius checked around the wall's other end in hasNearPoint, used as maxPointDist /
            /// 10, so 200 means 20.
            /// </summary>
            private int maxPointDist = 200;//cm
            /// <summary>
            /// true moves only the matched end; false shifts the whole wall and keeps its length.
            /// </summary>
            private Boolean wallLengthChange = false;


            public override string Name
            {
                get
                {
                    return Properties.Text_DIN4149_fe.OptWallEndpoints_Name;
                }
            }
            public override string Description
            {
                get
                {
                    return Properties.Text_DIN4149_fe.OptWallEndpoints_Description;
                }
            }




            public OptimizationWallEndpoints(Building building) : base(building)
            {
                try
                {
                    // If the cast throws, the exception is swallowed and buildingFe stays null.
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
            public OptimizationWallEndpoints()
            {

            }

            //Parameter
            public int MaxDist
            {
                // Read as MaxDist in DoOptimize and as maxDist / 10d in getPolyMinDist.
                get { return maxDist; }
                set { maxDist = value; }
            }
            public int MaxPointDist
            {
                get { return maxPointDist; }
                set { maxPointDist = value; }
            }
            public Boolean WallLengthChange
            {
                get { return wallLengthChange; }
                set { wallLengthChange = value; }
            }




            //hat die andere Wand eine Endpunkt am Endpunkt
            private Boolean hasNearPoint(Floor floor, Wall w, Boolean firstPoint)
            {
                // Tests w's other end (end 2 when firstPoint is true, else end 1), first against
                // other walls' endpoints and lines, then against the slab outline. It returns true
                // at the first hit within maxPointDist / 10. An exception returns false, which
                // lets DoOptimize shift the wall.
                try
                {
                    PointF p1 = new PointF();
                    PointF p2 = new PointF();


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


                            // The endpoint tests run before the equal-distance check, so a nearby
                            // wall end is found even on a wall that check would skip.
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

                            // If both ends of w are equally far from this wall's line (within
                            // 0.01), as for a wall running parallel to it, this wall is skipped.
                            // The remaining walls and slab edges are still examined.
                            if (Math.Abs(dist - dist2) < 0.01)
                                continue;

                            if (dummy)
                                if (dist < maxPointDist / 10d)
                                    return true;

                        }
                    }


                    // The slab outline edges get the same tests, with the last corner joined back
                    // to the first.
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

                        if (Math.Abs(dist - dist2) < 0.01)
                            continue;


                        if (dummy)
                            if (dist < maxPointDist / 10d)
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
            /// Scans each edge of poly, joining the last corner to the first, and keeps the closest
            /// match for one end of w. Edges that isBevelPoly accepts are skipped, and for a wall
            /// that isBevelWall accepts every edge is skipped, so such a wall never matches. The
            /// outputs are set before the try, so with no match or an exception the caller gets
            /// dist double.MaxValue, corner indices 0 and cutPoint (0,0).
            /// </summary>
            private void getPolyMinDist(Polygon poly, Wall w, out int pp1, out int pp2, out Boolean firstWallPoint, out double dist, out System.Drawing.PointF cutPoint)
            {

                pp1 = 0;
                pp2 = 0;


                firstWallPoint = false;
                dist = double.MaxValue;
                cutPoint = new PointF(0, 0);

                try
                {

                    for (int i = 0; i < poly.Count; i++)
                    {
                        PointF pt1 = poly[i];
                        PointF pt2;
                        int i1 = i;
                        int i2 = -1;
                        if (i == poly.Count - 1)
                        {
                            pt2 = poly[0];
                            // The closing edge ends at corner 0, so pp2 is 0 for it.
                            i2 = 0;
                        }
                        else
                        {
                            pt2 = poly[i + 1];
                            i2 = i + 1;
                        }



                        //Schrägwände nur mit Schrägwänden optimieren
                        if (isBevelPoly(pt1, pt2) || isBevelWall(w))
                            continue;


                        double dist1 = 0;
                        double dist2 = 0;
                        double lineDist1 = 0, lineDist2 = 0;
                        Boolean isPointInLine1 = false;
                        Boolean isPointInLine2 = false;
                        PointF polyPoint1 = new PointF();
                        PointF polyPoint2 = new PointF();


                        // The point each call writes becomes cutPoint if that end is chosen.
                        dist1 = distance(pt1, pt2, new PointF((float)w.X1, (float)w.Y1), ref isPointInLine1, ref polyPoint1, ref lineDist1);
                        dist2 = distance(pt1, pt2, new PointF((float)w.X2, (float)w.Y2), ref isPointInLine2, ref polyPoint2, ref lineDist2);

                        //Punkt liegt auf Linie
                        if (isPointInLine1)
                        {
                            //Punkt1 kleiner max dist
                            if (dist1 < (maxDist / 10d) && dist2 >= maxDist / 10d)
                            {
                                // End 1 is taken only if end 2 is at or beyond the threshold, so a
                                // wall with both ends close to one edge is not moved onto it. With
                                // maxDist 250 (threshold 25), distances 10 and 40 pick end 1,
                                // while 10 and 12 pick nothing; a distance of 0 is never taken.
                                if (dist1 < dist)
                                    if (dist1 > 0)
                                    {
                                        dist = dist1;
                                        pp1 = i1;
                                        pp2 = i2;
                                        firstWallPoint = true;
                                        cutPoint = polyPoint1;
                                    }

                            }
                            else
                            {
                                // End 2 by the mirrored rule, when end 1 is at or beyond the
                                // threshold.
                                if (dist2 < (maxDist / 10d) && dist1 >= maxDist / 10d)
                                {
                                    if (dist2 < dist)
                                        if (dist2 > 0)
                                        {
                                            dist = dist2;
                                            pp1 = i1;
                                            pp2 = i2;
                                            firstWallPoint = false;
                                            cutPoint = polyPoint2;
                                        }
                                }
                            }
                        }



                    }
                }
                catch (System.Exception)
                {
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
                            //Nächsten Polygonpunkt suchen
                            int wi = floor.walls.IndexOf(w);
                            int pp1, pp2;
                            Boolean firstWallPoint;
                            double wallMoveDist;
                            PointF cutPoint;





                            // Only the slab outline is searched here, not the openings.
                            getPolyMinDist(floor.slab.edgePolygon, w, out pp1, out pp2, out firstWallPoint, out wallMoveDist, out cutPoint);

                            // If no edge qualified, wallMoveDist is still double.MaxValue and the
                            // wall is left as it is.
                            if (wallMoveDist < MaxDist)
                            {
                                if (firstWallPoint)
                                {
                                    //Erster Punkt
                                    if (WallLengthChange)
                                    {
                                        // The message takes the old end before it is overwritten
                                        // with cutPoint.
                                        messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint));
                                        w.X1 = cutPoint.X;
                                        w.Y1 = cutPoint.Y;
                                    }
                                    else
                                    {
                                        // Given the chosen end, hasNearPoint tests the opposite
                                        // one.
                                        if (!hasNearPoint(floor, w, firstWallPoint))
                                        {
                                            // The offset that moves end 1 onto cutPoint is added
                                            // to both ends, keeping length and direction. For
                                            // example, end 1 at (10, 5) and cutPoint (10, 0) give
                                            // dx 0 and dy -5, so both ends move down by 5.
                                            float dx = cutPoint.X - (float)w.X1;
                                            float dy = cutPoint.Y - (float)w.Y1;
                                            // Both messages are built from the old coordinates
                                            // plus the offset, before the wall itself changes.
                                            messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, w.NameText, new PointF((float)w.X1, (float)w.Y1), new PointF((float)w.X1 + dx, (float)w.Y1 + dy)));
                                            messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, w.NameText, new PointF((float)w.X2, (float)w.Y2), new PointF((float)w.X2 + dx, (float)w.Y2 + dy)));
                                            w.X1 += dx;
                                            w.Y1 += dy;
                                            w.X2 += dx;
                                            w.Y2 += dy;

                                        }
                                    }

                                }
                                else
                                {
                                    //Zweiter Punkt
                                    if (WallLengthChange)
                                    {
                                        messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint));
                                        w.X2 = cutPoint.X;
                                        w.Y2 = cutPoint.Y;
                                    }
                                    else
                                    {
                                        if (!hasNearPoint(floor, w, firstWallPoint))
                                        {
                                            // Same shift, with the offset taken from end 2 to
                                            // cutPoint.
                                            float dx = cutPoint.X - (float)w.X2;
                                            float dy = cutPoint.Y - (float)w.Y2;
                                            messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, w.NameText, new PointF((float)w.X1, (float)w.Y1), new PointF((float)w.X1 + dx, (float)w.Y1 + dy)));
                                            messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Wall, fi, w.NameText, new PointF((float)w.X2, (float)w.Y2), new PointF((float)w.X2 + dx, (float)w.Y2 + dy)));
                                            w.X1 += dx;
                                            w.Y1 += dy;
                                            w.X2 += dx;
                                            w.Y2 += dy;

                                        }
                                    }


                                }

                                // Runs for every matched wall, including when the shift was
                                // skipped.
                                w.calcLine();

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



            public override Boolean HasSettings
            {
                get { return true; }
            }
            protected override Boolean ShowSettings()
            {
                try
                {
                    // The form is given this instance; only closing it with OK returns true, and
                    // an exception counts as a cancel.
                    DIN4149fe_WallEndpointOptionsForm frm = new DIN4149fe_WallEndpointOptionsForm(this);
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
            /// Copies the three values from the settings object; if the cast fails, the current
            /// fields are kept.
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
                    maxDist = ((WallEndpointsSettings)settings).maxDist;
                    maxPointDist = ((WallEndpointsSettings)settings).maxPointDist;
                    wallLengthChange = ((WallEndpointsSettings)settings).wallLengthChange;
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
                    ((WallEndpointsSettings)settings).maxDist = maxDist;
                    ((WallEndpointsSettings)settings).maxPointDist = maxPointDist;
                    ((WallEndpointsSettings)settings).wallLengthChange = wallLengthChange;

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
                return new WallEndpointsSettings();
            }
            /// <summary>
            /// Passed along with the settings object to SaveSettingsFile.
            /// </summary>
            protected override Type getSettingsType()
            {
                return typeof(WallEndpointsSettings);
            }

            protected override string iniFile
            {
                // Name of the XML file that holds these settings.
                get { return "DIN4149_100_3D_wallEndpoints.xml"; }
            }

            /// <summary>
            /// Shows the help form modally; errors are ignored.
            /// </summary>
            public override void ShowHelp()
            {
                try
                {
                    OptimizationWallEndpointsHelpForm frm = new OptimizationWallEndpointsHelpForm();
                    frm.ShowDialog();
                }
                catch (System.Exception)
                {
                }
            }
        }

    }
}
