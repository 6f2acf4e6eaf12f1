/*
 * Moves supports that sit close to a slab-outline or opening edge accepted by isBevelPoly onto a
 * corner of that edge, adding a new corner when none is near enough. DoOptimize walks every floor.
 * Walls whose kind is enabled by BevelWall or NormalWall go to processPoly, first for the slab
 * outline and then for each opening. Every support then goes to processPoint for the same
 * polygons. Each change is logged in messageList as it happens, and the thresholds are the fields
 * filled by ApplySettings and written back by SaveSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {
        //Optimierung von Winkelwänden
        public partial class OptimizationBevelWalls : SystemOptimizationBase
        {
            /// <summary>
            /// Visits each edge of poly in ring order, joining the last corner back to the first.
            /// An edge is used only if three things hold: the distance overload flags the support
            /// as lying within it, the returned distance is below maxDist / 10, and isBevelPoly
            /// accepts the edge. The support then goes to the nearer corner (pt2 on a tie) if that
            /// corner is closer than maxPointDist / 10. Otherwise it goes to polyPoint, which is
            /// also inserted as a corner. Any exception ends the scan quietly, and edits made so
            /// far are kept.
            /// </summary>
            private void processPoint(Support sup, Polygon poly, int floor, int opening, OptimizeComponent component)
            {
                try
                {
                    // Captured once, so later edges are still measured from the support's starting
                    // position even after sup.X and sup.Y have been moved.
                    PointF p = new PointF((float)sup.X, (float)sup.Y);
                    for (int i = 0; i < poly.Count; i++)
                    {
                        PointF pt1 = poly[i];
                        PointF pt2;
                        if (i == poly.Count - 1)
                            pt2 = poly[0];
                        else
                            pt2 = poly[i + 1];

                        double dist = 0;
                        double lineDist = 0;
                        Boolean pointInLine = false;
                        PointF polyPoint = new PointF();
                        dist = distance(pt1, pt2, p, ref pointInLine, ref polyPoint, ref lineDist);
                        if (pointInLine)
                            if (dist <  (maxDist / 10d))
                                if (isBevelPoly(pt1, pt2))
                                {

                                    double distP1 = distance(p, pt1);
                                    double distP2 = distance(p, pt2);

                                    // Example with maxPointDist 200, which gives a threshold of
                                    // 20: distances of 5 to pt1 and 30 to pt2 snap the support
                                    // onto pt1, while 25 and 30 insert polyPoint and move the
                                    // support there.
                                    if (distP1 < distP2)
                                    {
                                        // The else below pairs with the inner if, so insertion
                                        // happens only for a corner distance of at least
                                        // maxPointDist / 10; a distance of exactly 0 matches
                                        // neither branch and the support stays put.
                                        if (distP1 > 0)
                                            if (distP1 < maxPointDist / 10d)
                                            {
                                                // Built before the move so it carries the old
                                                // position p and the corner it moves to.
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Support, floor, sup.NameText, p, pt1));
                                                sup.X = pt1.X;
                                                sup.Y = pt1.Y;
                                            }
                                            else
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.Add, component, floor, opening, polyPoint, polyPoint));
                                                // Inserting after corner i puts the new corner
                                                // between pt1 and pt2, so the ring order is kept.
                                                // The loop rereads poly.Count; the edge that
                                                // starts at the inserted corner is skipped.
                                                poly.Insert(i + 1, polyPoint);
                                                i++;
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Support, floor, sup.NameText, p, polyPoint));
                                                sup.X = polyPoint.X;
                                                sup.Y = polyPoint.Y;

                                            }
                                    }
                                    else
                                    {
                                        // Same rule for pt2, which is also chosen when both corner
                                        // distances are equal.
                                        if (distP2 > 0)
                                            if (distP2 < maxPointDist / 10d)
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Support, floor, sup.NameText, p, pt2));
                                                sup.X = pt2.X;
                                                sup.Y = pt2.Y;
                                            }
                                            else
                                            {
                                                messageList.Add(new OptimizeMessage(OptimizeType.Add, component, floor, opening, polyPoint, polyPoint));
                                                poly.Insert(i + 1, polyPoint);
                                                i++;
                                                messageList.Add(new OptimizeMessage(OptimizeType.Change, OptimizeComponent.Support, floor, sup.NameText, p, polyPoint));
                                                sup.X = polyPoint.X;
                                                sup.Y = polyPoint.Y;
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
                        // The floor's list position serves as the floor number in every message
                        // for it.
                        int fi = buildingFe.floors.IndexOf(floor);
                        //Wände optimieren
                        foreach (Wall w in floor.walls)
                        {
                            int wi = floor.walls.IndexOf(w);

                            // Only walls whose kind matches an enabled flag are handled; the
                            // supports further down are processed whatever these flags say.
                            if ((isBevelWall(w) && BevelWall) || (!isBevelWall(w) && NormalWall))
                            {
                                processPoly(w, floor.slab.edgePolygon, fi,0, OptimizeComponent.Slab);
                            }
                        }

                        //Alle Öffnungen durchgehen
                        foreach (Wall w in floor.walls)
                        {
                            foreach (Polygon op in floor.slab.openings)
                            {
                                if ((isBevelWall(w) && BevelWall) || (!isBevelWall(w) && NormalWall))
                                {
                                        // The opening's list position is its number in the
                                        // messages; if the same polygon is listed twice, IndexOf
                                        // yields the first position.
                                        processPoly(w, op, fi, floor.slab.openings.IndexOf(op), OptimizeComponent.Opening);
                                }
                            }
                        }




                        //Stützen
                        foreach (Support sup in floor.supports)
                        {
                            // Supports come after all walls of the floor, and a corner inserted
                            // for one support is present when later supports are checked.
                            processPoint(sup, floor.slab.edgePolygon, fi, 0, OptimizeComponent.Slab);
                        }


                        //Stützen: Alle Öffnungen durchgehen
                        foreach (Support sup in floor.supports)
                        {
                            foreach (Polygon op in floor.slab.openings)
                            {
                                processPoint(sup, op, fi, floor.slab.openings.IndexOf(op), OptimizeComponent.Opening);
                            }
                        }








                    }
                    // Reached only when every floor finished without an exception.
                    return true;

                }
                catch (System.Exception)
                {
                    // Changes and messages made before the exception stay in place.
                    return false;
                }
            }



            /// <summary>
            /// Copies the five values from the settings object into the working fields; if the cast
            /// fails, the fields keep their current values.
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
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
            /// The fields go into the settings object before SaveSettingsFile writes it, so the
            /// file holds the current values; failures are not reported.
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

                    BaseOptimizeSettings.SaveSettingsFile(settings, getSettingsType(), iniFilename);
                }
                catch (System.Exception)
                {
                }
            }

            /// <summary>
            /// Creates a fresh settings object of the type that ApplySettings and SaveSettings cast
            /// to.
            /// </summary>
            protected override BaseOptimizeSettings getSettings()
            {
                return new BevelWallsSettings();
            }
            /// <summary>
            /// Passed along with the settings object to SaveSettingsFile and matches the type
            /// getSettings creates.
            /// </summary>
            protected override Type getSettingsType()
            {
                return typeof(BevelWallsSettings);
            }

            /// <summary>
            /// Name of the XML file that holds these settings.
            /// </summary>
            protected override string iniFile
            {
                get { return "DIN4149_100_3D_bevelWalls.xml"; }
            }

            /// <summary>
            /// Shows the help form modally; errors while opening it are ignored.
            /// </summary>
            public override void ShowHelp()
            {
                try
                {
                    OptimizationBevelWallsHelpForm frm = new OptimizationBevelWallsHelpForm();
                    frm.ShowDialog();
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
