/*
 * Moves the ends of walls that isBevelWall accepts onto nearby edges of each floor's slab outline
 * and slab openings, and holds the settings classes and global options of the 3D finite-element
 * routines. DoOptimize walks every wall of every floor and asks getPolyMinDist for the closest
 * edge that exactly one wall end lies near. It asks hasNearPoint whether that end is already close
 * to another wall. If not, and wallLengthChange is set, it moves the end to the cut point, inserts
 * that point into the polygon and logs an OptimizeMessage. The limits maxDist and maxPointDist
 * hold ten times the distance they stand for, so 250 means 25.0. ApplySettings and SaveSettings
 * copy them between the fields and a WallEndpointsSettings object.
 */
using System;
using DIN4149_basics;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {

        /// <summary>
        /// Die abgeschrägten Wandenden sollen näher an Polygonpunkte verschoben werden.
        /// </summary>
        public partial class OptimizationBevelWallEndpoints : SystemOptimizationBase
        {
            /// <summary>
            /// Erzeugt eine neue Instanz der Optimierungsroutine
            /// </summary>
            /// <param name="building">Der neuen Instanz wird als Gebäude dieses Gebäude zugewiesen.</param> 
            public OptimizationBevelWallEndpoints(Building building)
                : base(building)
            {
                // If building is not a BuildingDINfe, the cast throws and the empty catch swallows
                // it. buildingFe then stays null, and DoOptimize fails on its first access inside
                // its own try and returns false.
                try
                {
                    buildingFe = (BuildingDINfe)building;
                }
                catch (Exception ex)
                {
                }

            }


            /// <summary>
            /// Erzeugt eine neue Instanz der Optimierungsroutine
            /// </summary>
            public OptimizationBevelWallEndpoints()
            {
            }

            /// <summary>
            /// Name der Optimierungsroutine
            /// </summary>
            public override string Name
            {
                get { return Properties.Text_DIN4149_fe.OptBevelWallEndpoints_Name; }
            }

            /// <summary>
            /// Beschreibung der Optimierungsroutine
            /// </summary>
            public override string Description
            {
                get { return Properties.Text_DIN4149_fe.OptBevelWallEndpoints_Description; }
            }


            #region Eigenschaften

            /// <summary>
            /// Only the constructor that takes a building sets this field; the parameterless
            /// constructor leaves it null.
            /// </summary>
            private BuildingDINfe buildingFe;
            /// <summary>
            /// Limit for getPolyMinDist, held as ten times the distance it stands for: comparisons
            /// use maxDist / 10.0, so the default 250 lets a wall end count as near an edge up to
            /// 25.0. Matches the WallEndpointsSettings default.
            /// </summary>
            int maxDist = 25 * 10;
            /// <summary>
            /// Limit used by hasNearPoint, also divided by 10.0 when compared. The default 200
            /// means another wall end, or another wall line, within 20.0 counts as near. 205 would
            /// give 20.5, because the division keeps fractions.
            /// </summary>
            int maxPointDist = 20 * 10;
            /// <summary>
            /// While false, DoOptimize still searches every polygon and calls calcLine, but it
            /// never moves an end, inserts a vertex or writes a message.
            /// </summary>
            bool wallLengthChange = false;

            /// <summary>
            /// Written by the settings dialog and read back by SaveSettings. The setter stores any
            /// value with no range check; a value of 0 or below leaves getPolyMinDist with no
            /// candidate.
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
            /// Same storage rule as MaxDist: any int is kept, and it takes effect as value / 10.0
            /// inside hasNearPoint.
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
            /// Gate for every change DoOptimize makes; the searches run either way.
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
            #endregion


            /// <summary>
            /// Returns true when the chosen end of w is already close to another wall on the floor;
            /// the end is X1/Y1 when firstPoint is set, otherwise X2/Y2. Close means within
            /// maxPointDist / 10 of either endpoint of another wall, or near that wall's line with
            /// the foot flag set. DoOptimize calls it just before a move and leaves the end in
            /// place on true.
            /// </summary>
            private bool hasNearPoint(Floor floor, Wall w, bool firstPoint)
            {

                try
                {
                    PointF testPoint = new PointF();
                    PointF cmpPoint = new PointF();
                    // cmpPoint is the opposite end of w. It is not tested for nearness itself; it
                    // only supplies the second distance for the comparison with w2 below.
                    if (!firstPoint)
                    {
                        testPoint.X = (float)(w.X2);
                        testPoint.Y = (float)(w.Y2);
                        cmpPoint.X = (float)(w.X1);
                        cmpPoint.Y = (float)(w.Y1);
                    }
                    else
                    {
                        testPoint.X = (float)(w.X1);
                        testPoint.Y = (float)(w.Y1);
                        cmpPoint.X = (float)(w.X2);
                        cmpPoint.Y = (float)(w.Y2);
                    }
                    // The first wall that passes any test ends the search with true. The order of
                    // floor.walls only decides which test fires first, not the result.
                    foreach (Wall w2 in floor.walls)
                    {
                        if (w != w2)
                        {
                            PointF w2p1 = new PointF((float)w2.X1, (float)w2.Y1);
                            PointF w2p2 = new PointF((float)w2.X2, (float)w2.Y2);

                            // Endpoint test, checked before the line test. With the default 200
                            // the limit is 20.0, so an end 12.5 from another wall's start returns
                            // true at once.
                            if (distance(testPoint, w2p1) < maxPointDist / 10.0) return true;
                            if (distance(testPoint, w2p2) < maxPointDist / 10.0) return true;
                            bool foot = false;
                            PointF ptCut = new PointF();
                            double t = 0;
                            double dist = 0;
                            bool foot2 = false;
                            PointF ptCut2 = new PointF();
                            double t2 = 0;
                            double dist2 = 0;

                            // Both ends of w are measured against w2's line with the same distance
                            // overload. This yields the foot flag for the tested end and the
                            // second distance needed for the skip check.
                            dist = distance(w2p1, w2p2, testPoint, ref foot, ref ptCut, ref t);
                            dist2 = distance(w2p1, w2p2, cmpPoint, ref foot2, ref ptCut2, ref t2);
                            // If both ends of w are equally far from w2 (within 0.01), w2 is
                            // skipped and the search goes on with the next wall.
                            if (Math.Abs(dist - dist2) < 0.01) continue;
                            // An end counts as near w2's line only when distance set the foot
                            // flag; without it, only the endpoint tests above can report w2.
                            // Example with limit 20.0: dist = 5.0 and dist2 = 5.0 hits the
                            // continue above even though 5.0 < 20.0. dist = 5.0 with dist2 = 30.0
                            // and the foot flag set returns true.
                            if (foot && dist < maxPointDist / 10.0) return true;
                        }
                    }
                    // alle Wände durch?
                    return false;
                }
                catch (Exception ex)
                {
                    // A failure counts as no near point, so DoOptimize will still move the end.
                    return false;
                }

            }

            /// <summary>
            /// Scans every edge of poly, including the closing edge from the last vertex back to
            /// vertex 0. It returns through the ref parameters the closest edge that one end of w
            /// can be moved onto: the vertex indices pp1 and pp2, which end (firstWallPoint), the
            /// distance and the cut point. Edges count only when isBevelWall(w) and isBevelPoly(p1,
            /// p2) both hold. If nothing qualifies, dist stays double.MaxValue and the other
            /// outputs keep the values the caller passed in.
            /// </summary>
            private void getPolyMinDist(Polygon poly, Wall w, ref int pp1,
                ref int pp2, ref bool firstWallPoint, ref double dist, ref PointF cutPoint)
            {
                try
                {
                    // double.MaxValue marks that nothing was found; DoOptimize's dist < maxDist
                    // test relies on it. An exception partway through leaves either this marker or
                    // the best edge found so far.
                    dist = double.MaxValue;
                    for (int i = 0; i < poly.Count; i++)
                    {
                        PointF p1 = poly[i];
                        PointF p2;
                        int ip1 = i;
                        int ip2 = -1;
                        // Wrap-around edge. For a 4-vertex polygon, i = 3 pairs vertex 3 with
                        // vertex 0, so pp2 = 0 and DoOptimize later inserts the cut point at index
                        // 0.
                        if (i == poly.Count - 1)
                        {
                            p2 = poly[0];
                            ip2 = 0;
                        }
                        else
                        {
                            p2 = poly[i + 1];
                            ip2 = i + 1;
                        }
                        // isBevelWall(w) does not change inside the loop, so a wall it rejects
                        // gets no candidate from any edge and is never moved.
                        if (isBevelWall(w) && isBevelPoly(p1, p2))
                        {
                            // Distanz bestimmen und prüfen, ob senkrechter FUßpunkt innerhalb
                            double dist1 = 0;
                            double dist2 = 0;
                            double tc1 = 0;
                            double tc2 = 0;
                            bool foot1 = false;
                            bool foot2 = false;
                            PointF ptCut1 = new PointF();
                            PointF ptCut2 = new PointF();

                            // Both ends of w are measured against the same edge. distance also
                            // returns whether each end has a foot on it (foot1, foot2) and where
                            // that point lies (ptCut1, ptCut2).
                            dist1 = distance(p1, p2, new PointF((float)w.X1, (float)w.Y1), ref foot1, ref ptCut1, ref tc1);
                            dist2 = distance(p1, p2, new PointF((float)w.X2, (float)w.Y2), ref foot2, ref ptCut2, ref tc2);
                            // An edge qualifies only when exactly one end is within maxDist / 10.
                            // A distance of exactly 0, an end lying on the edge already, is not
                            // taken. Example with limit 25.0: dist1 = 8, dist2 = 40 and foot1 set
                            // gives a candidate for the first end; dist1 = 8 and dist2 = 12 gives
                            // none for either end.
                            if (foot1 && dist1 > 0 && dist1 < maxDist / 10.0)
                            {
                                // A new candidate replaces the stored one only when strictly
                                // closer, so on equal distances the edge met first in polygon
                                // order wins.
                                if (dist1 < maxDist / 10.0 && dist2 >= maxDist / 10.0 && dist1 < dist && dist1 > 0)
                                {
                                    dist = dist1;
                                    pp1 = ip1;
                                    pp2 = ip2;
                                    firstWallPoint = true;
                                    cutPoint = ptCut1;
                                }
                            }
                            else if (foot2 && dist2 > 0 && dist2 < maxDist / 10.0)
                            {
                                // Mirror case for the second end. It is reached only when the
                                // first-end condition above fails, and it likewise needs the first
                                // end to be at or beyond the limit.
                                if (dist2 < maxDist / 10.0 && dist2 < maxDist / 10.0 &&
                                    dist1 >= maxDist / 10.0 && dist2 < dist && dist2 > 0)
                                {
                                    dist = dist2;
                                    pp1 = ip1;
                                    pp2 = ip2;
                                    firstWallPoint = false;
                                    cutPoint = ptCut2;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }

            }


            /// <summary>
            /// Aufruf der Optimierungsroutine.
            /// Übergabe der Einstellungen über die entsprechenden Eigenschaften
            /// </summary>
            /// <returns>true, wenn die Optimierung durchgeführt werden konnte</returns>
            public override bool DoOptimize()
            {
                // There is no rollback. If an exception occurs midway, walls and polygons already
                // changed stay changed while the method returns false.
                try
                {
                    
                    foreach (Floor m in buildingFe.floors)
                    {
                        // IndexOf gives the storey number written into each message. If the same
                        // floor object appeared twice, both would get the first index.
                        int iStorey = buildingFe.floors.IndexOf(m);
                        foreach (Wall w in m.walls)
                        {
                            // These record whether pass 1 moved the first or the second end. Only
                            // the opening passes read them, so an end placed on the outline in
                            // pass 1 is never moved onto an opening. Pass 2 does not set them.
                            bool changeFirst = false;
                            bool changeSecond = false;

                            // Segment #0 Polygon #0
                            int pp1 = -1;
                            int pp2 = -1;
                            bool firstWallPoint = false;
                            double dist = 0;
                            PointF cutPoint = new PointF();

                            // Pass 1 searches the slab outline.
                            getPolyMinDist(m.slab.edgePolygon, w, ref pp1, ref pp2, ref firstWallPoint,
                            ref dist, ref cutPoint);

                            // getPolyMinDist returns either double.MaxValue or a value below
                            // maxDist / 10. For a positive maxDist, this test therefore only asks
                            // whether a candidate edge was found.
                            if (dist < maxDist)			// es kann zugeordnet werden
                            {
                                if (firstWallPoint)
                                {
                                    if (wallLengthChange)
                                    {

                                        // The end stays put when hasNearPoint finds another wall
                                        // end, or another wall line, within maxPointDist / 10 of
                                        // it.
                                        if (!hasNearPoint(m, w, true))
                                        {
                                            // The message holds the storey, the wall name, the old
                                            // end and the new point. It is built before the
                                            // coordinates change, so the old position is still
                                            // available.
                                            messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                iStorey, w.NameText,
                                                new PointF((float)w.X1, (float)w.Y1),
                                                cutPoint));
                                            // The end takes the float coordinates of cutPoint;
                                            // only this end changes, and the opposite end stays
                                            // where it was.
                                            w.X1 = cutPoint.X;
                                            w.Y1 = cutPoint.Y;
                                            // Inserting at pp2 places the cut point between
                                            // vertices pp1 and pp2. On edge 2→3 it becomes the new
                                            // vertex 3 and the old vertex 3 moves to index 4.
                                            // Later searches for this and following walls see the
                                            // grown polygon.
                                            m.slab.edgePolygon.Insert(pp2, cutPoint);
                                            changeFirst = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (wallLengthChange)
                                    {
                                        if (!hasNearPoint(m, w, false))
                                        {
                                            messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                iStorey, w.NameText,
                                                new PointF((float)w.X2, (float)w.Y2),
                                                cutPoint));
                                            w.X2 = cutPoint.X;
                                            w.Y2 = cutPoint.Y;
                                            m.slab.edgePolygon.Insert(pp2, cutPoint);
                                            changeSecond = true;
                                        }
                                    }
                                }
                                // Runs whenever a candidate was found, even if wallLengthChange or
                                // hasNearPoint stopped the move.
                                w.calcLine();
                            }

                            // jedes angeschlossene Polygone Segment durchlaufen
                            // in Schleife muss hinterher noch auf weitere Knoten eingezogen werden
                            pp1 = -1;
                            // Pass 2 clears the outputs and searches the outline again against the
                            // updated wall and polygon. The other end, or the same end against
                            // another edge, may qualify now. A move made here is not recorded in
                            // changeFirst or changeSecond.
                            pp2 = -1;
                            firstWallPoint = false;
                            dist = 0;
                            cutPoint = new PointF();

                            getPolyMinDist(m.slab.edgePolygon, w, ref pp1, ref pp2, ref firstWallPoint,
                                ref dist, ref cutPoint);

                            if (dist < maxDist)	// es kann zugeordnet werden
                            {
                                if (firstWallPoint)
                                {
                                    if (wallLengthChange)
                                    {
                                        if (!hasNearPoint(m, w, true))
                                        {
                                            messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                iStorey, w.NameText,
                                                new PointF((float)w.X1, (float)w.Y1),
                                                cutPoint));
                                            w.X1 = cutPoint.X;
                                            w.Y1 = cutPoint.Y;
                                            m.slab.edgePolygon.Insert(pp2, cutPoint);
                                        }
                                    }
                                }
                                else
                                {
                                    if (wallLengthChange)
                                    {
                                        if (!hasNearPoint(m, w, false))
                                        {
                                            messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                iStorey, w.NameText,
                                                new PointF((float)w.X2, (float)w.Y2),
                                                cutPoint));
                                            w.X2 = cutPoint.X;
                                            w.Y2 = cutPoint.Y;
                                            m.slab.edgePolygon.Insert(pp2, cutPoint);
                                        }
                                    }
                                }
                                w.calcLine();
                            }
                            // all openings
                            // 1st wallpoint: polygon=true; 2nd wallpoint: polygon=false
                            for (int iPoly = 0; iPoly < m.slab.openings.Count; iPoly++)
                            {
                                // Each slab opening gets the same search and move. A move is
                                // blocked only for an end that pass 1 moved. An end moved in pass
                                // 2, or by an earlier opening in this loop, can be moved again by
                                // a later opening.
                                pp1 = -1;
                                pp2 = -1;
                                firstWallPoint = false;
                                dist = 0;
                                cutPoint = new PointF();

                                getPolyMinDist(m.slab.openings[iPoly], w, ref pp1, ref pp2, ref firstWallPoint,
                                    ref dist, ref cutPoint);

                                if (dist < maxDist)	// es kann zugeordnet werden
                                {
                                    if (firstWallPoint)
                                    {
                                        if (wallLengthChange)
                                        {
                                            if ((!changeFirst) && !hasNearPoint(m, w, true))
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                    iStorey, w.NameText,
                                                    new PointF((float)w.X1, (float)w.Y1),
                                                    cutPoint));
                                                w.X1 = cutPoint.X;
                                                w.Y1 = cutPoint.Y;
                                                // Here the cut point goes into the opening's own
                                                // polygon, at index pp2 of that polygon, not into
                                                // the outline.
                                                m.slab.openings[iPoly].Insert(pp2, cutPoint);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (wallLengthChange)
                                        {
                                            if ((!changeSecond) && (!hasNearPoint(m, w, false)))
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                    iStorey, w.NameText,
                                                    new PointF((float)w.X2, (float)w.Y2),
                                                    cutPoint));
                                                w.X2 = cutPoint.X;
                                                w.Y2 = cutPoint.Y;
                                                m.slab.openings[iPoly].Insert(pp2, cutPoint);
                                            }
                                        }
                                    }
                                    // Like the outline passes, the line is recalculated whenever
                                    // this opening gave a candidate, moved or not.
                                    w.calcLine();
                                }
                            }
                            // all openings
                            // 1st wallpoint: polygon=true; 2nd wallpoint: polygon=false
                            for (int iPoly = 0; iPoly < m.slab.openings.Count; iPoly++)
                            {
                            
                                // A second sweep over all openings, with the same rules as the
                                // first. It runs on the wall position and polygons the first sweep
                                // left, so an end can move again or qualify for the first time.
                                pp1 = -1;
                                pp2 = -1;
                                firstWallPoint = false;
                                dist = 0;
                                cutPoint = new PointF();

                                getPolyMinDist(m.slab.openings[iPoly], w, ref pp1, ref pp2, ref firstWallPoint,
                                    ref dist, ref cutPoint);

                                if (dist < maxDist)	// es kann zugeordnet werden
                                {
                                    if (firstWallPoint)
                                    {
                                        if (wallLengthChange)
                                        {
                                            if ((!changeFirst) && !hasNearPoint(m, w, true))
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                    iStorey, w.NameText,
                                                    new PointF((float)w.X1, (float)w.Y1),
                                                    cutPoint));
                                                w.X1 = cutPoint.X;
                                                w.Y1 = cutPoint.Y;
                                                m.slab.openings[iPoly].Insert(pp2, cutPoint);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (wallLengthChange)
                                        {
                                            if ((!changeSecond) && (!hasNearPoint(m, w, false)))
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.deleteEntity, OptimizeComponent.wallShellEndpoint,
                                                    iStorey, w.NameText,
                                                    new PointF((float)w.X2, (float)w.Y2),
                                                    cutPoint));
                                                w.X2 = cutPoint.X;
                                                w.Y2 = cutPoint.Y;
                                                m.slab.openings[iPoly].Insert(pp2, cutPoint);
                                            }
                                        }
                                    }
                                    w.calcLine();
                                }
                            }
                        }
                    }
                    // True only means the passes ran to the end without an exception, not that any
                    // wall was moved.
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            #region Einstellungen
            /// <summary>
            /// gibt an, ob diese Optimierungsroutine Einstellungen hat
            /// </summary>
            public override bool HasSettings
            {
                get { return true; }
            }

            /// <summary>
            /// öffnet den Dialog mit den Einstellungen
            /// </summary>
            /// <returns>false, wenn im Dialog "Cancel" gedrück wurde</returns>
            protected override bool ShowSettings()
            {
                try
                {
                    // The dialog receives this instance. An OK result returns true; any other
                    // result, or an exception while creating or showing the dialog, returns false.
                    // Writing to the settings file is left to SaveSettings.
                    DIN4149fe_BevelWallEndpointOptionsForm dlg = new DIN4149fe_BevelWallEndpointOptionsForm(this);

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            /// <summary>
            /// übernimmt die Einstellungen aus dem Settings-Element in lokales Feld
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
                    // If settings is null or of another type, the cast or the first read throws.
                    // The empty catch then leaves all three fields as they were.
                    WallEndpointsSettings optsettings =
                         ((WallEndpointsSettings)settings);
                    // Values are copied unchanged, so they keep the ten-times form that DoOptimize
                    // divides by 10.
                    maxDist = optsettings.maxDist;
                    maxPointDist = optsettings.maxPointDist;
                    wallLengthChange = optsettings.wallLengthChange;

                }
                catch
                {
                }
            }
            /// <summary>
            /// schreibt die aktuelle Einstellung in die Settings-Datei
            /// schreibt die aktuellen Einstellungen in das Settings-Element 
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    // The current fields are copied into the shared settings object first, so it
                    // matches what the next ApplySettings would restore. A failed cast or write is
                    // swallowed without notice.
                    WallEndpointsSettings optsettings =
                        ((WallEndpointsSettings)settings);
                    optsettings.maxDist = maxDist;
                    optsettings.maxPointDist = maxPointDist;
                    optsettings.wallLengthChange = wallLengthChange;

                    // Writes with the type from getSettingsType, the same type getSettings
                    // creates.
                    BaseOptimizeSettings.SaveSettingsFile(settings, getSettingsType(), iniFilename);
                }
                catch (Exception ex)
                {
                }

            }

            /// <summary>
            /// liefert eine neue Instanz der Einstellungen
            /// bei jeder neuen Optimierungsroutine muss entsprechend ihrer
            /// Einstellungen ein neue Instanz von "einstellungen" 
            /// zurückgeliefert werden, z.B.
            /// return new OptimierungsroutineEinstellungen()
            /// </summary>
            protected override BaseOptimizeSettings getSettings()
            {
                // Its field defaults (250, 200, false) match this routine's own, so applying fresh
                // settings changes nothing.
                return new WallEndpointsSettings();
            }


            /// <summary>
            /// liefert den Typ der Einstellungen zurück
            /// muss für jede Optimierungsroutine entsprechend ihrem
            /// Settings-Typ geändert werden, z.B.
            /// return typeof(OptimierungsroutineEinstellungen);
            /// </summary>
            protected override Type getSettingsType()
            {
                return typeof(WallEndpointsSettings);
            }

            /// <summary>
            /// die Optimierungsroutine benötigt einen eigenen Namen für die Settings-datei
            /// </summary>
            protected override string iniFile
            {
                // A file name of its own keeps these values apart from the settings of other
                // routines.
                get { return "DIN4149_100_3D_bevelWallEndpoints.xml"; }
            }

            #endregion Einstellungen

            /// <summary>
            /// zeigt das Hilfe-Fenster der Optimierungsroutine an
            /// </summary>
            public override void ShowHelp()
            {
                try
                {
                    // Shown modally; an error while opening the help window is swallowed.
                    OptimizationBevelWallEndpointsHelpForm dlg
                        = new OptimizationBevelWallEndpointsHelpForm();
                    dlg.ShowDialog();
                }
                catch (Exception ex)
                {
                }
            }





        }

        /// <summary>
        /// Einstellungen für OptimizeMovePoints
        /// </summary>
        public class MovePointsSettings : BaseOptimizeSettings
        {
            /// <summary>
            /// Erzeugt eine neue Instant mit Einstellungen für OptimizeMovePoints
            /// </summary>
            public MovePointsSettings() { }

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeMovePoints
            /// </summary>
            /// <param name="orig">Original (wird kopiert)</param>
            public MovePointsSettings(MovePointsSettings orig)
                : base((BaseOptimizeSettings)orig)
            {
                try
                {
                    // The base constructor copies the shared part first; only netWidth is added
                    // here, and a failure leaves the default 10.
                    netWidth = orig.netWidth;
                }
                catch (Exception ex)
                {
                }


            }
            public int netWidth = 10;
        }

        /// <summary>
        /// Einstellungen für OptimizeBevelWalls
        /// </summary>
        public class BevelWallsSettings : BaseOptimizeSettings
        {

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeBevelWalls
            /// </summary>
            public BevelWallsSettings() { }

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeBevelWalls
            /// </summary>
            /// 
            /// <param name="orig">Original (wird kopiert)</param>
            public BevelWallsSettings(BevelWallsSettings orig)
                : base((BaseOptimizeSettings)orig)
            {
                try
                {
                    // Copies all five values from orig after the base part; an exception in
                    // between leaves the remaining fields at their defaults.
                    bevelWall = orig.bevelWall;
                    maxDist = orig.maxDist;
                    maxPointDist = orig.maxPointDist;
                    normalWall = orig.normalWall;
                    wallLengthChange = orig.wallLengthChange;
        }
                catch (Exception ex)
                {
                }


            }
            /// <summary>
            /// Defaults of 150 for both limits, lower than the 250 and 200 of
            /// WallEndpointsSettings.
            /// </summary>
            public int maxDist = 15 * 10;
            public int maxPointDist = 15 * 10;
            public bool bevelWall = true;
            public bool normalWall = true;
            public bool wallLengthChange = false;
        }

        /// <summary>
        /// Einstellungen für OptimizeWallEndpoints
        /// </summary>
        public class WallEndpointsSettings : BaseOptimizeSettings
        {

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeWallEndpoints
            /// </summary>
            public WallEndpointsSettings() { }

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeWallEndpoints
            /// </summary>
            /// 
            /// <param name="orig">Original (wird kopiert)</param>
            public WallEndpointsSettings(WallEndpointsSettings orig)
                : base((BaseOptimizeSettings)orig)
            {
                try
                {
                    // Copies the three values that ApplySettings later moves into
                    // OptimizationBevelWallEndpoints.
                    maxDist = orig.maxDist;
                    maxPointDist = orig.maxPointDist;
                    wallLengthChange = orig.wallLengthChange;
                }
                catch (Exception ex)
                {
                }


            }
            /// <summary>
            /// These defaults equal the field defaults of OptimizationBevelWallEndpoints, so saved
            /// and unsaved states start alike.
            /// </summary>
            public int maxDist = 25 * 10;
            public int maxPointDist = 20 * 10;
            public bool wallLengthChange = false;
        }

        /// <summary>
        /// Einstellungen für OptimizeMergeWalls
        /// </summary>
        public class MergeWallsSettings : BaseOptimizeSettings
        {

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeMergeWalls
            /// </summary>
            public MergeWallsSettings() { }

            /// <summary>
            /// Erzeugt eine neue Instantz mit Einstellungen für OptimizeMergeWalls
            /// </summary>
            /// <param name="orig">Original (wird kopiert)</param>
            public MergeWallsSettings(MergeWallsSettings orig)
                : base((BaseOptimizeSettings)orig)
            {
                try
                {
                    direction = orig.direction;
                    maxDist = orig.maxDist;
                    maxPointDist = orig.maxPointDist;
                    wallLengthChange = orig.wallLengthChange;
                }
                catch (Exception ex)
                {
                }
            }
            public int maxDist = 25 * 10;
            public int maxPointDist = 20 * 10;
            /// <summary>
            /// The direction is stored as the int value of the Direction enum; x is 0 and y is 1.
            /// </summary>
            public int direction = (int)Direction.x;
            public bool wallLengthChange = false;
        }
        /// <summary>
        /// Globale Einstellungen für 3d fe
        /// </summary>
        public class DIN4149_fe_globals : DIN4149_comp_globals
        {
            /// <summary>
            /// Erzeugt neue DIN 4149 Globale Einstellungen
            /// </summary>
            public DIN4149_fe_globals() { }

            /// <summary>
            /// Erzeugt neue DIN 4149 Globale Einstellungen
            /// </summary>
            /// <param name="globals">kopiert Daten von 'globals'</param>
            public DIN4149_fe_globals(DIN4149_fe_globals globals)
                : base(globals)
            {
                 // The base constructor copies the shared globals first; these four lines add the
                 // values that belong only to this class.
                 calcPath = globals.calcPath;
                deleteAfterCalc = globals.deleteAfterCalc;
                deleteBeforeCalc = globals.deleteBeforeCalc;
                distLimit = globals.distLimit;
             }

            #region Felder der globalen Einstellungen
            private string _calcPath = "";
            private bool _deleteBeforeCalc;
            private bool _deleteAfterCalc;
            /// <summary>
            /// The default limit is 0.01; the distLimit setter accepts any value.
            /// </summary>
            private double _distLimit = 0.01;

            /// <summary>
            /// Verzeichnis, wohin die Berechnungsdateien kopiert werden sollen.
            /// Das Verzeichnis muss existieren
            /// </summary>
            public string calcPath
            {
                get { return _calcPath; }
                set { _calcPath = value; }
            }

            /// <summary>
            /// Eigenschaft gibt an, ob der Unterordner ZALRINIX_FE_PATH 
            /// beim Rechenprogramms vor der Berechnung gelöscht werden soll
            /// </summary>
            public bool deleteBeforeCalc
            {
                get { return _deleteBeforeCalc; }
                set { _deleteBeforeCalc = value; }
            }

            /// <summary>
            /// Eigenschaft gibt an, ob der Unterordner ZALRINIX_FE_PATH 
            /// des Rechenprogramms nach der Berechnung gelöscht werden soll
            /// </summary>
            public bool deleteAfterCalc
            {
                get { return _deleteAfterCalc; }
                set { _deleteAfterCalc = value; }
            }

            /// <summary>
            /// Grenzabstand (Standardwert 0,01)
            /// </summary>
            public double distLimit
            {
                get { return _distLimit; }
                set { _distLimit = value; }
            }
            #endregion
        }
        /// <summary>
        /// Declared without a modifier inside the class, so it is private to DIN4149_fe;
        /// MergeWallsSettings keeps its value as an int.
        /// </summary>
        enum Direction { x, y };



        private delegate void MsgHandler(string msg);
    }
}
