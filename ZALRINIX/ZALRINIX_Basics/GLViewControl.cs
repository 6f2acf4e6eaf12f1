/*
 * Renders a building in 3D through the OpenTK base control. Init stores the building, the material
 * color table and the slab mesh, and derives from them a plan-centering offset and a total height.
 * Three draw methods emit walls, supports and slab faces for the floor range startFloor..endFloor
 * into DrawObjects that LoadCustomData registers. Plan coordinates are divided by 100, shifted by
 * the offset and have Y negated, so plan Y becomes the third vector component and height the
 * second. Floor changes the range and redraws, the Show properties toggle layers, and most methods
 * swallow exceptions, so bad data only drops geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using Drawing3DGL;

namespace ZALRINIX
{
    public class GLViewControl : OpenTKBase
    {
        #region Instance Variables

        /// <summary>
        /// One-based floor selection set through Floor, where 0 means all floors; the draw methods
        /// never read it and only use startFloor and endFloor.
        /// </summary>
        private int floor;
        private Building build;
        private GenerateMesh gm;
        /// <summary>
        /// Zero-based inclusive bounds of the floors drawn; with an empty building Init leaves
        /// endFloor at -1, so every draw loop runs zero times.
        /// </summary>
        private int startFloor;
        private int endFloor;
        /// <summary>
        /// Color table indexed by material type through Basics.GetMaterialColor for walls and
        /// supports.
        /// </summary>
        private int[] colors;
        /// <summary>
        /// Centre of floor 0's bounding box, already divided by 100; the y value is stored negated
        /// to match the flipped plan Y axis.
        /// </summary>
        private float xOffset;
        private float yOffset;
        /// <summary>
        /// Sum of all floor heights divided by 100, used by Fit as the top of the camera box.
        /// </summary>
        private float height;
        /// <summary>
        /// Floor 0's plan bounds divided by 100, used only by Fit.
        /// </summary>
        private double minX;
        private double minY;
        private double maxX;
        private double maxY;
        private System.ComponentModel.IContainer components;
        private bool showSlab = true;
        private bool showWall = true;
        private bool showSupport = true;
        /// <summary>
        /// Alpha values mixed into the fill colors, so slabs are drawn less transparent (155) than
        /// walls and supports (100).
        /// </summary>
        private byte slabAlpha = 155;
        private byte wallAlpha = 100;
        private byte supAlpha = 100;
        #endregion

        public GLViewControl()
        {
            InitializeComponent();
            ZalrinixHack = true;
        }

        #region Properties

        public int Floor
        {
            get
            {
                return floor;
            }

            set
            {
                floor = value;


                // A nonzero value selects one floor by converting it to a zero-based index, e.g.
                // Floor = 3 draws only index 2; 0 with a loaded building restores the full range,
                // and 0 before Init leaves the range unchanged.
                if (floor != 0)
                {
                    startFloor = floor - 1;
                    endFloor = floor - 1;
                }
                else if (build != null)
                {
                    startFloor = 0;
                    endFloor = build.floors.Count - 1;
                }

                // The draw-method references passed here are the same ones bound to the
                // DrawObjects in LoadCustomData.
                UpdateFunction(DrawWalls);
                UpdateFunction(DrawSupports);
                UpdateFunction(DrawSlabs);
            }
        }

        #endregion

        #region Public methods

        public void Init(Building build, int[] wallColors, GenerateMesh gm)
        {
            try
            {
                this.build = build;
                this.colors = wallColors;
                this.gm = gm;

                // Floor 0 alone defines the bounds and centre below, so upper floors extending
                // beyond it are not centered or fitted.
                this.startFloor = 0;
                this.endFloor = build.floors.Count - 1;


                if (build.floors.Count > 0)
                {
                    minX = (double)build.floors[0].minX / 100;
                    maxX = (double)build.floors[0].maxX / 100;
                    minY = (double)build.floors[0].minY / 100;
                    maxY = (double)build.floors[0].maxY / 100;
                    double z = 0;

                    double distX = maxX - minX;
                    double distY = maxY - minY;
                    double maxDist = Math.Max(distX, distY);

                    for (int i = 0; i < build.floors.Count; i++)
                    {
                        z += (double)build.floors[i].Height / 100d;
                    }
                    // Midpoint of the raw bounds, e.g. minX 200 and maxX 1000 give (800 / 2 + 200)
                    // / 100 = 6 after the next lines.
                    xOffset = (float)((((double)build.floors[0].maxX - (double)build.floors[0].minX) / 2d) + (double)build.floors[0].minX);
                    // Negated so that subtracting it from a negated plan Y centres that axis as
                    // well.
                    yOffset = -(float)((((double)build.floors[0].maxY - (double)build.floors[0].minY) / 2d) + (double)build.floors[0].minY);
                    xOffset = xOffset / 100;
                    yOffset = yOffset / 100;
                    this.height = (float)z;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes the stored bounds shifted by the offsets, which centres them on zero: minX 2,
        /// maxX 10 and xOffset 6 give -4..4, and minY 2, maxY 8 with yOffset -5 give 3..-3 after
        /// the Y flip. Height runs from 0 to the summed building height.
        /// </summary>
        public void Fit()
        {            
            try
            {
                ResetCameraToIso((float)minX- xOffset, (float)maxX- xOffset, 0, (float)height, -(float)minY - yOffset, -(float)maxY - yOffset);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the bottom and top of a zero-based floor in raw, unscaled height units; callers
        /// divide by 100. With no building both stay 0, and an index outside the floor list throws
        /// inside the try, so both also come back as 0.
        /// </summary>
        private void FloorHeight(int floor, out float startHeight, out float endHeight)
        {
            try
            {
                startHeight = 0;
                endHeight = 0;
                if (build == null)
                {
                    return;
                }

                // A single-floor plan repeats floor 0's height for every level, e.g. height 300
                // and floor 2 give end 900 and start 600.
                if (build.SingleFloorPlan) //only one floor to use
                {
                    endHeight = (floor + 1) * (float)build.floors[0].Height;
                    startHeight = endHeight - (float)build.floors[0].Height;
                }
                else
                {
                    // Otherwise heights of floors 0..floor are summed, so the top of a floor is
                    // the cumulative height and its bottom is that minus its own height.
                    for (int i = 0; i <= floor; i++)
                    {
                        endHeight += (float)build.floors[i].Height;
                    }

                    startHeight = endHeight - (float)build.floors[floor].Height;
                }
            }
            catch (Exception)
            {
                startHeight = 0;
                endHeight = 0;
            }
        }

        #endregion

        #region Draw Functions
        /// <summary>
        /// Adds every wall of each floor in range to the draw object. Each wall is placed on its
        /// floor's bottom height and raised to that floor's full height, so walls stack floor on
        /// floor.
        /// </summary>
        private void DrawWalls(DrawObject drawObject)
        {
            try
            {
                if (build != null)
                {
                    float startHeight = 0;
                    float endHeight = 0;

                    for (int floor2 = startFloor; floor2 <= endFloor; floor2++)
                    {
                        FloorHeight(floor2, out startHeight, out endHeight);

                        // Heights come from the real level index, but in a single-floor plan the
                        // wall data always comes from floor 0, so every level repeats the same
                        // layout.
                        int floor = floor2;

                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }


                        for (int i = 0; i < build.floors[floor].walls.Count; i++)
                        {
                            Wall wall = build.floors[floor].walls[i];

                            // Wall end points are divided by 100 and centred like all other
                            // geometry; Y is negated and later passed as the third vector
                            // component.
                            float x1 = (float)wall.X1s / 100 - xOffset;
                            float y1 = -(float)wall.Y1s / 100 - yOffset;

                            float z1 = startHeight / 100;

                            float x2 = (float)wall.X2s / 100 - xOffset;
                            float y2 = -(float)wall.Y2s / 100 - yOffset;

                            float z2 = startHeight / 100;


                            // Width is scaled by 1000 rather than the 100 used for positions.
                            float thichness = (wall.Width / 1000);

                            Color c = Basics.GetMaterialColor(colors, wall.MaterialType);

                            // Vectors are built as (x, height, y) because the second component is
                            // the vertical axis in this scene.
                            drawObject.AddWall(
                                new Vector3(x1, z1, y1),
                                new Vector3(x2, z2, y2),
                                (endHeight - startHeight) / 100,
                                thichness,
                                Color.FromArgb(wallAlpha, c),
                                Drawing3DGL.DrawMode.Fill
                                , Color.FromArgb(255, Color.Black));
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds each support of the floors in range as a box standing on the floor bottom and
        /// reaching the floor top, colored by material with the support alpha.
        /// </summary>
        private void DrawSupports(DrawObject drawObject)
        {
            try
            {
                if (build != null)
                {
                    float startHeight = 0;
                    float endHeight = 0;
                    for (int floor2 = startFloor; floor2 <= endFloor; floor2++)
                    {
                        FloorHeight(floor2, out startHeight, out endHeight);

                        int floor = floor2;

                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }

                        for (int i = 0; i < build.floors[floor].supports.Count; i++)
                        {
                            Support support = build.floors[floor].supports[i];

                            // Square root of the area gives the side length, scaled by 1000, e.g.
                            // area 40000 gives 200 / 1000 = 0.2.
                            float dist = (float)(Math.Sqrt(support.Area) / (1000)); //half of a support index in m
                            // The box origin is moved back by dist on both plan axes from the
                            // support point, and the same dist is passed as the box extent in x
                            // and z.
                            float x = (float)support.X / 100 - dist - xOffset; //x index
                            float y = -(float)support.Y / 100 - dist - yOffset; //y index
                            float lh = startHeight / 100; //Start index

                            Color c = Basics.GetMaterialColor(colors, support.MaterialType);

                            drawObject.AddBox(new Vector3(x, lh, y), new Vector3(dist, (endHeight - startHeight) / 100, dist),
                                Color.FromArgb(supAlpha, c), Drawing3DGL.DrawMode.Fill
                                , Color.FromArgb(255, Color.Black));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the slab of each floor in range: filled mesh faces from gm, plus wireframe
        /// outlines of the slab edge and of each opening. The outlines are placed at the floor's
        /// top height, lowered by half the slab thickness, and extruded by the thickness. Nothing
        /// is drawn until both the building and the mesh are set.
        /// </summary>
        private void DrawSlabs(DrawObject drawObject)
        {
            try
            {
                if (build != null && gm != null)
                {
                    float startHeight = 0;
                    float endHeight = 0;
                    for (int floor2 = startFloor; floor2 <= endFloor; floor2++)
                    {
                        FloorHeight(floor2, out startHeight, out endHeight);

                        int floor = floor2;

                        if (build.SingleFloorPlan)
                        {
                            floor = 0;
                        }

                        // In a single-floor plan the thickness is read from floor 0's slab, the
                        // same as the polygons.
                        float slabHeight = build.floors[floor].slab.Thickness / 1000;

                        // The topmost index reads its own slab's thickness directly instead of the
                        // mapped floor's.
                        if (floor2 == (build.floors.Count - 1))
                        {
                            slabHeight = build.floors[floor2].slab.Thickness / 1000;
                        }

                        //Border
                        List<Vector3> border = new List<Vector3>();
                        for (int i = 0; i < build.floors[floor].slab.edgePolygon.Count; i++)
                        {
                            border.Add(new Vector3(build.floors[floor].slab.edgePolygon[i].X / 100 - xOffset,
                                endHeight / 100 - slabHeight / 2,
                                -(build.floors[floor].slab.edgePolygon[i].Y / 100) - yOffset));
                        }

                        //Draw slab floor and roof
                        DrawSlabElements(gm, floor2, slabHeight, drawObject, Color.FromArgb(slabAlpha, Color.DarkGray));

                        //Draw slab border
                        drawObject.AddPolyArea(border, new Vector3(0, (float)slabHeight, 0), Color.Black, Drawing3DGL.DrawMode.WireFrame, Color.Black);

                        //Draw slab hole
                        for (int o = 0; o < build.floors[floor].slab.openings.Count; o++)
                        {
                            // A fresh list per opening, since the edge border was already handed
                            // to AddPolyArea.
                            border = new List<Vector3>();
                            for (int i = 0; i < build.floors[floor].slab.openings[o].Count; i++)
                            {
                                border.Add(new Vector3(build.floors[floor].slab.openings[o][i].X / 100 - xOffset,
                                    endHeight / 100 - slabHeight / 2,
                                    -(build.floors[floor].slab.openings[o][i].Y / 100) - yOffset));
                            }
                            drawObject.AddPolyArea(border, new Vector3(0, (float)slabHeight, 0), Color.Black, Drawing3DGL.DrawMode.WireFrame, Color.Black);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Scans the whole mesh element list and draws only slab or roof elements whose floorNr
        /// equals the given floor; elements of any other type are skipped. Node positions come from
        /// nodeList through each element's node indices, use node z divided by 100 as height, and
        /// are centred like the rest.
        /// </summary>
        protected void DrawSlabElements(GenerateMesh gm, int floor, float height, DrawObject drawObject, Color c)
        {
            try
            {

                foreach (GenerateMesh.Element element in gm.elementList)
                {
                    if (element.partOf == GenerateMesh.PartOf.Slab || element.partOf == GenerateMesh.PartOf.Roof)
                    {
                        if (element.floorNr == floor)
                        {
                            if (element.eleType == GenerateMesh.ElementType.Quad)
                            {
                                GenerateMesh.Node node1 = gm.nodeList[element.newNode1];
                                GenerateMesh.Node node2 = gm.nodeList[element.newNode2];
                                GenerateMesh.Node node3 = gm.nodeList[element.newNode3];
                                GenerateMesh.Node node4 = gm.nodeList[element.newNode4];

                                // A zero thickness gives one face at the node height; otherwise
                                // one face is drawn half a thickness below it and one half a
                                // thickness above, giving a bottom and a top surface.
                                if (height == 0)
                                {
                                    Vector3 v1 = new Vector3((float)node1.x / 100 - xOffset, (float)node1.z / 100, -(float)node1.y / 100 - yOffset);
                                    Vector3 v2 = new Vector3((float)node2.x / 100 - xOffset, (float)node2.z / 100, -(float)node2.y / 100 - yOffset);
                                    Vector3 v3 = new Vector3((float)node3.x / 100 - xOffset, (float)node3.z / 100, -(float)node3.y / 100 - yOffset);
                                    Vector3 v4 = new Vector3((float)node4.x / 100 - xOffset, (float)node4.z / 100, -(float)node4.y / 100 - yOffset);

                                    drawObject.AddQuad(v1, v2, v3, v4, c);
                                }
                                else
                                {
                                    Vector3 v1 = new Vector3((float)node1.x / 100 - xOffset, (float)node1.z / 100 - (height / 2), -(float)node1.y / 100 - yOffset);
                                    Vector3 v2 = new Vector3((float)node2.x / 100 - xOffset, (float)node2.z / 100 - (height / 2), -(float)node2.y / 100 - yOffset);
                                    Vector3 v3 = new Vector3((float)node3.x / 100 - xOffset, (float)node3.z / 100 - (height / 2), -(float)node3.y / 100 - yOffset);
                                    Vector3 v4 = new Vector3((float)node4.x / 100 - xOffset, (float)node4.z / 100 - (height / 2), -(float)node4.y / 100 - yOffset);

                                    drawObject.AddQuad(v1, v2, v3, v4, c);
                                    v1 = new Vector3((float)node1.x / 100 - xOffset, (float)node1.z / 100 + (height / 2), -(float)node1.y / 100 - yOffset);
                                    v2 = new Vector3((float)node2.x / 100 - xOffset, (float)node2.z / 100 + (height / 2), -(float)node2.y / 100 - yOffset);
                                    v3 = new Vector3((float)node3.x / 100 - xOffset, (float)node3.z / 100 + (height / 2), -(float)node3.y / 100 - yOffset);
                                    v4 = new Vector3((float)node4.x / 100 - xOffset, (float)node4.z / 100 + (height / 2), -(float)node4.y / 100 - yOffset);

                                    drawObject.AddQuad(v1, v2, v3, v4, c);
                                }
                            }
                            else if (element.eleType == GenerateMesh.ElementType.Triangle)
                            {
                                GenerateMesh.Node node1 = gm.nodeList[element.newNode1];
                                GenerateMesh.Node node2 = gm.nodeList[element.newNode2];
                                GenerateMesh.Node node3 = gm.nodeList[element.newNode3];

                                if (height == 0)
                                {
                                    Vector3 v1 = new Vector3((float)node1.x / 100 - xOffset, (float)node1.z / 100, -(float)node1.y / 100 - yOffset);
                                    Vector3 v2 = new Vector3((float)node2.x / 100 - xOffset, (float)node2.z / 100, -(float)node2.y / 100 - yOffset);
                                    Vector3 v3 = new Vector3((float)node3.x / 100 - xOffset, (float)node3.z / 100, -(float)node3.y / 100 - yOffset);

                                    drawObject.AddTriangle(v1, v2, v3, c);
                                }
                                else
                                {
                                    Vector3 v1 = new Vector3((float)node1.x / 100 - xOffset, (float)node1.z / 100 - (height / 2), -(float)node1.y / 100 - yOffset);
                                    Vector3 v2 = new Vector3((float)node2.x / 100 - xOffset, (float)node2.z / 100 - (height / 2), -(float)node2.y / 100 - yOffset);
                                    Vector3 v3 = new Vector3((float)node3.x / 100 - xOffset, (float)node3.z / 100 - (height / 2), -(float)node3.y / 100 - yOffset);

                                    drawObject.AddTriangle(v1, v2, v3, c);

                                    v1 = new Vector3((float)node1.x / 100 - xOffset, (float)node1.z / 100 + (height / 2), -(float)node1.y / 100 - yOffset);
                                    v2 = new Vector3((float)node2.x / 100 - xOffset, (float)node2.z / 100 + (height / 2), -(float)node2.y / 100 - yOffset);
                                    v3 = new Vector3((float)node3.x / 100 - xOffset, (float)node3.z / 100 + (height / 2), -(float)node3.y / 100 - yOffset);

                                    drawObject.AddTriangle(v1, v2, v3, c);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Registers three draw objects after the base setup, in the order slabs, walls, supports.
        /// Each object's DrawFunction is the method reference that Floor passes to UpdateFunction
        /// and that the Show properties pass to SetVisible.
        /// </summary>
        protected override void LoadCustomData()
        {

            base.LoadCustomData();
            try
            {
                DrawObject slabObj = null;
                slabObj = new DrawObject();
                slabObj.DrawFunction = DrawSlabs;
                DrawList.Add(slabObj);


                DrawObject wallObj = null;

                wallObj = new DrawObject();
                wallObj.DrawFunction = DrawWalls;
                DrawList.Add(wallObj);
                //Draw Supports
                DrawObject supObj = null;
                supObj = new DrawObject();
                supObj.DrawFunction = DrawSupports;
                DrawList.Add(supObj);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the flag and passes it to SetVisible for the slab draw method; the two setters
        /// below do the same for walls and supports.
        /// </summary>
        public bool ShowSlab
        {
            get
            {
                return showSlab;
            }

            set
            {
                showSlab = value;
                SetVisible(DrawSlabs, showSlab);
            }
        }

        public bool ShowWall
        {
            get
            {
                return showWall;
            }

            set
            {
                showWall = value;
                SetVisible(DrawWalls, showWall);
            }
        }

        public bool ShowSupport
        {
            get
            {
                return showSupport;
            }

            set
            {
                showSupport = value;
                SetVisible(DrawSupports, showSupport);
            }
        }

        /// <summary>
        /// Disposes the designer component container when present before the base control cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup; ClearColor sets a white background for the scene.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClearColor = Color.White;
            this.Name = "GLViewControl";
            this.ResumeLayout(false);
        }
    }
}
