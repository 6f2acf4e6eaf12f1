/*
 * Renders a building model in an OpenTK view: walls, square supports, joists and slabs, with slabs
 * drawn from a finite-element mesh and their outline and opening edges drawn as wireframes. Init
 * must run first: it stores the building, the color table and the mesh, and computes the scaled
 * first-floor bounds and the offsets that center the model on the origin. Fit then aims the camera
 * at those bounds. LoadCustomData registers one DrawObject per element kind, and the Floor and
 * Show properties later pass those same methods back to redraw or hide them. Each draw method
 * walks the inclusive level range startFloor..endFloor, gets each level's base and top from
 * FloorHeight, and maps plan X to view x, height to view y and negated plan Y to view z.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Runtime.Remoting.Messaging;
using ZALRINIX;
using Drawing3DGL;


namespace ZALRINIX
{
    public partial class GLViewControl_v2 : OpenTKBase
    {
        #region members


        #region variables
        /// <summary>
        /// Selected level as set through Floor: 0 selects all levels, and any other value n shows
        /// only level index n - 1.
        /// </summary>
        int floor;
        Building build;
        GenerateMesh_v2 gm;
        /// <summary>
        /// Inclusive range of level indices that every draw method loops over. After Init it is
        /// 0..Count-1; with no floors endFloor is -1, so the loops never run.
        /// </summary>
        int startFloor;
        int endFloor;
        /// <summary>
        /// Color table handed to the Basics material lookups for walls, supports and joists.
        /// </summary>
        int[] colors;

         //rotation point in meters
        float xOffset;
        /// <summary>
        /// Both offsets are subtracted from every scaled coordinate so that the center of the first
        /// floor lands at the view origin. yOffset holds the negated center because plan Y is
        /// negated before it is used.
        /// </summary>
        float yOffset;
        float height;
        /// <summary>
        /// Bounds of the first floor only, divided by 100 in Init. Fit frames the camera with them,
        /// so higher floors that stick out past floor 0 can fall outside the initial view.
        /// </summary>
        double minX;
        double minY;
        double maxX;
        double maxY;
        #endregion
        #region properties
        bool showSlab = true;
        bool showWall = true;
        bool showSupport = true;
        bool showJoists = true;

        /// <summary>
        /// Alpha values (0-255) that Color.FromArgb combines with each element color, so every
        /// element kind is drawn see-through to a different degree.
        /// </summary>
        byte slabAlpha = 155;
        byte wallAlpha = 100;
        byte supAlpha = 100;
        byte joistAlpha = 100;

        #endregion
        #endregion members
        #region Methods
        public GLViewControl_v2()
            : base()
        {
            this.InitializeComponent();
            //retain, otherwise text will disappear when scaling up in windows 10.
            this.ZalrinixHack = true;
        }


        #region properties

        public int Floor
        {
            get
            {
                return this.floor;
            }
            set
            {
                this.floor = value;

                // A value of 0 with no building loaded leaves the previous range unchanged, but
                // the four draw functions are still refreshed.
                if (this.floor != 0)
                {
                    startFloor = this.floor - 1;
                    endFloor = this.floor - 1;
                }
                else if (build != null)
                {
                    startFloor = 0;
                    endFloor = this.build.floors.Count - 1;
                }

                // These are the same four methods that LoadCustomData registers, so each element
                // kind is rebuilt for the new level range.
                base.UpdateFunction(new draw_function(this.DrawWalls));
                base.UpdateFunction(new draw_function(this.DrawSupports));
                base.UpdateFunction(new draw_function(this.DrawJoists));
                base.UpdateFunction(new draw_function(this.DrawSlabs));
            }
        }
         #endregion properties

        #region functions

       
        public void Init(Building build, int[] wallColors, GenerateMesh_v2 gm)
        {
            try
            {
                this.build = build;
                this.colors = wallColors;
                this.gm = gm;
                this.startFloor = 0;
                // This is set before the Count check, so an empty building leaves endFloor at -1
                // and the draw loops skip every level.
                this.endFloor = build.floors.Count - 1;

                if (this.build.floors.Count > 0)
                {
                    // Positions are divided by 100 to reach the scale used in the view. Sizes
                    // elsewhere use a different divisor of 1000.
                    minX = build.floors[0].minX / 100;
                    maxX = build.floors[0].maxX / 100;
                    minY = build.floors[0].minY / 100;
                    maxY = build.floors[0].maxY / 100;
                    double totalHeight = 0;

                    //calculate total height
                    for (int i = 0; i < build.floors.Count; i++)
                    {
                        // The summed height is used only as the vertical extent passed to Fit.
                        totalHeight += build.floors[i].Height / 100;

                    }

                    //set offset to cornerpoint of first building and half depth (y-axis) and half width of first floor
                    xOffset = (float)(((build.floors[0].maxX - build.floors[0].minX) / 2) + build.floors[0].minX);
                    // Example: with minY 0 and maxY 1000, yOffset becomes -5 after scaling. A wall
                    // point at Y 1000 then maps to -10 + 5 = -5, and one at Y 0 maps to +5, which
                    // centers the floor on zero.
                    yOffset = -(float)(((build.floors[0].maxY - build.floors[0].minY) / 2) + build.floors[0].minY);
                    xOffset /= 100;
                    yOffset /= 100;
                    height = (float)totalHeight;
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void Fit()
        {
            try
            {
               // The depth limits use the same negate-then-subtract mapping as the draw methods,
               // so the framed box matches the drawn geometry. Height runs from 0 to the summed
               // floor heights.
               this.ResetCameraToIso((float)minX - xOffset, (float)maxX - xOffset, 0, height, (-(float)minY) - yOffset, (float)-maxY - yOffset);
            }
            catch (Exception ex)
            {
            }
        }

        #region Drawing

        /// <summary>
        /// Gives the unscaled base and top elevation of a level, measured from the ground. Both
        /// outputs start at 0, and they fall back to 0 if no building is loaded or if indexing
        /// throws.
        /// </summary>
        private void FloorHeight(int floor, out float startHeight, out float endHeight)
        {
            try
            {
                startHeight = 0;
                endHeight = 0;

                if (this.build == null)
                {
                    return;
                }

                // In single-floor-plan mode every level repeats floor 0. Example: Height 300 and
                // level 2 give end 900 and start 600.
                if (build.SingleFloorPlan)
                {
                    endHeight = (floor + 1) * (float)build.floors[0].Height;
                    startHeight = endHeight - (float)build.floors[0].Height;
                }
                else
                {
                    // Otherwise the heights of levels 0..floor are summed. Example: heights 300
                    // and 250 give level 1 an end of 550 and a start of 300.
                    for (int i = 0; i <= floor; i++)
                    {
                        endHeight += (float)build.floors[i].Height;
                    }
                    startHeight = endHeight - (float)build.floors[floor].Height;
                }

            }
            catch (Exception ex)
            {
                startHeight = 0;
                endHeight = 0;
            }
        }

        private void DrawWalls(DrawObject drawObject)
        {
            try
            {
                if (this.build != null)
                {
                    float floorHeightStart = 0, floorHeightEnd = 0;
                    for (int i = startFloor; i <= endFloor; i++)
                    {
                        FloorHeight(i, out floorHeightStart, out floorHeightEnd);
                        int floor = i;
                        // In single-floor-plan mode the geometry always comes from floor 0, while
                        // the elevations still come from level i. The same plan is therefore
                        // stacked at every level.
                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }
                        for (int j = 0; j < this.build.floors[floor].walls.Count; j++)
                        {
                            Wall w = build.floors[floor].walls[j];
                            float x1 = ((float)w.X1s / 100) - xOffset;
                            // Plan Y is negated before the offset is subtracted. The vector below
                            // takes (x, height, y), so plan Y becomes the view's depth axis.
                            float y1 = ((float)-w.Y1s / 100) - yOffset;
                            float z1 = floorHeightStart / 100;
                            float x2 = ((float)w.X2s / 100) - xOffset;
                            float y2 = ((float)-w.Y2s / 100) - yOffset;
                            float z2 = floorHeightStart / 100;
                            // Wall thickness uses a divisor of 1000, unlike the divisor of 100
                            // used for positions. The wall height is the level's height span
                            // scaled by 100.
                            float width = w.Width / 1000f;
                            Color cl = Basics.GetMaterialColor(colors, w.MaterialType);

                            drawObject.AddWall(new Vector3(x1, z1, y1), new Vector3(x2, z2, y2), (floorHeightEnd-floorHeightStart)/100, width, Color.FromArgb(wallAlpha, cl), DrawMode.Fill, Color.FromArgb(255, Color.Black));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void DrawSupports(DrawObject drawObject)
        {
            try
            {
                if (this.build != null)
                {
                    float floorHeightStart = 0, floorHeightEnd = 0;
                    for (int i = startFloor; i <= endFloor; i++)
                    {
                        FloorHeight(i, out floorHeightStart, out floorHeightEnd);
                        int floor = i;
                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }
                        for (int j = 0; j < this.build.floors[floor].supports.Count; j++)
                        {
                            Support s = build.floors[floor].supports[j];
                            // The box side is the square root of the support's area, so the
                            // section is treated as square. Example: area 90000 gives sqrt 300,
                            // which scales to 0.3.
                            float diag = (float)(Math.Sqrt(s.Area) / 1000);
                            // Half the side is subtracted from both plan coordinates so that the
                            // box corner sits there and the box is centered on the support point.
                            float x = (((float)s.X / 100) - diag / 2.0f) - xOffset;
                            float y = (((float)-s.Y / 100) - diag / 2.0f) - yOffset;
                            float z = floorHeightStart / 100;
                            Color cl = Basics.GetSupportMaterialColor(colors, s.MaterialType);
                            drawObject.AddBox(new Vector3(x, z, y), new Vector3(diag, (floorHeightEnd - floorHeightStart) / 100, diag), Color.FromArgb(supAlpha, cl), DrawMode.Fill, Color.FromArgb(255, Color.Black));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void DrawJoists(DrawObject drawObject)
        {
            try
            {
                if (this.build != null)
                {
                    float floorHeightStart = 0, floorHeightEnd = 0;
                    for (int i = startFloor; i <= endFloor; i++)
                    {
                        FloorHeight(i, out floorHeightStart, out floorHeightEnd);
                        int floor = i;
                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }
                        for (int j = 0; j < this.build.floors[floor].joists.Count; j++)
                        {
                            Joist jo = build.floors[floor].joists[j];
                            float width = jo.Width / 1000f;
                            // Joists are drawn as square sections of side width, hung from the top
                            // of the level. Example: a floor top of 300 and a width of 200 give z
                            // = 3 - 0.2 = 2.8.
                            float z = floorHeightEnd / 100 - width;
                            Color cl = Basics.GetJoistMaterialColor(colors, jo.MaterialType);
                            drawObject.AddWall(new Vector3(((float)jo.X1s / 100) - xOffset, z, ((float)-jo.Y1s / 100) - yOffset), new Vector3(((float)jo.X2s / 100) - xOffset, z, ((float)-jo.Y2s / 100) - yOffset), width, width, Color.FromArgb(joistAlpha, cl), DrawMode.Fill, Color.FromArgb(255, Color.Black));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void DrawSlabs(DrawObject drawObject)
        {
            try
            {
                // Slab faces come from the mesh, so this method draws nothing until Init has
                // supplied a mesh.
                if (this.build != null && this.gm != null)
                {
                    float floorHeightStart = 0, floorHeightEnd = 0;
                    for (int i = startFloor; i <= endFloor; i++)
                    {
                        FloorHeight(i, out floorHeightStart, out floorHeightEnd);
                        int floor = i;
                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }
                        //Draw slab elements
                        float height = ((float)build.floors[floor].slab.Thickness / 1000);
                        // For the topmost level index, the thickness is read from that level's own
                        // floor entry, even in single-floor-plan mode.
                        if (i == build.floors.Count - 1)
                        {
                            height = (float)build.floors[i].slab.Thickness / 1000;
                        }

                        var points = new List<Vector3>();
                        for (var j = 0; j < build.floors[floor].slab.edgePolygon.Count; j++)
                        {
                            // Outline points sit half a thickness below the floor top. The
                            // AddPolyArea call then extrudes them by the full thickness along y.
                            points.Add(new Vector3((build.floors[floor].slab.edgePolygon[j].X / 100) - xOffset, floorHeightEnd / 100 - height / 2.0f, (-build.floors[floor].slab.edgePolygon[j].Y / 100) - yOffset));
                        }
                        // The level index i is passed on, not the source floor, so mesh elements
                        // are matched by their own level number.
                        DrawSlabElements(this.gm, i, height, drawObject, Color.FromArgb((int)slabAlpha, Color.DarkGray));
                        drawObject.AddPolyArea(points, new Vector3(0, height, 0), Color.Black, DrawMode.WireFrame, Color.Black);

                        //draw openings
                        for (int j = 0; j < build.floors[floor].slab.openings.Count; j++)
                        {
                            points = new List<Vector3>();
                            for (int k = 0; k < build.floors[floor].slab.openings[j].Count; k++)
                            {
                                points.Add(new Vector3((build.floors[floor].slab.openings[j][k].X / 100) - xOffset, floorHeightEnd / 100 - height / 2.0f, (-build.floors[floor].slab.openings[j][k].Y / 100) - yOffset));
                            }
                            drawObject.AddPolyArea(points, new Vector3(0, height, 0), Color.Black, DrawMode.WireFrame, Color.Black);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
            }


        }
        protected void DrawSlabElements(GenerateMesh_v2 gm, int floor, float height, DrawObject drawObject, Color c)
        {
            try
            {
                // Only slab and roof elements whose floorNr equals the given level are drawn.
                // Quads and triangles are handled, and any other element type is skipped.
                foreach (GenerateMesh_v2.Element e in gm.elementList)
                {
                    if (e.partOf == GenerateMesh_v2.PartOf.Slab || e.partOf == GenerateMesh_v2.PartOf.Roof)
                    {
                        if (e.floorNr == floor)
                        {
                            if (e.eleType == GenerateMesh_v2.ElementType.Quad)
                            {
                                // The element's node numbers index into nodeList. Element heights
                                // come from each node's z, not from FloorHeight.
                                GenerateMesh_v2.Node n1 = gm.nodeList[e.newNode1];
                                GenerateMesh_v2.Node n2 = gm.nodeList[e.newNode2];
                                GenerateMesh_v2.Node n3 = gm.nodeList[e.newNode3];
                                GenerateMesh_v2.Node n4 = gm.nodeList[e.newNode4];
                                // A height of 0 draws a single face at the node height. Otherwise
                                // two parallel faces are drawn, offset half the thickness below
                                // and above it.
                                if (height == 0)
                                {
                                    OpenTK.Vector3 a = new OpenTK.Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, (float)-n1.y / 100 - yOffset);
                                    OpenTK.Vector3 b = new OpenTK.Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, (float)-n2.y / 100 - yOffset);
                                    OpenTK.Vector3 cvec = new OpenTK.Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100, (float)-n3.y / 100 - yOffset);
                                    OpenTK.Vector3 d = new OpenTK.Vector3((float)n4.x / 100 - xOffset, (float)n4.z / 100, (float)-n4.y / 100 - yOffset);
                                    drawObject.AddQuad(a, b, cvec, d, c);
                                }
                                else
                                {
                                    //draw top
                                    OpenTK.Vector3 a = new OpenTK.Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100 - height / 2, (float)-n1.y / 100 - yOffset);
                                    // Every coordinate follows the same mapping: x and plan y are
                                    // divided by 100 and offset, plan y is negated, and the node z
                                    // becomes the view's vertical axis.
                                    OpenTK.Vector3 b = new OpenTK.Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100 - height / 2, (float)-n2.y / 100 - yOffset);
                                    OpenTK.Vector3 cvec = new OpenTK.Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100 - height / 2, (float)-n3.y / 100 - yOffset);
                                    OpenTK.Vector3 d = new OpenTK.Vector3((float)n4.x / 100 - xOffset, (float)n4.z / 100 - height / 2, (float)-n4.y / 100 - yOffset);
                                    drawObject.AddQuad(a, b, cvec, d, c);

                                    //draw bottom
                                    a = new OpenTK.Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100 + height / 2, (float)-n1.y / 100 - yOffset);
                                    b = new OpenTK.Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100 + height / 2, (float)-n2.y / 100 - yOffset);
                                    cvec = new OpenTK.Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100 + height / 2, (float)-n3.y / 100 - yOffset);
                                    d = new OpenTK.Vector3((float)n4.x / 100 - xOffset, (float)n4.z / 100 + height / 2, (float)-n4.y / 100 - yOffset);
                                    drawObject.AddQuad(a, b, cvec, d, c);
                                }
                            }
                            else if (e.eleType == GenerateMesh_v2.ElementType.Triangle)
                            {
                                GenerateMesh_v2.Node n1 = gm.nodeList[e.newNode1];
                                GenerateMesh_v2.Node n2 = gm.nodeList[e.newNode2];
                                GenerateMesh_v2.Node n3 = gm.nodeList[e.newNode3];
                                // Triangles follow the same single-face or two-face rule as quads,
                                // with three nodes.
                                if (height == 0)
                                {
                                    OpenTK.Vector3 a = new OpenTK.Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, (float)-n1.y / 100 - yOffset);
                                    OpenTK.Vector3 b = new OpenTK.Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, (float)-n2.y / 100 - yOffset);
                                    OpenTK.Vector3 cvec = new OpenTK.Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100, (float)-n3.y / 100 - yOffset);
                                    drawObject.AddTriangle(a, b, cvec, c);
                                }
                                else
                                {
                                    //draw top
                                    OpenTK.Vector3 a = new OpenTK.Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100 - height / 2, (float)-n1.y / 100 - yOffset);
                                    OpenTK.Vector3 b = new OpenTK.Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100 - height / 2, (float)-n2.y / 100 - yOffset);
                                    OpenTK.Vector3 cvec = new OpenTK.Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100 - height / 2, (float)-n3.y / 100 - yOffset);
                                    drawObject.AddTriangle(a, b, cvec, c);

                                    //draw bottom
                                    a = new OpenTK.Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100 + height / 2, (float)-n1.y / 100 - yOffset);
                                    b = new OpenTK.Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100 + height / 2, (float)-n2.y / 100 - yOffset);
                                    cvec = new OpenTK.Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100 + height / 2, (float)-n3.y / 100 - yOffset);
                                    drawObject.AddTriangle(a, b, cvec, c);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }


        #endregion

        protected override void LoadCustomData()
        {
            base.LoadCustomData();
            try
            {
                // create a object in which our geometry is stored.
                DrawObject drawObject = null;

                // One DrawObject per element kind, each bound to its draw method. The Floor and
                // Show setters later identify these objects by passing the same methods.
                drawObject = new DrawObject();
                drawObject.DrawFunction = new draw_function(this.DrawSlabs);
                DrawList.Add(drawObject);

                drawObject = new DrawObject();
                drawObject.DrawFunction = new draw_function(this.DrawWalls);
                DrawList.Add(drawObject);

                drawObject = new DrawObject();
                drawObject.DrawFunction = new draw_function(this.DrawSupports);
                DrawList.Add(drawObject);

                drawObject = new DrawObject();
                drawObject.DrawFunction = new draw_function(this.DrawJoists);
                DrawList.Add(drawObject);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion functions
        /// <summary>
        /// 3D Model settings
        /// </summary>
        #region Modelsettings
       
        public bool ShowSlab
        {
            get
            {
                return this.showSlab;
            }
            set
            {
                // The flag is stored first and then applied to the DrawObject built from
                // DrawSlabs.
                this.showSlab = value;
                this.SetVisible(new draw_function(this.DrawSlabs), this.showSlab);
            }
        }
        public bool ShowWall
        {
            get
            {
                return this.showWall;
            }
            set
            {
                this.showWall = value;
                // This toggles the wall DrawObject only. Other element kinds are unaffected.
                this.SetVisible(new draw_function(this.DrawWalls), this.showWall);
            }
        }
        public bool ShowSupport
        {
            get
            {
                return this.showSupport;
            }
            set
            {
                this.showSupport = value;
                // This toggles the support boxes registered with DrawSupports.
                this.SetVisible(new draw_function(this.DrawSupports), this.showSupport);
            }
        }
        public bool ShowJoists
        {
            get
            {
                return this.showJoists;
            }
            set
            {
                this.showJoists = value;
                // This toggles the joist sections registered with DrawJoists.
                this.SetVisible(new draw_function(this.DrawJoists), this.showJoists);
            }
        }

        #endregion Modelsettings

        #region Initialize Component
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it was created. The base class is always
            // disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up font-based autoscaling and a white background for the view.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GLViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClearColor = Color.White;
            this.Name = "GLViewControl";
            this.ResumeLayout(false);
        }

       
        #endregion
    }
    #endregion

    /// <summary>
    /// Pairs a wall index with a floor index. Both start at -1, which lies outside any list index.
    /// </summary>
    public class ExtendedWallData
    {
        public int wall = -1;
        public int floor = -1;
    }

    /// <summary>
    /// Pairs a joist index with a floor index. Both start at -1; e starts at 0.
    /// </summary>
    public class ExtendedJoistData
    {
        public int joist = -1;
        public int floor = -1;
        public int e;
    }

    /// <summary>
    /// Holds a floor index starting at -1, along with integer fields and an angle that start at
    /// zero.
    /// </summary>
    public class ExtendedSlabData
    {
        public int floor = -1;
        public int d1;
        public int d2;
        public int d1s;
        public int d2s;
        public double angle;
    }
}
