/*
 * Tidies wall geometry on each floor of a building model and holds the settings and global options
 * these steps use. OptimizationMergeWalls moves horizontal walls along x, or vertical walls along
 * y, toward the coordinate getWallMinDist reports. It does so by stretching one end, or by
 * shifting the whole wall when that end is not already held by another wall or a slab corner.
 * OptimizationBevelWallEndpoints snaps wall ends onto nearby bevel edges of the slab outline and
 * of slab openings, and inserts each foot point into that polygon as a new vertex. Both record an
 * OptimizeMessage for every moved end and call calcLine once a target was found. ApplySettings
 * copies a settings object into the optimizer's fields, and SaveSettings copies the fields back
 * and writes them out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DIN_EN_1998_NA_DE;
using DIN_EN_1998_NA_DE_DIN_1996;
using EasyFEM;
using System.IO;
using System.Xml.Serialization;
using UFF;
using tools;
using tools.Calculation;
using EasyFEMCalc;
namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {
        public partial class OptimizationMergeWalls : SystemOptimizationBase
        {
            /// <summary>
            /// Tells DoOptimize whether the chosen end of w (the first end when firstPoint is true,
            /// else the second) is already held by another wall or by the slab outline of the same
            /// floor, using the rules in the comment further down. A result of true stops the
            /// whole-wall shift. Other walls are tested first, then each outline edge, and the
            /// first hit returns.
            /// </summary>
            private Boolean hasNearPoint (Floor floor, Wall w, Boolean firstPoint) {
                try
                {
                    PointF p1 = new PointF();
                    PointF p2 = new PointF();
                    // p1 is the end under test; p2, the opposite end, only feeds the parallel
                    // check that compares both ends' lengths to the same line.
                    if(firstPoint){
                        p1.X = (float)w.X1;
                        p1.Y = (float)w.Y1;
                        
                        p2.X = (float)w.X2;
                        p2.Y = (float)w.Y2;
                    }
                    else
                    {
                        p1.X = (float)w.X2;
                        p1.Y = (float)w.Y2;
                        
                        p2.X = (float)w.X1;
                        p2.Y = (float)w.Y1;
                    }
                    
                    
                    
                    foreach(Wall w2 in floor.walls){
                        // Skips w itself, which is also in floor.walls.
                        if(w!=w2)
                        {
                            PointF pw2_1 = new PointF((float)w2.X1, (float)w2.Y1);
	                        PointF pw2_2 = new PointF((float)w2.X2, (float)w2.Y2);
                            // The end-to-end checks run before the parallel test, so a shared
                            // corner is found even when the two walls run side by side.
                            if(distance(p1, pw2_1) < this.maxPointDist/10)
                            {
                                return true;
                            }
                            if(distance(p1, pw2_2) < this.maxPointDist/10)
                            {
                                return true;
                            }
                            
                            Boolean orthoW21W22P = false;
					        PointF footW21W22P = new PointF();
					        double segmentW21W22P = 0;
					        double lenW21W22P = 0;
                        
                            Boolean orthoW21W22P2 = false;
					        PointF footW21W22P2 = new PointF();
					        double segmentW21W22P2 = 0;
					        double lenW21W22P2 = 0;
                        
                            // distance fills the ortho flag and foot point for each end; only the
                            // returned lengths and the flag for the tested end are read
                            // afterwards.
                            lenW21W22P = distance(pw2_1, pw2_2, p1, ref orthoW21W22P, ref footW21W22P, ref segmentW21W22P);
                        
                            lenW21W22P2 = distance(pw2_1, pw2_2, p2, ref orthoW21W22P2, ref footW21W22P2, ref segmentW21W22P2);
					
                            // An end counts as blocked only when it lies within maxPointDist/10 of
                            // another wall's end, or of an orthogonal foot on another wall or on a
                            // slab edge. If both ends of this wall are about equally far from some
                            // line (difference below 0.01), the wall is taken as parallel to it
                            // and that wall is skipped. The search then goes on with the next
                            // wall.
                            if (Math.Abs(lenW21W22P - lenW21W22P2) < .01){
                                //Grenze und Mauer parallel
					            continue;
                            }
                
                            // Only the tested end's length decides here. Example with maxPointDist
                            // 200 (reach 20): if the tested end is 15 from w2's line with ortho
                            // set and the other end is 40 away, this returns true. If the other
                            // end were also about 15 away, the line would have been skipped above.
                            if((orthoW21W22P) && (lenW21W22P < (this.maxPointDist/10))){
					           return true;
                            }
                        }
                    }
                    
                    // Same tests against the slab outline: each vertex pair j1, j1+1 forms an
                    // edge, and the last vertex pairs with vertex 0, so a polygon with n vertices
                    // gives n edges.
                    Polygon pol = floor.slab.edgePolygon;
                    for (int j1 = 0; j1 < pol.Count; j1++)
                    {
                        PointF pj1 = pol[j1];
                        PointF pj2;
                        if (j1 == pol.Count - 1)
                        {
                            pj2 = pol[0];
                        }
                        else
                        {
                            pj2 = pol[j1 + 1];
                        }

                        // An outline corner within reach blocks the end just as another wall's end
                        // does.
                        if (distance(p1, pj1) < this.maxPointDist / 10)
                        {
                            return true;
                        }
                        if (distance(p1, pj2) < this.maxPointDist / 10)
                        {
                            return true;
                        }

                        Boolean ortho1 = false;
                        PointF foot1 = new PointF();
                        double segment1 = 0;
                        double len1 = 0;

                        Boolean ortho2 = false;
                        PointF foot2 = new PointF();
                        double segment2 = 0;
                        double len2 = 0;

                        len1 = distance(pj1, pj2, p1, ref ortho1, ref foot1, ref segment1);
                        len2 = distance(pj1, pj2, p2, ref ortho2, ref foot2, ref segment2);

                        // Outline edges get the same parallel skip as walls, before their ortho
                        // distance is looked at.
                        if (Math.Abs(len1 - len2) < .01)
                        {
                            //Grenze und Mauer parallel
                            continue;
                        }

                        if ((ortho1) && (len1 < (this.maxPointDist / 10)))
                        {
                            return true;
                        }
                    }
                    
                    
                    
                    // Nothing on the floor holds the tested end, so the caller may shift the wall.
                    return false;
                }
                catch(Exception)
                {
                    // Any exception also yields false, which the caller reads as not held and so
                    // still shifts the wall.
                    return false;
                }
                
            }
            /// <summary>
            /// Makes one pass over every wall of every floor. It handles only horizontal walls when
            /// Direction equals Direction.x, and only vertical walls otherwise. For each such wall,
            /// getWallMinDist supplies a distance, the end to use and a target coordinate; below
            /// MaxDist/10 the wall is stretched or shifted onto it. Returns true after a full pass,
            /// or false if an exception stops it; walls already changed keep their new coordinates.
            /// </summary>
            public override bool DoOptimize()
            {
                try
                {
                    foreach(Floor f in buildingFe.floors)
                    {
                        // IndexOf supplies the floor and wall positions stored in each
                        // OptimizeMessage. The loops only change wall coordinates, never the
                        // lists, so both enumerations stay valid.
                        int iF = buildingFe.floors.IndexOf(f);
                        foreach(Wall w in f.walls)
                        {
                            int iW = f.walls.IndexOf(w);
                            // Direction is compared as an int: 0 (Direction.x) selects the
                            // horizontal-wall branch, and any other value the vertical-wall branch
                            // below.
                            if (this.Direction == (int)DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.Direction.x)
                            {
                                // x-Achse
                                //für horizontale Wände
                                if (isHorizontal(w))
                                {
                                    Wall minDist_w = new Wall(0);
                                    Boolean useFirstPoint = false;
                                    double dist = 0;
                                    double newX = 0;
                                    // getWallMinDist returns through its ref arguments the
                                    // distance, which end to move (useFirstPoint) and the new x
                                    // coordinate.
                                    getWallMinDist(f, w, ref dist, ref minDist_w, ref useFirstPoint, ref newX);
                        
                                    // MaxDist/10d divides in floating point, so the default 250
                                    // gives a limit of 25.0; a distance of exactly 25.0 leaves the
                                    // wall as it is.
                                    if (dist < this.MaxDist/10d)
                                    {
                                        // Move x
                                        if (this.WallLengthChange)
                                        {
                                            // Length-change mode moves only the chosen end, so the
                                            // wall grows or shrinks. Example: X1 = 100, X2 = 400,
                                            // useFirstPoint true and newX = 90 give X1 = 90 and a
                                            // length of 310 instead of 300.
                                            PointF orig = new PointF();
                                            PointF dest = new PointF();
                                        
                                            if (useFirstPoint)
                                            {
                                                orig.X = (float)w.X1;
                                                orig.Y = (float)w.Y1;
                                                w.X1 = newX;
                                                dest.X = (float)w.X1;
                                                dest.Y = (float)w.Y1;
                                            }
                                            else
                                            {
                                                orig.X = (float)w.X2;
                                                orig.Y = (float)w.Y2;
                                                w.X2 = newX;
                                                dest.X = (float)w.X2;
                                                dest.Y = (float)w.Y2;
                                            }
                                            // One message records the moved end's position before
                                            // and after the move.
                                            this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                                OptimizeComponent.Wall, iF, iW, w.NameText, orig, dest));
                                        }
                                        else
                                        {
                                            // Shift mode proceeds only when hasNearPoint finds
                                            // nothing holding the chosen end; when it is held,
                                            // nothing moves and no message is written.
                                            if (!this.hasNearPoint(f, w, useFirstPoint))
                                            {
                                                PointF orig2 = new PointF();
                                                PointF origD = new PointF();

                                                PointF ndest2 = new PointF();
                                                PointF destD = new PointF();

                                                // orig2 and destD keep the first and second ends as
                                                // they were before the shift.
                                                orig2.X = (float)w.X1;
                                                orig2.Y = (float)w.Y1;
                                            
                                                destD.X = (float)w.X2;
                                                destD.Y = (float)w.Y2;
                                            
                                                // distM is the offset that carries the chosen end
                                                // onto newX. Example: X1 = 100, X2 = 400,
                                                // useFirstPoint true and newX = 90 give distM = -10,
                                                // so the wall becomes 90 to 390 and keeps its length
                                                // of 300.
                                                double distM = 0;
                                                if (useFirstPoint)
                                                {
                                                    distM = newX - w.X1;
                                                }
                                                else
                                                {
                                                    distM = newX - w.X2;
                                                }
                                                // Both ends move by distM, so the wall keeps its
                                                // length and its y coordinates stay unchanged.
                                                w.X1 = w.X1 + distM;
                                                w.X2 = w.X2 + distM;
                                            
                                                ndest2.X = (float)w.X1;
                                                ndest2.Y = (float)w.Y1;
                                            
                                                origD.X = (float)w.X2;
                                                origD.Y = (float)w.Y2;
                                            
                                                // Two messages follow, one per end: the first end
                                                // old to new (orig2 to ndest2), then the second end
                                                // old to new (destD to origD).
                                                this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                                    OptimizeComponent.Wall, iF, iW, w.NameText, orig2, ndest2));
                                                this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                                    OptimizeComponent.Wall, iF, iW, w.NameText, destD, origD));
                                            }
                                        }
                                        // calcLine runs whenever the distance test passed,
                                        // including when hasNearPoint held the wall and nothing
                                        // moved.
                                        w.calcLine();
                                    }
                                }
                            }
                            else
                            {
                                // y-Achse
                                //für vertikale Wände
                                if (isVertical(w))
                                {
                                    Wall minDist_w = new Wall(0);
                                    Boolean useFirstPoint = false;
                                    double dist = 0;
                                    double newY = 0;
                                    // Mirror of the x branch for vertical walls: getWallMinDist
                                    // now returns the target y coordinate, and only Y1 and Y2 are
                                    // changed.
                                    getWallMinDist(f, w, ref dist, ref minDist_w, ref useFirstPoint, ref newY);
                        
                                    // Same floating-point limit as in the x branch: 250 gives
                                    // 25.0.
                                    if (dist < this.MaxDist/10d)
                                    {
                                        // Move y
                                        if (this.WallLengthChange)
                                        {
                                            PointF orig = new PointF();
                                            PointF dest = new PointF();
                                        
                                            if (useFirstPoint)
                                            {
                                                orig.X = (float)w.X1;
                                                orig.Y = (float)w.Y1;
                                                // Only this end's Y changes, so the vertical wall
                                                // becomes longer or shorter by the difference.
                                                w.Y1 = newY;
                                                dest.X = (float)w.X1;
                                                dest.Y = (float)w.Y1;
                                            }
                                            else
                                            {
                                                orig.X = (float)w.X2;
                                                orig.Y = (float)w.Y2;
                                                w.Y2 = newY;
                                                dest.X = (float)w.X2;
                                                dest.Y = (float)w.Y2;
                                            }
                                            this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                                OptimizeComponent.Wall, iF, iW, w.NameText, orig, dest));
                                        }
                                        else
                                        {
                            
                                            // As in the x branch, the whole wall shifts only when
                                            // its chosen end is not held.
                                            if (!this.hasNearPoint(f, w, useFirstPoint))
                                            {
                                                PointF orig2 = new PointF();
                                                PointF origD = new PointF();

                                                PointF ndest2 = new PointF();
                                                PointF destD = new PointF();

                                                orig2.X = (float)w.X1;
                                                orig2.Y = (float)w.Y1;
                                            
                                                destD.X = (float)w.X2;
                                                destD.Y = (float)w.Y2;
                                            
                                                double distM = 0;
                                                if (useFirstPoint)
                                                {
                                                    // distM carries the chosen end onto newY; adding it
                                                    // to both Y1 and Y2 keeps the wall's length.
                                                    distM = newY - w.Y1;
                                                }
                                                else
                                                {
                                                    distM = newY - w.Y2;
                                                }
                                                w.Y1 = w.Y1 + distM;
                                                w.Y2 = w.Y2 + distM;
                                            
                                                ndest2.X = (float)w.X1;
                                                ndest2.Y = (float)w.Y1;
                                            
                                                origD.X = (float)w.X2;
                                                origD.Y = (float)w.Y2;
                                            
                                                this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                                    OptimizeComponent.Wall, iF, iW, w.NameText, orig2, ndest2));
                                                this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                                    OptimizeComponent.Wall, iF, iW, w.NameText, destD, origD));
                                            }
                                        }
                                        // Runs after every passed distance test, whether or not
                                        // the wall moved.
                                        w.calcLine();
                                    }
                                }
                            }
                        }
                    
                    
                    }
                }
                catch(Exception)
                {
                    // Any exception ends the pass with false; walls and messages changed so far
                    // stay as they are.
                    return false;
                }
                // Reached only after every floor and wall was visited.
                return true;
            }
            /// <summary>
            /// Copies the four MergeWalls values from settings into the optimizer's fields. All
            /// reads go through the same cast, so if settings is null or not a MergeWallsSettings,
            /// nothing is copied and the fields keep their current values. The exception is
            /// swallowed.
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
                    this.maxDist = ((MergeWallsSettings)this.settings).maxDist;
                    this.maxPointDist = ((MergeWallsSettings)this.settings).maxPointDist;
                    this.direction = ((MergeWallsSettings)this.settings).direction;
                    this.wallLengthChange = ((MergeWallsSettings)this.settings).wallLengthChange;

                }
                catch
                {
                }
            }
            /// <summary>
            /// Reverse of ApplySettings: writes the current fields into settings, then saves that
            /// object under iniFilename. A failed cast or write is swallowed, so the caller gets no
            /// sign that nothing was saved.
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    ((MergeWallsSettings)this.settings).maxDist = this.maxDist;
                    ((MergeWallsSettings)this.settings).maxPointDist = this.maxPointDist;
                    ((MergeWallsSettings)this.settings).direction = this.direction;
                    ((MergeWallsSettings)this.settings).wallLengthChange = this.wallLengthChange;
                    // getSettingsType passes the concrete MergeWallsSettings type to the save
                    // rather than BaseOptimizeSettings.
                    BaseOptimizeSettings.SaveSettingsFile(this.settings, this.getSettingsType(), this.iniFilename);
                }
                catch(Exception)
                {}
            }
            /// <summary>
            /// Returns a fresh MergeWallsSettings with its defaults: 250, 200, direction 0 and no
            /// length change.
            /// </summary>
            protected override BaseOptimizeSettings getSettings()
            {
                return new MergeWallsSettings();
            }
            /// <summary>
            /// Same as typeof(MergeWallsSettings); a throwaway instance is created only to read its
            /// type.
            /// </summary>
            protected override Type getSettingsType()
            {
                return new MergeWallsSettings().GetType();
            }
            protected override string iniFile
            {
                get
                {
                    // File name under which this optimizer's settings are stored; it differs from
                    // the bevel optimizer's file, so the two keep separate values.
                    return "DIN_EN_3D_mergeWalls.xml";
                }
            }
            /// <summary>
            /// Shows the help form modally and blocks until it is closed; any error while creating
            /// or showing it is swallowed.
            /// </summary>
            public override void ShowHelp()
            {
                try
                {
                    OptimizationMergeWallsHelpForm helpForm = new OptimizationMergeWallsHelpForm();
                    helpForm.ShowDialog();
                    return;
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Snaps wall ends onto nearby bevel edges of the slab outline and of each slab opening.
        /// For every wall, getPolyMinDist finds the closest qualifying edge; if that end may move,
        /// it is set to the foot point on the edge, which is also inserted as a new polygon vertex.
        /// Moves happen only while WallLengthChange is true.
        /// </summary>
        public class OptimizationBevelWallEndpoints : SystemOptimizationBase
        {
            /// <summary>
            /// Set by the constructor from the building cast to the EasyFEM building type. It stays
            /// null after the parameterless constructor or a failed cast; DoOptimize then throws at
            /// its first loop and returns false.
            /// </summary>
            private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM buildingFe;
            /// <summary>
            /// False by default, so DoOptimize finds targets but moves nothing until this is set,
            /// directly or through ApplySettings.
            /// </summary>
            private Boolean wallLengthChange;

            public override string Name
            {
                get
                {
                    return Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptBevelWallEndpoints_Name;
                }
            }

            public override string Description
            {
                get
                {
                    return Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptBevelWallEndpoints_Description;
                }
            }
            /// <summary>
            /// Same default as WallEndpointsSettings. Used as maxDist/10 in int arithmetic, so the
            /// division truncates: both 250 and 255 give 25.
            /// </summary>
            private int maxDist = 250; //mm
            /// <summary>
            /// Used as maxPointDist/10, so the default 200 gives a reach of 20 in hasNearPoint.
            /// </summary>
            private int maxPointDist = 200; //mm 
            
            /// <summary>
            /// A building of any other type leaves buildingFe null; the cast exception is
            /// swallowed.
            /// </summary>
            public OptimizationBevelWallEndpoints(Building building)
                : base(building)
            {
                try
                {
                    this.buildingFe = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)building;
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Leaves buildingFe null, so DoOptimize on such an instance returns false.
            /// </summary>
            public OptimizationBevelWallEndpoints()
                : base()
            {

            }

            /// <summary>
            /// MaxDist, MaxPointDist and WallLengthChange set the fields with no range checks. A
            /// MaxDist below 10 truncates to 0 in getPolyMinDist, and then no edge can qualify,
            /// since a distance must be both above 0 and below maxDist/10.
            /// </summary>
            public int MaxDist
            {
                get { return maxDist; }
                set { maxDist = value; }
            }

            public int MaxPointDist
            {
                get { return maxPointDist; }
                set { maxPointDist = value; }
            }

            public bool WallLengthChange
            {
                get { return wallLengthChange; }
                set { wallLengthChange = value; }
            }
            
            /// <summary>
            /// Bevel variant of the near-point test. It returns true when the chosen end lies
            /// within maxPointDist/10 of another wall's end, or, with the ortho flag set, of
            /// another wall's line. Unlike the MergeWalls version, it does not test the slab
            /// outline.
            /// </summary>
            private Boolean hasNearPoint (Floor floor, Wall w, Boolean firstPoint) {
                try
                {
                    PointF p1 = new PointF();
                    PointF p2 = new PointF();
                    // The branches come in the opposite order to the MergeWalls version but give
                    // the same result: p1 is the chosen end, p2 the other end.
                    if(!firstPoint){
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
                    
                    
                    
                    foreach(Wall w2 in floor.walls){
                        if(w!=w2)
                        {
                            PointF pw2_1 = new PointF((float)w2.X1, (float)w2.Y1);
                            PointF pw2_2 = new PointF((float)w2.X2, (float)w2.Y2);
                            // Integer division: with the default maxPointDist of 200 the reach is
                            // 20, and any value from 200 to 209 gives the same 20.
                            if(distance(p1, pw2_1) < this.maxPointDist/10)
                            {
                                return true;
                            }
                            if(distance(p1, pw2_2) < this.maxPointDist/10)
                            {
                                return true;
                            }
                            
                            Boolean orthoW21W22P = false;
                            PointF footW21W22P = new PointF();
                            double segmentW21W22P = 0;
                            double lenW21W22P = 0;
                        
                            Boolean orthoW21W22P2 = false;
                            PointF footW21W22P2 = new PointF();
                            double segmentW21W22P2 = 0;
                            double lenW21W22P2 = 0;
                        
                            lenW21W22P = distance(pw2_1, pw2_2, p1, ref orthoW21W22P, ref footW21W22P, ref segmentW21W22P);
                        
                            lenW21W22P2 = distance(pw2_1, pw2_2, p2, ref orthoW21W22P2, ref footW21W22P2, ref segmentW21W22P2);
                
                            // A line that both ends are almost equally far from (difference below
                            // 0.01) is taken as parallel and skipped, even when it lies within
                            // reach; only a shared end point found above can still block.
                            if (Math.Abs(lenW21W22P - lenW21W22P2) < .01){
                                //Grenze und Mauer parallel
                                continue;
                            }
                
                            if((orthoW21W22P) && (lenW21W22P < (this.maxPointDist/10))){
                               return true;
                            }
                        }
                    }
                    // Only other walls were tested, so an end close to the slab outline or an
                    // opening is not held here.
                    return false;
                }
                catch(Exception)
                {
                    // An exception counts as not held, so DoOptimize may still move the end.
                    return false;
                }
                
            }
            
            /// <summary>
            /// Finds the polygon edge closest to exactly one end of w, among edges where
            /// isBevelWall(w) and isBevelPoly for the edge both hold. On success, dist is that
            /// end's distance, pp1 and pp2 are the edge's vertex indices, firstWallPoint names the
            /// end, and cutPoint is the point distance returned. With no match, dist stays
            /// Double.MaxValue and the other ref values keep what the caller passed in.
            /// </summary>
            private void getPolyMinDist(Polygon poly, Wall w, ref int pp1, ref int pp2, ref Boolean firstWallPoint, ref double dist, 
                ref PointF cutPoint)
            {
                try
                {
                    // Starting from Double.MaxValue lets the first qualifying edge always win;
                    // later edges replace it only if strictly closer.
                    dist = Double.MaxValue;
				
				    for (int i = 0; i < poly.Count; i++){
					
					    PointF pi1 = poly[i];
					    PointF pi2;
					    int d1 = i;
					    int d2 = -1;
					    // The closing edge joins the last vertex to vertex 0, so d2 is 0 there;
					    // DoOptimize inserts the new vertex at index d2.
					    if (i == poly.Count - 1){
						    pi2 = poly[0];
						    d2 = 0;
					    }
					    else{
						    pi2 = poly[i + 1];
						    d2 = (i + 1);
					    }
					
					    // isBevelWall(w) does not depend on the edge, so it gives the same answer
					    // on every pass of this loop.
					    Boolean isBevelWall = this.isBevelWall(w);
					    Boolean isBevelPoly = this.isBevelPoly(pi1,pi2);
					
					    if (isBevelWall && isBevelPoly){
						

						
						    double minDist1 = 0;
						    double minDist2 = 0;
						    double segment1 = 0;
						    double segment2 = 0;
						
						    Boolean ortho1 = false;
						    Boolean ortho2 = false;
						
						    PointF cutPoint1 = new PointF();
						    PointF cutPoint2 = new PointF();
						
						    // Distances of both wall ends to the current edge; cutPoint1 and
						    // cutPoint2 receive the matching points, and ortho1 and ortho2 the
						    // flags that must be set for an end to count.
						    minDist1 = distance(pi1,pi2, new PointF((float)w.X1, (float)w.Y1), ref ortho1, ref cutPoint1, ref segment1);
						    minDist2 = distance(pi1, pi2, new PointF((float)w.X2, (float)w.Y2), ref ortho2, ref cutPoint2, ref segment2);
						
						    // An end qualifies when its ortho flag is set and its distance is
						    // above 0 and below maxDist/10 (25 with the default 250). The > 0 test
						    // passes over an end that lies exactly on the edge, so the repeated
						    // passes in DoOptimize do not move it again.
						    if(ortho1 && minDist1 > 0 && minDist1 < this.maxDist/10){
							    // The other end must be at least maxDist/10 away, so a wall lying
							    // along the edge with both ends close is never snapped. Example
							    // with limit 25: end distances 12 and 300 record end 1 with dist
							    // 12, while 12 and 20 record nothing. Once end 1 enters this
							    // branch, end 2 is not considered for this edge.
							    if (minDist1 < this.maxDist/10 && minDist2 >= this.maxDist/10 && minDist1 < dist && minDist1 > 0){
								
							        dist = minDist1;
							        pp1 = d1;
							        pp2 = d2;
							        firstWallPoint = true;       
							        cutPoint = cutPoint1;        
							    }
					        }
						    else if(ortho2 && minDist2 > 0 && minDist2 < this.maxDist/10) {
							    // Mirror rule for the second end: it must qualify, the first end
							    // must be at least maxDist/10 away, and it replaces the best so
							    // far only if strictly closer.
							    if (minDist2 < this.maxDist/10 && (minDist2 < this.maxDist/10 && minDist1 >= this.maxDist/10 && minDist2 < dist && minDist2 > 0)){
								    dist = minDist2;
								    pp1 = d1;
							        pp2 = d2;
							        firstWallPoint = false;
							        cutPoint = cutPoint2;
							    }
						    }
					    }
				    }
                }
                catch (Exception)
                {
                }
            }
            
            
            /// <summary>
            /// For each wall, the slab outline is searched twice, then every opening once, then
            /// every opening again. Each search calls getPolyMinDist afresh, because an earlier one
            /// may have moved an end and added a vertex. Returns true after all floors, or false if
            /// an exception stops the run.
            /// </summary>
            public override bool DoOptimize()
            {
                try
                {
                    foreach(Floor f in buildingFe.floors)
                    {
                        int iF = buildingFe.floors.IndexOf(f);
                        foreach(Wall w in f.walls)
                        {
                            int iW = f.walls.IndexOf(w);
                            // Reset per wall and set only by the first slab-outline pass, not by
                            // its repeat.
                            Boolean firstnew = false;
                            Boolean secondnew = false;
                            
                            int p1 = -1;
                            int p2 = -1;
                            Boolean firstWallPoint = false;
                            double dist = 0; 
                            PointF cutPoint = new PointF();
                            // p2, the index of the edge's end vertex, is where the cut point is
                            // inserted if the end moves.
                            getPolyMinDist(f.slab.edgePolygon, w, ref p1, ref p2, ref firstWallPoint, ref dist, ref cutPoint);
                            
                            // getPolyMinDist records only distances below maxDist/10, so any found
                            // edge passes this test against maxDist; only the Double.MaxValue left
                            // when nothing qualifies fails it.
                            if (dist < this.maxDist)
                            {
						        if(firstWallPoint){
						            // The end moves only while WallLengthChange is on and no other
						            // wall's end or line already holds it.
						            if (this.WallLengthChange && !hasNearPoint(f, w, true))
                                    {    
                                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                            OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint));
                                        w.X1 = (double)cutPoint.X;
                                        w.Y1 = (double)cutPoint.Y;
                                        // Inserting at p2, the index of the edge's end vertex,
                                        // puts the foot point into the outline, so the following
                                        // passes search the updated polygon.
                                        f.slab.edgePolygon.Insert(p2, cutPoint);
                                        
                                        // Records that the first end now lies on the slab outline.
                                        firstnew = true;
                                    } 
                                }
                                else
                                {
                                    if (this.WallLengthChange && !hasNearPoint(f, w, false))
                                    {
                                        
                                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                            OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint));
                                        w.X2 = (double)cutPoint.X;
                                        w.Y2 = (double)cutPoint.Y;
                                        f.slab.edgePolygon.Insert(p2, cutPoint);
                                        secondnew = true;
                                    } 
                                }
                                // Runs after every found target, whether or not the end moved.
                                w.calcLine();
                                
                            }
                            // Second outline pass with reset outputs: after the first move and the
                            // new vertex, the other end or a different edge may now qualify, while
                            // an end placed exactly on an edge is passed over by the > 0 test.
                            p1 = -1;
                            p2 = -1;
                            firstWallPoint = false;
                            dist = 0; 
                            cutPoint = new PointF();
                            getPolyMinDist(f.slab.edgePolygon, w, ref p1, ref p2, ref firstWallPoint, ref dist, ref cutPoint);
                            
                            if (dist < this.maxDist)
                            {
						        if(firstWallPoint){
						            if (this.WallLengthChange && !hasNearPoint(f, w, true))
                                    {    
                                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                            OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint));
                                        w.X1 = (double)cutPoint.X;
                                        w.Y1 = (double)cutPoint.Y;
                                        // This pass leaves firstnew and secondnew unchanged, so an
                                        // end it moves can still be moved by an opening pass.
                                        f.slab.edgePolygon.Insert(p2, cutPoint);
                                    } 
                                }
                                else
                                {
                                    if (this.WallLengthChange && !hasNearPoint(f, w, false))
                                    {
                                        
                                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
                                            OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint));
                                        w.X2 = (double)cutPoint.X;
                                        w.Y2 = (double)cutPoint.Y;
                                        f.slab.edgePolygon.Insert(p2, cutPoint);
                                    } 
                                }
                                w.calcLine();
                            }                    
	                        // Each opening is searched on its own with fresh outputs; a later
	                        // opening can move an end again after an earlier one did, if its edge
	                        // is within maxDist/10 of that end and the other end is far.
	                        for (int io = 0; io < f.slab.openings.Count; io++)
	                        {
                                p1 = -1;
                                p2 = -1;
                                firstWallPoint = false;
                                dist = 0; 
                                cutPoint = new PointF();
		                        // The search runs on the opening's own polygon, and a cut point is
		                        // inserted into that opening, not into the slab outline.
		                        getPolyMinDist(f.slab.openings[io], w, ref p1, ref p2, ref firstWallPoint, ref dist, ref cutPoint);
			        			
			                        // Same test against maxDist as for the outline: it passes
			                        // whenever getPolyMinDist found an edge.
			                        if (dist < this.maxDist){
				                        if(firstWallPoint){
					                        // For openings, either end may only move if it was
					                        // not already snapped to the slab edge in the first
					                        // pass. Openings are passed over twice, the same way
					                        // as the slab edge.
					                        if (this.WallLengthChange && !firstnew && !hasNearPoint(f, w, true)){
                                                
						                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
							                        OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint));
    						                
        						                w.X1 = (double)cutPoint.X;
        						                w.Y1 = (double)cutPoint.Y;
        						                
        						                f.slab.openings[io].Insert(p2, cutPoint);
        						                
					                        }
				                        }
				                        else{
					                        if (this.WallLengthChange && !secondnew &&!hasNearPoint(f ,w, false)) {
                                                
						                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
							                        OptimizeComponent.Wall, iF,  w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint));
        						                
        						                w.X2 = (double)cutPoint.X;
        						                w.Y2 = (double)cutPoint.Y;
        						                f.slab.openings[io].Insert(p2, cutPoint);
					                        }
				                        }
				
                                        // Called for every opening with a found edge, whether or
                                        // not the end moved.
                                        w.calcLine();
				                        
			                        }
	                        }
	                        // Repeat of the opening passes over the updated wall and opening
	                        // polygons, with the same firstnew and secondnew guards.
	                        for (int io = 0; io < f.slab.openings.Count; io++)
	                        {
		                        
		                        p1 = -1;
                                p2 = -1;
                                firstWallPoint = false;
                                dist = 0; 
                                cutPoint = new PointF();
		                        getPolyMinDist(f.slab.openings[io], w, ref p1, ref p2, ref firstWallPoint, ref dist, ref cutPoint);
			        			
			                        if (dist < this.maxDist){
				                        if(firstWallPoint){
					                        if (this.WallLengthChange && !firstnew &&!hasNearPoint(f, w, true)) {
                                                
						                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
							                        OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X1, (float)w.Y1), cutPoint));
    						                
        						                w.X1 = (double)cutPoint.X;
        						                w.Y1 = (double)cutPoint.Y;
        						                
        						                f.slab.openings[io].Insert(p2, cutPoint);
        						                
					                        }
				                        }
				                        else{
					                        if (this.WallLengthChange && !secondnew && !hasNearPoint(f, w, false)) {
                                                
						                        this.messageList.Add(new OptimizeMessage(OptimizeType.Optimize, 
							                        OptimizeComponent.Wall, iF, w.NameText, new PointF((float)w.X2, (float)w.Y2), cutPoint));
        						                
        						                w.X2 = (double)cutPoint.X;
        						                w.Y2 = (double)cutPoint.Y;
        						                f.slab.openings[io].Insert(p2, cutPoint);
					                        }
				                        }
				
                                        w.calcLine();
			                        }
	                        }
                        }
                    }
                }
                catch(Exception)
                {
                    // Any exception stops the whole run with false; moved ends and inserted
                    // vertices stay.
                    return false;
                }
                return true;
            }
            
            /// <summary>
            /// Tells the caller this optimizer has a settings dialog, opened by ShowSettings.
            /// </summary>
            public override System.Boolean HasSettings
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Opens the options form on this optimizer and returns true only when it closes with
            /// OK; Cancel, any other result and any exception give false.
            /// </summary>
            protected override bool ShowSettings()
            {
                try
                {
                    DIN_EN_BevelWallEndpointOptionsForm newFrm = new DIN_EN_BevelWallEndpointOptionsForm(this);
                    if (newFrm.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            
            /// <summary>
            /// Copies the three WallEndpoints values from settings; if settings is null or of
            /// another type, nothing is copied and the exception is swallowed.
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
                    this.maxDist = ((WallEndpointsSettings)this.settings).maxDist;
                    this.maxPointDist = ((WallEndpointsSettings)this.settings).maxPointDist;
                    this.wallLengthChange = ((WallEndpointsSettings)this.settings).wallLengthChange;

                }
                catch
                {
                }
            }
            /// <summary>
            /// Writes maxDist, maxPointDist and wallLengthChange back into settings and saves that
            /// object under iniFilename; failures are swallowed.
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    ((WallEndpointsSettings)this.settings).maxDist = this.maxDist;
                    ((WallEndpointsSettings)this.settings).maxPointDist = this.maxPointDist;
                    ((WallEndpointsSettings)this.settings).wallLengthChange = this.wallLengthChange;
                    BaseOptimizeSettings.SaveSettingsFile(this.settings, this.getSettingsType(), this.iniFilename);
                }
                catch(Exception)
                {}
            }
            /// <summary>
            /// Fresh defaults: 250 and 200, with length change off.
            /// </summary>
            protected override BaseOptimizeSettings getSettings()
            {
                return new WallEndpointsSettings();
            }
            protected override Type getSettingsType()
            {
                return new WallEndpointsSettings().GetType();
            }
            protected override string iniFile
            {
                get
                {
                    // Separate file from the MergeWalls optimizer, so the two keep their own
                    // values.
                    return "DIN_EN_3D_bevelWallEndpoints.xml";
                }
            }

            /// <summary>
            /// Shows help modally; errors are swallowed.
            /// </summary>
            public override void ShowHelp()
            {
                try
                {
                    OptimizationBevelWallEndpointsHelpForm helpForm = new OptimizationBevelWallEndpointsHelpForm();
                    helpForm.ShowDialog();
                    return;
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Settingsclass for the MovePoints Optimization
        /// </summary>
        public class MovePointsSettings : BaseOptimizeSettings
        {
            /// <summary>
            /// Default 10, carried over by the copy constructor below.
            /// </summary>
            public int netWidth = 10;
            public MovePointsSettings()
                :base()
            {}

            /// <summary>
            /// Copies the base values through the base copy constructor, then netWidth; if reading
            /// orig.netWidth throws, the exception is swallowed and netWidth keeps 10.
            /// </summary>
            public MovePointsSettings(MovePointsSettings orig)
                :base((BaseOptimizeSettings)orig)
            {
                try
                {
                    this.netWidth = orig.netWidth;

                }
                catch (Exception)
                {
                }
            }
            
        }
        
        /// <summary>
        /// Settings for the BevelWalls optimization
        /// </summary>
        public class BevelWallsSettings : BaseOptimizeSettings
        {
            /// <summary>
            /// BevelWalls defaults of 150 for both limits, lower than the 250 and 200 of the other
            /// two settings classes.
            /// </summary>
            public int maxDist = 150; //mm
            public int maxPointDist = 150; //mm
            /// <summary>
            /// Not initialized, so false by default, while bevelWall and normalWall default to
            /// true.
            /// </summary>
            public Boolean wallLengthChange;
            public Boolean bevelWall = true;
            public Boolean normalWall = true;
            public BevelWallsSettings()
                : base()
            {

            }
            /// <summary>
            /// Field-by-field copy after the base copy; if reading orig throws, the remaining
            /// fields keep their defaults.
            /// </summary>
            public BevelWallsSettings(BevelWallsSettings orig)
                :base((BaseOptimizeSettings)orig)
            {
                try
                {
                    this.bevelWall = orig.bevelWall;
                    this.maxDist = orig.maxDist;
                    this.maxPointDist = orig.maxPointDist;
                    this.normalWall = orig.normalWall;
                    this.wallLengthChange = orig.wallLengthChange;
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Settings for the WallEndpoints optimization
        /// </summary>
        public class WallEndpointsSettings : BaseOptimizeSettings
        {
            /// <summary>
            /// Same defaults as the fields of OptimizationBevelWallEndpoints, so ApplySettings with
            /// a fresh object changes nothing.
            /// </summary>
            public int maxDist = 250; //mm
            public int maxPointDist = 200; //mm
            public Boolean wallLengthChange;
            public WallEndpointsSettings()
                : base()
            {

            }
            /// <summary>
            /// Copies the three values after the base copy; a failure while reading orig is
            /// swallowed.
            /// </summary>
            public WallEndpointsSettings(WallEndpointsSettings orig)
                :base((BaseOptimizeSettings)orig)
            {
                try
                {
                    this.maxDist = orig.maxDist;
                    this.maxPointDist = orig.maxPointDist;
                    this.wallLengthChange = orig.wallLengthChange;
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Settings for the MergeWalls optimization
        /// </summary>
        public class MergeWallsSettings : BaseOptimizeSettings
        {
            /// <summary>
            /// Defaults 250 and 200, matching WallEndpointsSettings.
            /// </summary>
            public int maxDist = 250; //mm
            public int maxPointDist = 200; //mm
            /// <summary>
            /// 0 by default, which equals Direction.x; ApplySettings copies it into the MergeWalls
            /// optimizer.
            /// </summary>
            public int direction;
            public Boolean wallLengthChange;
            public MergeWallsSettings()
                : base()
            {

            }
            /// <summary>
            /// Copies all four values after the base copy; a failure while reading orig is
            /// swallowed and the defaults stay.
            /// </summary>
            public MergeWallsSettings(MergeWallsSettings orig)
                :base((BaseOptimizeSettings)orig)
            {
                try
                {
                    this.direction = orig.direction;
                    this.maxDist = orig.maxDist;
                    this.maxPointDist = orig.maxPointDist;
                    this.wallLengthChange = orig.wallLengthChange;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Global options for the 3D calculation, adding a working folder (calcPath), two delete
        /// flags, a distance limit and a constant-theta flag to the base globals.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_3D_globals : DIN_EN_1998_NA_DE_globals
        {
            private string hash = "";
            private bool _deleteBeforeCalc;

            private bool _deleteAfterCalc;
            private string _calcPath = "";

            private bool _constantTheta;
            private double _distLimit = 0.01;
            
            public DIN_EN_1998_NA_DE_DIN_1996_3D_globals()
            {
                CalneFen.Tools.Hash hash = new CalneFen.Tools.Hash();
                // The suffix is a backslash followed by the first 10 characters of the sha256
                // string of the current long date. Instances created on the same day under the
                // same culture therefore share one suffix, and with it one working folder.
                this.hash ="\\"+ hash.sha256(DateTime.Now.ToLongDateString()).Substring(0, 10);

            }
            /// <summary>
            /// Copies the base values through the base copy constructor, then this class's options.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_3D_globals(DIN_EN_1998_NA_DE_DIN_1996_3D_globals globals)
                : base((DIN_EN_1998_NA_DE_globals)globals)
            {
                // Reads through the calcPath getter, so with Global.useHashCalcPath set, the copy
                // stores the source's suffixed path, and the getter may create that folder.
                this.calcPath = globals.calcPath;
                this.deleteAfterCalc = globals.deleteAfterCalc;
                this.deleteBeforeCalc = globals.deleteBeforeCalc;
                this.distLimit = globals.distLimit;
                this._constantTheta = globals._constantTheta;
            }
            /// <summary>
            /// With Global.useHashCalcPath off, returns the stored path as set. With it on, returns
            /// the stored path plus the hash suffix, and creates that subfolder on read when the
            /// base folder exists and the subfolder does not. If the base folder is missing, the
            /// suffixed path is still returned but nothing is created.
            /// </summary>
            public string calcPath
            {
                get
                {
                    if (Global.useHashCalcPath)
                    {
                        if (Directory.Exists(this._calcPath) && !Directory.Exists(this._calcPath + this.hash))
                        {
                            Directory.CreateDirectory(this._calcPath + this.hash);
                        }
                        return this._calcPath + this.hash;
                    }
                    else
                    {
                        return this._calcPath;
                    }
                }
                // Stores the value unchanged; only the getter adds the suffix.
                set{this._calcPath = value;}
            }
            public bool deleteBeforeCalc
            {
                get
                {
                    return _deleteBeforeCalc;
                }
                set
                {
                    _deleteBeforeCalc = value;
                }
            }
            public bool deleteAfterCalc
            {
                get
                {
                    return _deleteAfterCalc;
                }
                set
                {
                    _deleteAfterCalc = value;
                }
            }
           
            /// <summary>
            /// Default 0.01, copied by the copy constructor.
            /// </summary>
            public double distLimit
            {
                get
                {
                    return _distLimit; }
                    
                set{_distLimit = value;}
            }
            public bool constantTheta
            {
                get
                {
                    return _constantTheta; }
                    
                set{_constantTheta = value;}
            }
            
        }
        
        #region delegates
        private delegate void MsgHandler(String msg);
        #endregion


        protected enum BoolType {TrueFalse, YesNo, ActivatedDeactivated, OnOff};
        /// <summary>
        /// x = 0 matches the int Direction compared in OptimizationMergeWalls.DoOptimize; y is
        /// never tested there, and any value other than 0 takes the vertical-wall branch.
        /// </summary>
        private enum Direction { x = 0, y= 1};
    }
}
